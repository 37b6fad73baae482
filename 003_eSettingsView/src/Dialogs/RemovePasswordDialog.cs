/*
 * Modal dialog that asks for a password and closes with an OK or Cancel result. The constructor
 * builds the label and text box, colors them by UI theme, then reconfigures the template's
 * buttons; the caller reads Password after the dialog closes, whichever result it gave.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using Framework.UIComponent;
using Framework.Library.Enum;
using Framework.Utility;
using Resources = eSettings.View.Resources;
using ViewResources = eSettings.View.Resources;

namespace eSettings.View.Dialogs
{
	public class RemovePasswordDialog : DialogTemplate
	{	
        private System.ComponentModel.IContainer components = null;
        private Framework.UIComponent.Label enterPasswordLbl;
        private Framework.UIComponent.TextBox enterPasswordTextBox;

        public string Password
        {
            get
            {
                return enterPasswordTextBox.Text;
            }
        }

        public RemovePasswordDialog()
        {
            InitializeComponent();
            ApplySkin();

            // Set the methods for the button client and events.
            StartPosition = FormStartPosition.CenterScreen;
            // These settings run after InitializeComponent, so they override its
            // ExtendedButtonVisible = true and hide the extra button.
            ExtendedButtonVisible = false;
            RightButtonText = Resources.MessageBoxStrings.Cancel;
            LeftButtonText = Resources.MessageBoxStrings.OK;
            // The left button acts as OK and the right as Cancel; OK is marked as the default
            // accept button.
            DefaultAcceptButton = AcceptButtonEnum.OK;

            OnRightButtonClick += new EventHandler(RemovePasswordDialog_OnCancelButtonClick);
            OnLeftButtonClick += new EventHandler(RemovePasswordDialog_OnOKButtonClick);

            
        }

        private void ApplySkin()
        {	
            // The commercial theme keeps the designer's dark blue text; any other theme switches
            // both controls to black.
            if (eAPHelper.GetCurrentUITheme() == UIStyle.COMMERCIAL)
                enterPasswordLbl.ForeColor = enterPasswordTextBox.ForeColor = Color.FromArgb(02, 41, 68);
            else
                enterPasswordLbl.ForeColor = enterPasswordTextBox.ForeColor = Color.Black;
        }

        private void RemovePasswordDialog_OnOKButtonClick(object sender, EventArgs e)
        {
            // Setting DialogResult before Close makes ShowDialog return OK to the caller.
            DialogResult = DialogResult.OK;
            Close();
        }

        private void RemovePasswordDialog_OnCancelButtonClick(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RemovePasswordDialog));
            this.enterPasswordLbl = new Framework.UIComponent.Label();
            this.enterPasswordTextBox = new Framework.UIComponent.TextBox();
            this.SuspendLayout();
            // 
            // enterPasswordLbl
            // 
            this.enterPasswordLbl.BackColor = System.Drawing.Color.FromArgb(246, 246, 246);
            this.enterPasswordLbl.DrawLine = false;
            this.enterPasswordLbl.EllipsisWord = false;
            this.enterPasswordLbl.EnabledTextColor = System.Drawing.Color.FromArgb(2, 41, 68);
            resources.ApplyResources(this.enterPasswordLbl, "enterPasswordLbl");
            this.enterPasswordLbl.ForeColor = System.Drawing.Color.FromArgb(2, 41, 68);
            this.enterPasswordLbl.Image = null;
            this.enterPasswordLbl.ImageCount = -1;
            this.enterPasswordLbl.Name = "enterPasswordLbl";
            this.enterPasswordLbl.SecondImage = null;
            this.enterPasswordLbl.SetTransparency = false;
            this.enterPasswordLbl.Sizable = false;
            this.enterPasswordLbl.TextAlignmentLevel = Framework.UIComponent.Label.AlignmentLevel.Left;
            this.enterPasswordLbl.ThirdImage = null;
            // 
            // enterPasswordTextBox
            // 
            resources.ApplyResources(this.enterPasswordTextBox, "enterPasswordTextBox");
            this.enterPasswordTextBox.ForeColor = System.Drawing.Color.FromArgb(2, 41, 68);
            this.enterPasswordTextBox.Name = "enterPasswordTextBox";
            // 
            // RemovePasswordDialog
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.enterPasswordTextBox);
            this.Controls.Add(this.enterPasswordLbl);
            this.ExtendedButtonVisible = true;
            this.LeftButtonVisible = true;
            this.Name = "RemovePasswordDialog";
            this.RightButtonVisible = true;
            this.Controls.SetChildIndex(this.enterPasswordLbl, 0);
            this.Controls.SetChildIndex(this.enterPasswordTextBox, 0);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
	}
}
