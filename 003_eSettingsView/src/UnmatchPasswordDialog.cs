/*
 * Warning form shown when two password entries differ. Its left button returns Retry, and its
 * right button just closes the form, which callers read as giving up.
 */
namespace eSettings.View
{
    using eSettings.Library;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Resources;
    using System.Windows.Forms;

    public class UnmatchPasswordDialog : DialogTemplate
    {
        private Label labelMainText;
        private PictureBox pictureBox1;
        private Container components = null;

        public UnmatchPasswordDialog()
        {
            this.InitializeComponent();
            // Follows the same appearance rule as the password dialogs: black for DT, RGB (3, 62,
            // 104) otherwise.
            this.labelMainText.ForeColor = eSettings.Library.Common.AppearanceChange == eSettings.Library.Common.ModelEnum.DT ? Color.Black : Color.FromArgb(3, 0x3e, 0x68);
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // No DialogResult is set here, so callers get something other than Retry and treat it
            // as a cancel.
            base.Close();
        }

        private void btnRetry_Click(object sender, EventArgs e)
        {
            base.DialogResult = DialogResult.Retry;
            base.Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager manager = new ComponentResourceManager(typeof(UnmatchPasswordDialog));
            this.labelMainText = new Label();
            this.pictureBox1 = new PictureBox();
            this.pictureBox1.BeginInit();
            base.SuspendLayout();
            manager.ApplyResources(this.leftButton, "leftButton");
            manager.ApplyResources(this.rightButton, "rightButton");
            this.labelMainText.BackColor = Color.Transparent;
            manager.ApplyResources(this.labelMainText, "labelMainText");
            this.labelMainText.Name = "labelMainText";
            this.pictureBox1.BackColor = Color.Transparent;
            manager.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            base.CaptionIcon = (Bitmap) manager.GetObject("$this.CaptionIcon");
            manager.ApplyResources(this, "$this");
            base.Controls.Add(this.pictureBox1);
            base.Controls.Add(this.labelMainText);
            this.LeftButtonVisible = true;
            base.Name = "UnmatchPasswordDialog";
            this.RightButtonVisible = true;
            base.ShowInTaskbar = false;
            this.leftButtonClickHandler += new EventHandler(this.btnRetry_Click);
            this.rightButtonClickHandler += new EventHandler(this.btnCancel_Click);
            base.Controls.SetChildIndex(this.leftButton, 0);
            base.Controls.SetChildIndex(this.rightButton, 0);
            base.Controls.SetChildIndex(this.labelMainText, 0);
            base.Controls.SetChildIndex(this.pictureBox1, 0);
            this.pictureBox1.EndInit();
            base.ResumeLayout(false);
        }
    }
}
