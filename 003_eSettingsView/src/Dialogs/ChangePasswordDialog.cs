/*
 * Collects the current password and a new password typed twice, and closes with OK only when the
 * two new-password entries match. The constructor builds the controls and recolours them for the
 * current theme. It then makes the left button OK and the right button Cancel. The OK handler
 * either closes with OK or shows a retry-or-cancel error, which clears the new-password boxes or
 * cancels the whole dialog. The entered values are exposed only through read-only properties that
 * read the text boxes directly.
 */
using System;
using System.Windows.Forms;

using Framework.UIComponent;
using Framework.Utility;

namespace eSettings.View.Dialogs
{
    /// <summary>
    /// Represents a dialog box that lets users change a password
    /// </summary>
    public class ChangePasswordDialog : DialogTemplate
    {
        #region "Private Variables"


        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private Framework.UIComponent.Label originalPasswordLbl;
        private Framework.UIComponent.Label newPasswordLbl;
        private Framework.UIComponent.Label confirmPasswordLbl;
        private Framework.UIComponent.TextBox originalPasswordTextBox;
        private Framework.UIComponent.TextBox newPasswordTextBox;
        private Framework.UIComponent.TextBox confirmPasswordTextBox;
        private Framework.UIComponent.Label tipLbl;


        #endregion


        #region "Public Properties"


        /// <summary>
        /// Gets the text entered in the original password box.
        /// </summary>
        public string OriginalPassword
        {
            // The text box is read each time, so the value is whatever the box holds when the
            // property is read; nothing is cached.
            get { return originalPasswordTextBox.Text; }
        }


        /// <summary>
        /// Gets the text entered in the new password box.
        /// </summary>
        public string NewPassword
        {
            // After a Retry this is empty until the user types again, because the OK handler
            // clears the box.
            get { return newPasswordTextBox.Text; }
        }


        #endregion


        #region "Constructors"


        /// <summary>
        /// Initializes a new instance of the ChangePasswordDialog class.
        /// </summary>
        public ChangePasswordDialog()
        {
            InitializeComponent();
            // Must follow InitializeComponent, because ApplySkin sets ForeColor on the controls
            // the designer creates and replaces the colour the designer assigned.
            ApplySkin();


            StartPosition = FormStartPosition.CenterScreen;            
            // Overrides the true value set in InitializeComponent, so only the OK and Cancel
            // buttons show.
            ExtendedButtonVisible = false;
            RightButtonText = View.Resources.MessageBoxStrings.Cancel;
            LeftButtonText = View.Resources.MessageBoxStrings.OK;
            DefaultAcceptButton = AcceptButtonEnum.LeftButton;


            // The template's right and left button events are wired to the Cancel and OK handlers,
            // and the left button is the default accept button.
            OnRightButtonClick += ChangePasswordDialog_OnCancelButtonClick;
            OnLeftButtonClick += ChangePasswordDialog_OnOKButtonClick;
        }


        #endregion


        #region "Event Handlers"


        /// <summary>
        /// Focuses the original password box.
        /// </summary>
        /// <param name="e">A EventArgs that contains the event data.</param>
        protected override void OnShown(EventArgs e)
        {
            // Focus is set before the base call so typing starts in the current-password field
            // when the dialog appears.
            originalPasswordTextBox.Focus();


            base.OnShown(e);
        }


        /// <summary>
        /// Closes the form.
        /// </summary>
        /// <param name="sender">Control which triggered this event</param>
        /// <param name="e">A EventArgs that contains the event data.</param>
        private void ChangePasswordDialog_OnCancelButtonClick(object sender, EventArgs e)
        {
            // Setting DialogResult before Close lets the caller of ShowDialog see Cancel.
            DialogResult = DialogResult.Cancel;
            Close();
        }


        /// <summary>
        /// Closes the form when the passwords match; otherwise shows a message that they do not match.
        /// </summary>
        /// <param name="sender">Control which triggered this event</param>
        /// <param name="e">A EventArgs that contains the event data.</param>
        private void ChangePasswordDialog_OnOKButtonClick(object sender, EventArgs e)
        {
            // check the password match returns false
            if (string.Compare(newPasswordTextBox.Text, confirmPasswordTextBox.Text, StringComparison.Ordinal) != 0)
            {
                // Only the new and confirmation boxes are checked; the current password is never
                // compared here.
                InfoMessageBox wrongPwdtBox = new InfoMessageBox(
                    View.Resources.BIOSPasswordsStrings.WrongPassword,
                    View.Resources.BIOSPasswordsStrings.Unmatch,
                    MessageBoxButtons.RetryCancel,
                    MessageBoxIcon.Error);

                // Retry keeps this dialog open; any other result from the message box cancels the
                // whole dialog.
                DialogResult retryResult = wrongPwdtBox.ShowDialog();
                wrongPwdtBox.Dispose();
                if (retryResult == DialogResult.Retry)
                {
                    // Both new-password boxes are cleared but the current password is kept, so
                    // only the pair is re-entered.
                    newPasswordTextBox.Text = "";
                    confirmPasswordTextBox.Text = "";
                    newPasswordTextBox.Focus();
                }
                else
                {
                    DialogResult = DialogResult.Cancel;
                    Close();
                }
            }
            else
            {
                // Matching entries close with OK, including when both boxes are empty.
                DialogResult = DialogResult.OK;
                Close();
            }   

        } // end ChangePasswordDialog_OnOKButtonClick()
        #endregion
        #region Component Designer generated code


        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">True if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // InitializeComponent never assigns components, so it stays null and only the base
            // dispose runs.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ChangePasswordDialog));
            this.originalPasswordLbl = new Framework.UIComponent.Label();
            this.newPasswordLbl = new Framework.UIComponent.Label();
            this.confirmPasswordLbl = new Framework.UIComponent.Label();
            this.originalPasswordTextBox = new Framework.UIComponent.TextBox();
            this.newPasswordTextBox = new Framework.UIComponent.TextBox();
            this.confirmPasswordTextBox = new Framework.UIComponent.TextBox();
            this.tipLbl = new Framework.UIComponent.Label();
            this.SuspendLayout();
            // 
            // originalPasswordLbl
            // 
            this.originalPasswordLbl.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(246)))), ((int)(((byte)(246)))));
            this.originalPasswordLbl.DrawLine = false;
            this.originalPasswordLbl.EllipsisWord = false;
            this.originalPasswordLbl.EnabledTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(41)))), ((int)(((byte)(68)))));
            resources.ApplyResources(this.originalPasswordLbl, "originalPasswordLbl");
            this.originalPasswordLbl.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(41)))), ((int)(((byte)(68)))));
            this.originalPasswordLbl.Image = null;
            this.originalPasswordLbl.ImageCount = -1;
            this.originalPasswordLbl.Name = "originalPasswordLbl";
            this.originalPasswordLbl.SecondImage = null;
            this.originalPasswordLbl.SetTransparency = false;
            this.originalPasswordLbl.Sizable = false;
            this.originalPasswordLbl.TextAlignmentLevel = Framework.UIComponent.Label.AlignmentLevel.Left;
            this.originalPasswordLbl.ThirdImage = null;
            // 
            // newPasswordLbl
            // 
            this.newPasswordLbl.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(246)))), ((int)(((byte)(246)))));
            this.newPasswordLbl.DrawLine = false;
            this.newPasswordLbl.EllipsisWord = false;
            this.newPasswordLbl.EnabledTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(41)))), ((int)(((byte)(68)))));
            resources.ApplyResources(this.newPasswordLbl, "newPasswordLbl");
            this.newPasswordLbl.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(41)))), ((int)(((byte)(68)))));
            this.newPasswordLbl.Image = null;
            this.newPasswordLbl.ImageCount = -1;
            this.newPasswordLbl.Name = "newPasswordLbl";
            this.newPasswordLbl.SecondImage = null;
            this.newPasswordLbl.SetTransparency = false;
            this.newPasswordLbl.Sizable = false;
            this.newPasswordLbl.TextAlignmentLevel = Framework.UIComponent.Label.AlignmentLevel.Left;
            this.newPasswordLbl.ThirdImage = null;
            // 
            // confirmPasswordLbl
            // 
            this.confirmPasswordLbl.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(246)))), ((int)(((byte)(246)))));
            this.confirmPasswordLbl.DrawLine = false;
            this.confirmPasswordLbl.EllipsisWord = false;
            this.confirmPasswordLbl.EnabledTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(41)))), ((int)(((byte)(68)))));
            resources.ApplyResources(this.confirmPasswordLbl, "confirmPasswordLbl");
            this.confirmPasswordLbl.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(41)))), ((int)(((byte)(68)))));
            this.confirmPasswordLbl.Image = null;
            this.confirmPasswordLbl.ImageCount = -1;
            this.confirmPasswordLbl.Name = "confirmPasswordLbl";
            this.confirmPasswordLbl.SecondImage = null;
            this.confirmPasswordLbl.SetTransparency = false;
            this.confirmPasswordLbl.Sizable = false;
            this.confirmPasswordLbl.TextAlignmentLevel = Framework.UIComponent.Label.AlignmentLevel.Left;
            this.confirmPasswordLbl.ThirdImage = null;
            // 
            // originalPasswordTextBox
            // 
            resources.ApplyResources(this.originalPasswordTextBox, "originalPasswordTextBox");
            this.originalPasswordTextBox.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(41)))), ((int)(((byte)(68)))));
            this.originalPasswordTextBox.Name = "originalPasswordTextBox";
            // 
            // newPasswordTextBox
            // 
            resources.ApplyResources(this.newPasswordTextBox, "newPasswordTextBox");
            this.newPasswordTextBox.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(41)))), ((int)(((byte)(68)))));
            this.newPasswordTextBox.Name = "newPasswordTextBox";
            // 
            // confirmPasswordTextBox
            // 
            resources.ApplyResources(this.confirmPasswordTextBox, "confirmPasswordTextBox");
            this.confirmPasswordTextBox.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(41)))), ((int)(((byte)(68)))));
            this.confirmPasswordTextBox.Name = "confirmPasswordTextBox";
            // 
            // tipLbl
            // 
            this.tipLbl.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(246)))), ((int)(((byte)(246)))));
            this.tipLbl.DrawLine = false;
            this.tipLbl.EllipsisWord = false;
            this.tipLbl.EnabledTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(41)))), ((int)(((byte)(68)))));
            resources.ApplyResources(this.tipLbl, "tipLbl");
            this.tipLbl.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(41)))), ((int)(((byte)(68)))));
            this.tipLbl.Image = null;
            this.tipLbl.ImageCount = -1;
            this.tipLbl.Name = "tipLbl";
            this.tipLbl.SecondImage = null;
            this.tipLbl.SetTransparency = false;
            this.tipLbl.Sizable = false;
            this.tipLbl.TextAlignmentLevel = Framework.UIComponent.Label.AlignmentLevel.Left;
            this.tipLbl.ThirdImage = null;
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.tipLbl);
            this.Controls.Add(this.confirmPasswordTextBox);
            this.Controls.Add(this.originalPasswordTextBox);
            this.Controls.Add(this.confirmPasswordLbl);
            this.Controls.Add(this.newPasswordLbl);
            this.Controls.Add(this.newPasswordTextBox);
            this.Controls.Add(this.originalPasswordLbl);
            this.ExtendedButtonVisible = true;
            this.LeftButtonVisible = true;
            this.Name = "ChangePasswordDialog";
            this.RightButtonVisible = true;
            this.Controls.SetChildIndex(this.originalPasswordLbl, 0);
            this.Controls.SetChildIndex(this.newPasswordTextBox, 0);
            this.Controls.SetChildIndex(this.newPasswordLbl, 0);
            this.Controls.SetChildIndex(this.confirmPasswordLbl, 0);
            this.Controls.SetChildIndex(this.originalPasswordTextBox, 0);
            this.Controls.SetChildIndex(this.confirmPasswordTextBox, 0);
            this.Controls.SetChildIndex(this.tipLbl, 0);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion


        /// <summary>
        /// Sets one text colour for every label and box from the current theme: Commercial keeps
        /// the designer's colour, and any other theme uses black.
        /// </summary>
        private void ApplySkin()
        {
            if (eAPHelper.GetCurrentUITheme() == Framework.Library.Enum.UIStyle.Commercial)
            {
                originalPasswordLbl.ForeColor = newPasswordLbl.ForeColor = confirmPasswordLbl.ForeColor = tipLbl.ForeColor = 
                originalPasswordTextBox.ForeColor = newPasswordTextBox.ForeColor = confirmPasswordTextBox.ForeColor = 
                System.Drawing.Color.FromArgb(2, 41, 68);
            }
            else
            {
                originalPasswordLbl.ForeColor = newPasswordLbl.ForeColor = confirmPasswordLbl.ForeColor = tipLbl.ForeColor =
                originalPasswordTextBox.ForeColor = newPasswordTextBox.ForeColor = confirmPasswordTextBox.ForeColor =
                System.Drawing.Color.Black;
            }
        }
    }
}
