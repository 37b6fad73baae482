/*
 * A password settings panel with create/change and remove buttons for a supervisor password and a
 * user password, plus modal dialog helpers for the code that hosts it. The buttons do no password
 * work themselves: each click raises CreateChangeClicked or RemoveClicked with the level that was
 * clicked. Subscribers can collect input through the Show...Flow methods and then set
 * SupervisorPasswdExist and UserPasswordExist, which update button states, captions and the tip.
 */
using System;
using System.IO;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using eSettings.View.Resources;

namespace eSettings.View
{
	[ToolboxItem(true)]
	public partial class SecurityView : Alririo.Empowering.Windows.Forms.UserControl
	{
        /// <summary>
        /// Backing value for UserPasswordExist. The supervisor state has no field of its own; it is
        /// read back from the supervisor remove button's Enabled flag.
        /// </summary>
        private bool userPasswordSetted = false;

		public SecurityView()
		{
			InitializeComponent();
            // This runs after InitializeComponent so that the dark-mode colours and tip image
            // replace the ones the designer code set.
            if (Library.Common.AppearanceChange == Library.Common.ModelEnum.Dark)
            {
                labelSupervisorPassword.ForeColor = labelUserPassword.ForeColor = labelDescription1.ForeColor = labelDescription2.ForeColor = labelTip.ForeColor = System.Drawing.Color.Black;
                panelUpper1.BackColor = panelUpper2.BackColor = Library.Common.UpperLine;
                panelBottom1.BackColor = panelBottom2.BackColor = Library.Common.BottomLine;
                tipBackground.Image = SecurityViewRes.tipBackground_Image1;
                labelTip.BackColor = Color.FromArgb(239, 255, 223);
            }
		}

        /// <summary>
        /// Gives back the entered password only when the dialog closes with OK; any other result,
        /// such as cancelling, gives null. The password is read before the using block disposes the
        /// dialog.
        /// </summary>
        public string ShowCreatePasswordFlow()
        {
            using (CreatePasswordDialog createPasswordDialog = new CreatePasswordDialog())
            {
                DialogResult result = createPasswordDialog.ShowDialog(this);
                if (result == DialogResult.OK)
                {
                    return createPasswordDialog.Password;
                }
                else
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// On OK this returns a two-element array with the old password at index 0 and the new one
        /// at index 1; otherwise it returns null, not an empty array.
        /// </summary>
        public string[] ShowChangePasswordFlow()
        {
            string[] passwordStrings = new string[2];
            using (ChangePasswordDialog changePasswordDialog = new ChangePasswordDialog())
            {
                DialogResult result = changePasswordDialog.ShowDialog(this);
                if (result == DialogResult.OK)
                {
                    passwordStrings[0] = changePasswordDialog.OldPassword;
                    passwordStrings[1] = changePasswordDialog.NewPassword;
                    return passwordStrings;
                }
                else
                {
                    return null;
                }
            }
        }

        public string ShowRemovePasswordFlow()
        {
            using (RemovePasswordDialog removePasswordDialog = new RemovePasswordDialog())
            {
                DialogResult result = removePasswordDialog.ShowDialog(this);
                if (result == DialogResult.OK)
                {
                    return removePasswordDialog.Password;
                }
                else
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// Returns true only when Retry is chosen; Cancel or closing the box gives false. The box
        /// is disposed as soon as ShowDialog returns.
        /// </summary>
        public bool ShowRetryMessage(string messageString, string titleString)
        {
            eSettingsMessageBox eSettingsMessageBox = new eSettingsMessageBox(this, messageString,
                titleString, MessageBoxButtons.RetryCancel, MessageBoxIcon.Hand);

            DialogResult result = eSettingsMessageBox.ShowDialog();
            eSettingsMessageBox.Dispose();
            if (result == DialogResult.Retry)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        public void ShowMessageBox(string messageString, string titleString)
        {
            eSettingsMessageBox eSettingsMessageBox = new eSettingsMessageBox(this, messageString,
                titleString, MessageBoxButtons.OK, MessageBoxIcon.None);
            
            eSettingsMessageBox.ShowDialog();
            eSettingsMessageBox.Dispose();
        }

        public void ShowErrorMessage(string messageString, string titleString)
        {
            eSettingsMessageBox esettingsMessageBox = new eSettingsMessageBox(this, messageString, 
                titleString, MessageBoxButtons.OK, MessageBoxIcon.Error);

            esettingsMessageBox.ShowDialog();
            esettingsMessageBox.Dispose();
        }

        public Control ControlObject
        {
            get 
            {
                return this;
            }//get
        }//ControlObject

        public bool SupervisorPasswdExist
        {
            get
            {
                return btnSupervisorPasswordRemove.Enabled;
            }
            // Setting true enables the supervisor remove button and the user create button,
            // changes the supervisor caption to Change and hides the tip. Setting false reverses
            // all of this, so a user password cannot be created while no supervisor password
            // exists. The getter reads the remove button's Enabled flag, so disabling that button
            // anywhere else changes what this property reports.
            set
            {
                btnSupervisorPasswordRemove.Enabled = value;
                btnUserPasswordCreate.Enabled = value;
                btnSupersivorPasswordCreate.Text = (value ? Resources.SecurityViewStringsResources.Change : Resources.SecurityViewStringsResources.Create);
                // This tests the button that was just set, so it has the same effect as testing
                // value.
                if (!btnSupervisorPasswordRemove.Enabled)
                {
                    labelTip.Visible = true;
                    tipBackground.Visible = true;
                }
                else
                {
                    labelTip.Visible = false;
                    tipBackground.Visible = false;
                }
            }
        }

        public bool UserPasswordExist
        {
            get
            {
                return userPasswordSetted;
            }
            // Only the user remove button and the caption change here. Whether the user create
            // button is enabled is still decided by SupervisorPasswdExist alone.
            set
            {
                userPasswordSetted = value;                                
                btnUserPasswordRemove.Enabled = value;
                btnUserPasswordCreate.Text = (value ? Resources.SecurityViewStringsResources.Change : Resources.SecurityViewStringsResources.Create);
            }
        }

        /// <summary>
        /// Raised with SUPERUSER for the supervisor button and USER for the user button. If nothing
        /// is subscribed, the click handlers below do nothing.
        /// </summary>
        public event PasswordButtonHandler CreateChangeClicked = null;
        public event PasswordButtonHandler RemoveClicked = null;

        #region Event Function
        private void btnSupersivorPasswordCreate_Click(object sender, EventArgs e)
        {
            if (CreateChangeClicked != null)
            {
                CreateChangeClicked(this, UserLevel.SUPERUSER);
            }
        }

        private void btnSupervisorPasswordRemove_Click(object sender, EventArgs e)
        {
            if (RemoveClicked != null)
            {
                RemoveClicked(this, UserLevel.SUPERUSER);
            }
        }

        private void btnUserPasswordCreate_Click(object sender, EventArgs e)
        {
            if (CreateChangeClicked != null)
            {
                CreateChangeClicked(this, UserLevel.USER);
            }
        }

        private void btnUserPasswordRemove_Click(object sender, EventArgs e)
        {
            if (RemoveClicked != null)
            {
                RemoveClicked(this, UserLevel.USER);
            }
        }
        #endregion
    }
}
