/*
 * Modal dialog that asks for an asset tag. OK stores the typed text in AssetTag and closes with
 * DialogResult.OK, while Cancel, or OK with an empty box, closes with DialogResult.Cancel.
 */
using Framework.UIComponent;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace eSettings.View.Dialogs
{
    public partial class AssetTagDialog : DialogTemplate
    {
        #region fields
        /// <summary>
        /// Stays null unless OK is pressed with non-empty text.
        /// </summary>
        private string assetTag;
        #endregion

        #region properties
        public string AssetTag
        {
            get { return assetTag; }
        }
        #endregion
        public AssetTagDialog():base()
        {
            InitializeComponent();
            ApplySkin();
            StartPosition = FormStartPosition.CenterScreen;
            // Only the left (OK) and right (Cancel) template buttons are used; the extended button
            // that the designer enables is hidden here.
            this.ExtendedButtonVisible = false;
            this.RightButtonText = Resources.MessageBoxStrings.Cancel;
            this.LeftButtonText = Resources.MessageBoxStrings.OK;
            this.OnRightButtonClick += new EventHandler(AssetTagDialog_OnRightButtonClick);
            this.OnLeftButtonClick += new EventHandler(AssetTagDialog_OnLeftButtonClick);
        }

        private void ApplySkin()
        {
            if (Framework.Utility.eAPHelper.GetCurrentUITheme() == Framework.Library.Enum.UIStyle.LITE)
            {
                assetTagLabel.ForeColor = limitLabel.ForeColor = noticeLabel.ForeColor = assetTagTextBox.ForeColor = Color.FromArgb(2, 41, 68);
            }
            else
            {
                assetTagLabel.ForeColor = limitLabel.ForeColor = noticeLabel.ForeColor = assetTagTextBox.ForeColor = Color.Black;
            }
        }
        protected override void OnShown(EventArgs e)
        {
            // Focus is set once the form is shown, so the user can type the tag straight away.
            assetTagTextBox.Focus();
            base.OnShown(e);
        }

        #region events
        void AssetTagDialog_OnLeftButtonClick(object sender, EventArgs e)
        {
            // An empty box counts as a cancel, so a caller that gets DialogResult.OK can rely on
            // AssetTag being non-empty; whitespace-only text still counts as a tag.
            if (assetTagTextBox.Text != "")
            {
                assetTag = assetTagTextBox.Text;
                this.DialogResult = DialogResult.OK;
            }
            else
                this.DialogResult = DialogResult.Cancel;
            this.Dispose();
        }

        void AssetTagDialog_OnRightButtonClick(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Dispose();
        }
        #endregion
    }
}
