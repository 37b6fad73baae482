/*
 * Modal form for setting a first password: the user types it twice, and the form closes with OK
 * only when both entries match by ordinal comparison. On a mismatch, UnmatchPasswordDialog decides
 * between clearing both boxes for another try (Retry) and closing as Cancel. Callers read Password
 * after an OK result.
 */
namespace eSettings.View
{
    using Alririo.Empowering.Windows.Forms;
    using eSettings.Library;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Resources;
    using System.Windows.Forms;

    [ToolboxItem(true)]
    public class CreatePasswordDialog : DialogTemplate
    {
        private Label labelNewPassword;
        private Alririo.Empowering.Windows.Forms.TextBox txtNewPassword;
        private Label labelConfirmPassword;
        private Alririo.Empowering.Windows.Forms.TextBox txtConfirmPassword;
        private Label labelLengthTip;
        private Container components = null;
        /// <summary>
        /// Shared across instances and reassigned by each constructor call.
        /// </summary>
        private static Color textColor = Color.Empty;

        public CreatePasswordDialog()
        {
            this.InitializeComponent();
            textColor = eSettings.Library.Common.AppearanceChange == eSettings.Library.Common.ModelEnum.DT ? Color.Black : Color.FromArgb(3, 0x3e, 0x68);
            this.labelNewPassword.ForeColor = this.labelConfirmPassword.ForeColor = this.labelLengthTip.ForeColor = this.txtNewPassword.ForeColor = this.txtConfirmPassword.ForeColor = textColor;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Sets Cancel explicitly before closing, so callers see a definite result.
            base.DialogResult = DialogResult.Cancel;
            base.Close();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (string.Compare(this.txtNewPassword.Text, this.txtConfirmPassword.Text, StringComparison.Ordinal) != 0)
            {
                UnmatchPasswordDialog dialog = new UnmatchPasswordDialog();
                DialogResult result = dialog.ShowDialog();
                // The result is copied to a local first, so the warning form can be disposed
                // before the branch below uses it.
                dialog.Dispose();
                if (result == DialogResult.Retry)
                {
                    // Clearing both boxes and focusing the first restarts entry while this form
                    // stays open.
                    this.txtNewPassword.Text = "";
                    this.txtConfirmPassword.Text = "";
                    this.txtNewPassword.Focus();
                }
                else
                {
                    base.DialogResult = DialogResult.Cancel;
                    base.Close();
                }
            }
            else
            {
                // Matching entries close with OK, and that includes two empty ones.
                base.DialogResult = DialogResult.OK;
                base.Close();
            }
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
            ComponentResourceManager manager = new ComponentResourceManager(typeof(CreatePasswordDialog));
            this.labelNewPassword = new Label();
            this.labelConfirmPassword = new Label();
            this.txtNewPassword = new Alririo.Empowering.Windows.Forms.TextBox();
            this.txtConfirmPassword = new Alririo.Empowering.Windows.Forms.TextBox();
            this.labelLengthTip = new Label();
            base.SuspendLayout();
            manager.ApplyResources(this.leftButton, "leftButton");
            manager.ApplyResources(this.rightButton, "rightButton");
            this.labelNewPassword.BackColor = Color.Transparent;
            manager.ApplyResources(this.labelNewPassword, "labelNewPassword");
            this.labelNewPassword.Name = "labelNewPassword";
            this.labelConfirmPassword.BackColor = Color.Transparent;
            manager.ApplyResources(this.labelConfirmPassword, "labelConfirmPassword");
            this.labelConfirmPassword.Name = "labelConfirmPassword";
            manager.ApplyResources(this.txtNewPassword, "txtNewPassword");
            this.txtNewPassword.ForeColor = Color.FromArgb(3, 0x3e, 0x68);
            this.txtNewPassword.Name = "txtNewPassword";
            manager.ApplyResources(this.txtConfirmPassword, "txtConfirmPassword");
            this.txtConfirmPassword.ForeColor = Color.FromArgb(3, 0x3e, 0x68);
            this.txtConfirmPassword.Name = "txtConfirmPassword";
            manager.ApplyResources(this.labelLengthTip, "labelLengthTip");
            this.labelLengthTip.BackColor = Color.Transparent;
            this.labelLengthTip.Name = "labelLengthTip";
            base.AcceptButton = this.leftButton;
            base.CaptionIcon = (Bitmap) manager.GetObject("$this.CaptionIcon");
            manager.ApplyResources(this, "$this");
            base.Controls.Add(this.labelLengthTip);
            base.Controls.Add(this.txtConfirmPassword);
            base.Controls.Add(this.txtNewPassword);
            base.Controls.Add(this.labelConfirmPassword);
            base.Controls.Add(this.labelNewPassword);
            this.LeftButtonVisible = true;
            base.Name = "CreatePasswordDialog";
            this.RightButtonVisible = true;
            base.ShowInTaskbar = false;
            this.leftButtonClickHandler += new EventHandler(this.btnOK_Click);
            this.rightButtonClickHandler += new EventHandler(this.btnCancel_Click);
            base.Controls.SetChildIndex(this.leftButton, 0);
            base.Controls.SetChildIndex(this.rightButton, 0);
            base.Controls.SetChildIndex(this.labelNewPassword, 0);
            base.Controls.SetChildIndex(this.labelConfirmPassword, 0);
            base.Controls.SetChildIndex(this.txtNewPassword, 0);
            base.Controls.SetChildIndex(this.txtConfirmPassword, 0);
            base.Controls.SetChildIndex(this.labelLengthTip, 0);
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        public string Password
        {
            get
            {
                return this.txtNewPassword.Text;
            }
        }
    }
}
