/*
 * Shows a modal dialog where a new password is typed twice and handed back through NewPassword
 * when both entries agree. The constructor builds the controls, recolours them for the current
 * theme and wires OK and Cancel to the base template's left and right buttons. OK compares the two
 * boxes. On a match the dialog closes with DialogResult.OK; on a mismatch a retry-or-cancel
 * message box either clears both boxes for another try or closes the dialog with Cancel. Callers
 * should read NewPassword only after ShowDialog returns OK.
 */
using System;

using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Framework.Library.Enum;
using eSettings.View.Resources;
using Framework.UIComponent;
using Framework.Utility;

namespace eSettings.View.Dialogs
{
    public class CreatePasswordDialog : DialogTemplate
    {
        private System.ComponentModel.IContainer components;
        private Framework.UIComponent.Label newPasswordLbl;
        private Framework.UIComponent.Label confirmPasswordLbl;
        private Framework.UIComponent.TextBox newPasswordTextBox;
        private Framework.UIComponent.TextBox confirmPasswordTextBox;
        private Framework.UIComponent.Label tipLbl;

        /// <summary>
        /// Returns the first box's text as it stands. It is meaningful only after the dialog closed
        /// with OK, since a retry empties it.
        /// </summary>
        public string NewPassword
        {
            get { return newPasswordTextBox.Text; }
        }

        public CreatePasswordDialog()
        {
            InitializeComponent();
            // Runs after InitializeComponent, so the theme colours replace the designer's fixed
            // colours instead of being overwritten by them.
            ApplySkin();

            this.StartPosition = FormStartPosition.CenterScreen;
            // Overrides the designer, which sets ExtendedButtonVisible to true, so only OK and
            // Cancel remain.
            this.ExtendedButtonVisible = false;
            this.RightButtonText = MessageBoxStrings.Cancel;
            this.LeftButtonText = MessageBoxStrings.OK;
            this.DefaultAcceptButton = AcceptButtonEnum.LeftButton;

            this.OnRightButtonClick += CreatePasswordDialog_OnCancelButtonClick;
            this.OnLeftButtonClick += CreatePasswordDialog_OnOKButtonClick;
        }

        private void ApplySkin()
        {
            // Commercial keeps the dark blue RGB(2, 41, 68) that the designer also uses; every
            // other theme gets black text.
            if (eAPHelper.GetCurrentUITheme() == UIStyle.Commercial)
            {
                newPasswordLbl.ForeColor = confirmPasswordLbl.ForeColor = tipLbl.ForeColor =
                newPasswordTextBox.ForeColor = confirmPasswordTextBox.ForeColor = 
                System.Drawing.Color.FromArgb(2, 41, 68);
            }
            else
            {
                newPasswordLbl.ForeColor = newPasswordLbl.ForeColor = confirmPasswordLbl.ForeColor = tipLbl.ForeColor =
                newPasswordTextBox.ForeColor = confirmPasswordTextBox.ForeColor =
                Color.Black;
            }
        }
        
        protected override void OnShown(EventArgs e)
        {
            // Puts the cursor in the first box as soon as the dialog appears.
            newPasswordTextBox.Focus();
            base.OnShown(e);
        }
        
        private void CreatePasswordDialog_OnOKButtonClick(object sender, System.EventArgs e)
        {
            if (string.Compare(newPasswordTextBox.Text, confirmPasswordTextBox.Text, StringComparison.Ordinal) != 0)   
            {
                InfoMessageBox messageBox = new InfoMessageBox(BIOSPasswordsStrings.WrongPassword, BIOSPasswordsStrings.Unmatch,
                                                             MessageBoxButtons.RetryCancel, MessageBoxIcon.Hand);
                // Retry leaves the dialog open with both boxes emptied; any other answer ends the
                // dialog as a cancel.
                DialogResult retryResult = messageBox.ShowDialog();
                messageBox.Dispose();
                if (retryResult == DialogResult.Retry)
                {
                    newPasswordTextBox.Text = "";
                    confirmPasswordTextBox.Text = "";
                    newPasswordTextBox.Focus();
                }
                else
                {
                    this.DialogResult = DialogResult.Cancel;
                    this.Close();
                }
            }
            else
            {
                this.DialogResult = DialogResult.OK;
                this.Close();
            }


        }

        private void CreatePasswordDialog_OnCancelButtonClick(object sender, System.EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        #region disposible related

        protected override void Dispose(bool disposing)
        {
            // Releases components only on an explicit Dispose call, not from a finalizer, and only
            // when it has been set.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CreatePasswordDialog));
            this.newPasswordLbl = new Framework.UIComponent.Label();
            this.confirmPasswordLbl = new Framework.UIComponent.Label();
            this.newPasswordTextBox = new Framework.UIComponent.TextBox();
            this.confirmPasswordTextBox = new Framework.UIComponent.TextBox();
            this.tipLbl = new Framework.UIComponent.Label();
            this.SuspendLayout();
            // 
            // newPasswordLbl
            // 
            this.newPasswordLbl.AccessibleDescription = null;
            this.newPasswordLbl.AccessibleName = null;
            resources.ApplyResources(this.newPasswordLbl, "newPasswordLbl");
            this.newPasswordLbl.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(246)))), ((int)(((byte)(246)))));
            this.newPasswordLbl.DrawLine = false;
            this.newPasswordLbl.EllipsisWord = false;
            this.newPasswordLbl.EnabledTextColor = System.Drawing.Color.FromArgb(2, 41, 68);
            this.newPasswordLbl.ForeColor = System.Drawing.Color.FromArgb(2, 41, 68);
            this.newPasswordLbl.Image = null;
            this.newPasswordLbl.ImageCount = -1;
            this.newPasswordLbl.Name = "newPasswordLbl";
            this.newPasswordLbl.SecondImage = null;
            this.newPasswordLbl.SetTransparency = false;
            this.newPasswordLbl.Sizable = false;
            this.newPasswordLbl.TextAlignmentLevel = Framework.UIComponent.Label.AlignmentLevel.TopLeft;
            this.newPasswordLbl.ThirdImage = null;
            // 
            // confirmPasswordLbl
            // 
            this.confirmPasswordLbl.AccessibleDescription = null;
            this.confirmPasswordLbl.AccessibleName = null;
            resources.ApplyResources(this.confirmPasswordLbl, "confirmPasswordLbl");
            this.confirmPasswordLbl.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(246)))), ((int)(((byte)(246)))));
            this.confirmPasswordLbl.DrawLine = false;
            this.confirmPasswordLbl.EllipsisWord = false;
            this.confirmPasswordLbl.EnabledTextColor = System.Drawing.Color.FromArgb(2, 41, 68);
            this.confirmPasswordLbl.ForeColor = System.Drawing.Color.FromArgb(2, 41, 68);
            this.confirmPasswordLbl.Image = null;
            this.confirmPasswordLbl.ImageCount = -1;
            this.confirmPasswordLbl.Name = "confirmPasswordLbl";
            this.confirmPasswordLbl.SecondImage = null;
            this.confirmPasswordLbl.SetTransparency = false;
            this.confirmPasswordLbl.Sizable = false;
            this.confirmPasswordLbl.TextAlignmentLevel = Framework.UIComponent.Label.AlignmentLevel.TopLeft;
            this.confirmPasswordLbl.ThirdImage = null;
            // 
            // newPasswordTextBox
            // 
            this.newPasswordTextBox.AccessibleDescription = null;
            this.newPasswordTextBox.AccessibleName = null;
            resources.ApplyResources(this.newPasswordTextBox, "newPasswordTextBox");
            this.newPasswordTextBox.BackgroundImage = null;
            this.newPasswordTextBox.ForeColor = System.Drawing.Color.FromArgb(2, 41, 68);
            this.newPasswordTextBox.Name = "newPasswordTextBox";
            // 
            // confirmPasswordTextBox
            // 
            this.confirmPasswordTextBox.AccessibleDescription = null;
            this.confirmPasswordTextBox.AccessibleName = null;
            resources.ApplyResources(this.confirmPasswordTextBox, "confirmPasswordTextBox");
            this.confirmPasswordTextBox.BackgroundImage = null;
            this.confirmPasswordTextBox.ForeColor = System.Drawing.Color.FromArgb(2, 41, 68);
            this.confirmPasswordTextBox.Name = "confirmPasswordTextBox";
            // 
            // tipLbl
            // 
            this.tipLbl.AccessibleDescription = null;
            this.tipLbl.AccessibleName = null;
            resources.ApplyResources(this.tipLbl, "tipLbl");
            this.tipLbl.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(246)))), ((int)(((byte)(246)))));
            this.tipLbl.DrawLine = false;
            this.tipLbl.EllipsisWord = false;
            this.tipLbl.EnabledTextColor = System.Drawing.Color.FromArgb(2, 41, 68);
            this.tipLbl.ForeColor = System.Drawing.Color.FromArgb(2, 41, 68);
            this.tipLbl.Image = null;
            this.tipLbl.ImageCount = -1;
            this.tipLbl.Name = "tipLbl";
            this.tipLbl.SecondImage = null;
            this.tipLbl.SetTransparency = false;
            this.tipLbl.Sizable = false;
            this.tipLbl.TextAlignmentLevel = Framework.UIComponent.Label.AlignmentLevel.TopLeft;
            this.tipLbl.ThirdImage = null;
            // 
            // CreatePasswordDialog
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackgroundImage = null;
            this.Controls.Add(this.tipLbl);
            this.Controls.Add(this.confirmPasswordTextBox);
            this.Controls.Add(this.newPasswordTextBox);
            this.Controls.Add(this.confirmPasswordLbl);
            this.Controls.Add(this.newPasswordLbl);
            this.ExtendedButtonVisible = true;
            this.LeftButtonVisible = true;
            this.Name = "CreatePasswordDialog";
            this.RightButtonVisible = true;
            this.Controls.SetChildIndex(this.newPasswordLbl, 0);
            this.Controls.SetChildIndex(this.confirmPasswordLbl, 0);
            this.Controls.SetChildIndex(this.newPasswordTextBox, 0);
            this.Controls.SetChildIndex(this.confirmPasswordTextBox, 0);
            this.Controls.SetChildIndex(this.tipLbl, 0);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
