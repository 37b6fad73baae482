/*
 * Presents the supervisor and user password rows of a settings page and works as the view side of
 * a presenter pair. Button clicks become OnCreateChangePasswordClicked or OnRemovePasswordClicked
 * events that carry the user level. The presenter then calls CreatePassword, ChangePassword,
 * RemovePassword or the message box methods to collect input. It sets SupervisorPasswdExist and
 * UserPasswordExist to refresh which buttons are enabled and what they say.
 */
using Framework.UIComponent;
using Framework.Utility;
using System.Drawing;
using System.Windows.Forms;
using Framework.Library.Enum;
using System;
using eSettings.View.Dialogs;
using System.Runtime.CompilerServices;

namespace eSettings.View
{
    public partial class BIOSPasswordsView : Framework.UIComponent.UserControl
    {
        /// <summary>
        /// Backing flag for UserPasswordExist; unlike the supervisor state, it is not read back
        /// from a button.
        /// </summary>
        private bool userPasswordExists = false;
        public event EditPasswordHandler OnCreateChangePasswordClicked;
        public event EditPasswordHandler OnRemovePasswordClicked;
        public Control View { get { return this; } }
        /// <summary>
        /// The supervisor state lives in supervisorRemoveBtn.Enabled rather than in a field, so
        /// enabling or disabling that button anywhere else changes what this getter reports.
        /// </summary>
        public bool SupervisorPasswdExist
        {
            get { return supervisorRemoveBtn.Enabled; }
            set
            {
                // The user create button is tied to the supervisor state, so a user password can
                // only be created or changed while a supervisor password exists; setting false
                // disables it too.
                supervisorRemoveBtn.Enabled = userCreateBtn.Enabled = value;
                // The designer sets AutoResizeWithText on these buttons, so the size is saved
                // before the Create/Change text swap and restored afterwards to keep the button
                // width fixed.
                Size size = supervisorCreateBtn.Size;
                supervisorCreateBtn.Text = value ? Resources.BIOSPasswordsStrings.Change : Resources.BIOSPasswordsStrings.Create;
                supervisorCreateBtn.Size = size;
                // The tip panel is shown only while no supervisor password is set.
                tipPanel.Visible = !value;
            }
        }

        public bool UserPasswordExist
        {
            get { return userPasswordExists; }
            set 
            { 
                userPasswordExists = value; 
                // Only the remove button follows the user state; the create button's enabled flag
                // is left to SupervisorPasswdExist.
                userRemoveBtn.Enabled = value;
                Size size = userCreateBtn.Size;
                userCreateBtn.Text = value ? Resources.BIOSPasswordsStrings.Change : Resources.BIOSPasswordsStrings.Create;
                userCreateBtn.Size = size;
                
            }
        }
      
        public BIOSPasswordsView()
        {
            // InitializeComponent must run first, because ApplySKin and the handler wiring use the
            // controls it creates.
            InitializeComponent();
            ApplySKin();
            supervisorCreateBtn.Click += new EventHandler(supervisorCreateBtn_Click);
            supervisorRemoveBtn.Click += new EventHandler(supervisorRemoveBtn_Click);
            userCreateBtn.Click += new EventHandler(userCreateBtn_Click);
            userRemoveBtn.Click += new EventHandler(userRemoveBtn_Click);

        }

        private void ApplySKin()
        {
            // The LITE branch reapplies the designer colors; any other theme turns the labels'
            // text and both separator panels black.
            if (eAPHelper.GetCurrentUITheme() == UIStyle.LITE)
            {
                supervisorPasswordTitleLabel.ForeColor = supervisorPasswordLabel.ForeColor
                    = userPasswordTitleLabel.ForeColor
                    = userPasswordLabel.ForeColor = Color.FromArgb(2, 41, 68);
                topLinePanel.BackColor = bottomLinePanel.BackColor = Color.FromArgb(80,108,124);
            }
            else
            {
                supervisorPasswordTitleLabel.ForeColor = supervisorPasswordLabel.ForeColor = userPasswordTitleLabel.ForeColor = userPasswordLabel.ForeColor = topLinePanel.BackColor = bottomLinePanel.BackColor = Color.Black;
            }
        }
        #region event triggers
        private void supervisorCreateBtn_Click(object sender, EventArgs e)
        {
            // Nothing is raised when there is no subscriber; supervisor buttons pass
            // UserLevel.SUPERUSER and user buttons pass UserLevel.USER, so one subscriber serves
            // both rows.
            if (OnCreateChangePasswordClicked != null)
            {
                OnCreateChangePasswordClicked(this, UserLevel.SUPERUSER);
            }
        }

        private void supervisorRemoveBtn_Click(object sender, EventArgs e)
        {
            if (OnRemovePasswordClicked != null)
            {
                OnRemovePasswordClicked(this, UserLevel.SUPERUSER);
            }
        }

        private void userCreateBtn_Click(object sender, EventArgs e)
        {
            if (OnCreateChangePasswordClicked != null)
            {
                OnCreateChangePasswordClicked(this, UserLevel.USER);
            }
        }

        private void userRemoveBtn_Click(object sender, EventArgs e)
        {
            if (OnRemovePasswordClicked != null)
            {
                OnRemovePasswordClicked(this, UserLevel.USER);
            }
        }

       
        #endregion
        #region method for presenter
       
        /// <summary>
        /// Shows the create dialog modally over this view and returns the new password on OK, or
        /// null on any other result; the dialog is disposed either way.
        /// </summary>
        public string CreatePassword()
        {
            using (CreatePasswordDialog createPasswdDlg = new CreatePasswordDialog())
            {
                if (createPasswdDlg.ShowDialog(this) == DialogResult.OK)
                {
                    return createPasswdDlg.NewPassword;
                }
            }
            return null;
        }

        /// <summary>
        /// On OK, returns a two-element array with the original password at index 0 and the new one
        /// at index 1; on cancel, returns null, so callers must check for null before indexing.
        /// </summary>
        public string[] ChangePassword()
        {
            string[] result = new string[2];
            using (ChangePasswordDialog changePasswordDialog = new ChangePasswordDialog())
            {
                if (changePasswordDialog.ShowDialog(this) == DialogResult.OK)
                {
                    result[0] = changePasswordDialog.OriginalPassword;
                    result[1] = changePasswordDialog.NewPassword;
                    return result;
                }
            }
            return null;
        }

        /// <summary>
        /// Returns the entered current password on OK, or null otherwise.
        /// </summary>
        public string RemovePassword()
        {
            using (RemovePasswordDialog removePasswdDlg = new RemovePasswordDialog())
            {
                if (removePasswdDlg.ShowDialog(this) == DialogResult.OK)
                {
                    return removePasswdDlg.Password;
                }
            }
            return null;
        }

        /// <summary>
        /// Returns true only when the user chooses Retry; Cancel or closing the box gives false.
        /// </summary>
        public bool ShowRetryMessage(string message, string title)
        {
            using (InfoMessageBox retyMessageBox = new InfoMessageBox(title, message, MessageBoxButtons.RetryCancel, MessageBoxIcon.Error))
            {
                DialogResult dr = retyMessageBox.ShowDialog();
                if (dr == DialogResult.Retry)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Blocks until the box is closed and discards its result.
        /// </summary>
        public void ShowInfoMessageBox(string message, string title, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            using (InfoMessageBox infoMessageBox = new InfoMessageBox(title, message, buttons, icon))
            {
                infoMessageBox.ShowDialog();
            }
        }
        #endregion
    }
}
