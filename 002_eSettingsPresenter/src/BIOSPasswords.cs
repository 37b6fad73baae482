/*
 * Presents the BIOS supervisor and user passwords through a view. It subscribes to the computer's
 * update events and to the view's create/change and remove clicks, checks and sets passwords
 * through computer.BIOS, and copies which passwords exist into the view's flags. The edit handlers
 * end by calling UpdatePasswordButtonState, which re-reads the BIOS state; a cancelled change
 * dialog is the one exit that skips it. Update events arrive through a NotifyUpdateEventWrapper
 * and are serialised by a mutex, and the subscription is removed when the view is disposed.
 * Invalid input or a wrong old password offers a retry, which calls the same handler again
 * recursively.
 */
using System;
using eSettings.Model.ComputerInterface;
using System.Windows.Forms;
using eSettings.View;
using eSettings.Presenter.Resources;
using System.Threading;

namespace eSettings.Presenter
{
    internal class BIOSPasswords
    {

        #region Const
        /// <summary>
        /// Result of IsValidStrings; any value other than NoError makes the click handlers show a
        /// retry prompt instead of writing the password.
        /// </summary>
        enum ErrorCode
        {
            NoError = 0,
            InvalidLength,
            InvalidCharacter
        }
        #endregion

        #region Data Member
        private IComputer computer = null;

        private BIOSPasswordsView biosPasswordsView = null;

        /// <summary>
        /// Serialises wrapper_OnUpdateEvent so two update notifications don't refresh the view at
        /// the same time; it is created before the null check, so it exists even when the
        /// constructor returns early.
        /// </summary>
        private Mutex updateEventMutex;
        /// <summary>
        /// Kept so that biosPasswordsView_Disposed can remove the exact delegate that was added to
        /// computer.OnUpdateEvent.
        /// </summary>
        private UpdateEventHandler OnUpdateEventProc;
        #endregion

        #region Constructor
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="view">biosPasswordsView</param>
        /// <param name="computer">computer</param>
        public BIOSPasswords(BIOSPasswordsView view, IComputer computer)
        {
            updateEventMutex = new Mutex(false);

            // With no computer the constructor stops here: no view is stored and no handler is
            // hooked, so only the mutex is set up.
            if (null == computer)
                return;
            this.computer = computer;

            // A null view is replaced by a new BIOSPasswordsView, so from this point on the
            // presenter has a view to update.
            biosPasswordsView = (null != view) ? view : new BIOSPasswordsView();
            biosPasswordsView.Disposed += new EventHandler(biosPasswordsView_Disposed);

            // The computer event is routed through the wrapper: the computer calls
            // ServerSideUpdateEventProc, and the wrapper's OnUpdateEvent is wired here to
            // wrapper_OnUpdateEvent.
            NotifyUpdateEventWrapper oneNotifyUpdateEventWrapper = new NotifyUpdateEventWrapper();
            oneNotifyUpdateEventWrapper.OnUpdateEvent += new UpdateEventHandler(wrapper_OnUpdateEvent);
            this.OnUpdateEventProc = new UpdateEventHandler(oneNotifyUpdateEventWrapper.ServerSideUpdateEventProc);
            try
            {
                // If subscribing throws, the exception is only logged and construction continues,
                // so the view click handlers below are still wired.
                this.computer.OnUpdateEvent += this.OnUpdateEventProc;
            }
            catch (Exception excp)
            {
                Console.WriteLine("### BIOSPasswords hook computer OnUpdateEvent. {0}/n{1}", excp.Message, excp.StackTrace);
                Logger.LogWrapper.DebugFormat("Exception occurs in BIOSPasswords presenter constructor when trying to hook OnUpdateEvent. Message: {0}\n{1}", excp.Message, excp.StackTrace);
            }

            biosPasswordsView.OnCreateChangePasswordClicked += new EditPasswordHandler(biosPasswordsView_OnCreateChangePasswordClicked);
            biosPasswordsView.OnRemovePasswordClicked += new EditPasswordHandler(biosPasswordsView_OnRemovePasswordClicked);

            //Update the button
            UpdatePasswordButtonState();
        }

        /// <summary>
        /// Unhooks the computer event when the view goes away, so the computer stops calling into
        /// this presenter.
        /// </summary>
        void biosPasswordsView_Disposed(object sender, EventArgs e)
        {
            if (null != this.OnUpdateEventProc)
            {
                this.computer.OnUpdateEvent -= this.OnUpdateEventProc;
            }
        }
        #endregion

        #region Event Handler
        private void wrapper_OnUpdateEvent(object sender, UpdateEventArgs args)
        {
            Console.WriteLine(string.Format("[BIOSPasswords Presenter] Receives {0} update.", (args.UpdateItem).ToString()));
            // Sets this thread's UI culture from the helper before any view refresh, so the
            // culture in effect for the refresh matches the application's current UI culture.
            System.Threading.Thread.CurrentThread.CurrentUICulture = Framework.Utility.eAPHelper.GetCurrentUICulture();

            updateEventMutex.WaitOne();

            UpdateItem updateItem = args.UpdateItem;

            // Only BIOS password updates refresh the view; other update items are ignored but
            // still pass through the mutex.
            if (updateItem == UpdateItem.BIOSPASSWORD)
            {
                UpdatePasswordButtonState();
            }

            updateEventMutex.ReleaseMutex();
        }

        /// <summary>
        /// Handles both create and change for either level. If the BIOS already has a password for
        /// the level, it runs the change dialog; otherwise it runs the create dialog. SUPERUSER
        /// selects the admin password calls, and any other level selects the user ones.
        /// </summary>
        private void biosPasswordsView_OnCreateChangePasswordClicked(object sender, UserLevel level)
        {
            //Password Error Code
            ErrorCode result = ErrorCode.NoError;
            //Password
            string str;
            //Passwords
            string[] editPwds = null;

            if (level == UserLevel.SUPERUSER ? computer.BIOS.IsAdminPasswordExist : computer.BIOS.IsUserPasswordExist)
            {
                // editPwds[0] is used as the current password and editPwds[1] as the new one; null
                // means the dialog was cancelled, and the method returns without refreshing the
                // buttons.
                editPwds = biosPasswordsView.ChangePassword();
                if (null == editPwds)
                {
                    return;
                }
                // The old password must match before the new one is validated or written; a
                // mismatch offers a retry.
                if (level == UserLevel.SUPERUSER ? computer.BIOS.CheckSupervisorPassword(editPwds[0]) : computer.BIOS.CheckUserPassword(editPwds[0]))
                {
                    result = IsValidStrings(editPwds[1]);
                    switch (result)
                    {
                        case ErrorCode.NoError:
                            if (level == UserLevel.SUPERUSER ? computer.BIOS.SetAdminPassword(editPwds[1]) : computer.BIOS.SetUserPassword(editPwds[1]))
                            {
                                biosPasswordsView.ShowInfoMessageBox(BIOSPasswordsStrings.PasswdChanged,
                                    BIOSPasswordsStrings.ChangePasswd,
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.None);
                            }
                            else
                            {
                                biosPasswordsView.ShowInfoMessageBox(BIOSPasswordsStrings.CannotSetPasswd,
                                    BIOSPasswordsStrings.ChangePasswd,
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Error);
                            }
                            break;
                        case ErrorCode.InvalidLength:
                            if (biosPasswordsView.ShowRetryMessage(BIOSPasswordsStrings.PasswordLengthError, BIOSPasswordsStrings.ChangePasswd))
                            {
                                // A retry calls this handler again, which opens a new dialog; each
                                // nested call refreshes the buttons, and the outer call refreshes
                                // them once more as it unwinds.
                                biosPasswordsView_OnCreateChangePasswordClicked(sender, level);
                            }
                            break;
                        case ErrorCode.InvalidCharacter:
                            if (biosPasswordsView.ShowRetryMessage(BIOSPasswordsStrings.PasswordInvalidChar, BIOSPasswordsStrings.ChangePasswd))
                            {
                                biosPasswordsView_OnCreateChangePasswordClicked(sender, level);
                            }
                            break;
                        default:
                            break;
                    }
                }
                else
                {
                    if (biosPasswordsView.ShowRetryMessage(BIOSPasswordsStrings.WrongPasswd, BIOSPasswordsStrings.WrongPasswd))
                    {
                        biosPasswordsView_OnCreateChangePasswordClicked(sender, level);
                    }
                }
            }
            else
            {
                // A null result from CreatePassword means cancel: nothing is set, and only the
                // final button refresh runs.
                str = biosPasswordsView.CreatePassword();
                if (null != str)
                {
                    result = IsValidStrings(str);
                    switch (result)
                    {
                        case ErrorCode.NoError:
                            if (level == UserLevel.SUPERUSER ? computer.BIOS.SetAdminPassword(str) : computer.BIOS.SetUserPassword(str))
                            {
                                biosPasswordsView.ShowInfoMessageBox(BIOSPasswordsStrings.PasswdCreated,
                                    BIOSPasswordsStrings.CreatePasswd,
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.None);
                                // The flag for the level just created is set right away; the call
                                // at the end then re-reads both flags from the BIOS.
                                if (level == UserLevel.SUPERUSER)
                                {
                                    biosPasswordsView.SupervisorPasswdExist = true;
                                }
                                else if (level == UserLevel.USER)
                                {
                                    biosPasswordsView.UserPasswordExist = true;
                                }
                            }
                            else
                            {
                                biosPasswordsView.ShowInfoMessageBox(BIOSPasswordsStrings.CannotSetPasswd,
                                    BIOSPasswordsStrings.CreatePasswd,
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Error);
                            }
                            break;
                        case ErrorCode.InvalidLength:
                            if (biosPasswordsView.ShowRetryMessage(BIOSPasswordsStrings.PasswordLengthError, BIOSPasswordsStrings.CreatePasswd))
                            {
                                biosPasswordsView_OnCreateChangePasswordClicked(sender, level);
                            }
                            break;
                        case ErrorCode.InvalidCharacter:
                            if (biosPasswordsView.ShowRetryMessage(BIOSPasswordsStrings.PasswordInvalidChar, BIOSPasswordsStrings.CreatePasswd))
                            {
                                biosPasswordsView_OnCreateChangePasswordClicked(sender, level);
                            }
                            break;
                        default:
                            break;
                    }
                }
            }

            UpdatePasswordButtonState();
        }

        /// <summary>
        /// Asks for the current password and, once it checks out, clears that level's password by
        /// setting it to null. A null result from the dialog is treated as cancel and only
        /// refreshes the buttons; an empty string is treated as a wrong password.
        /// </summary>
        private void biosPasswordsView_OnRemovePasswordClicked(object sender, UserLevel level)
        {
            string passwd = biosPasswordsView.RemovePassword();
            if(null != passwd && "" != passwd)
            {
                if (level == UserLevel.SUPERUSER ? computer.BIOS.CheckSupervisorPassword(passwd) : computer.BIOS.CheckUserPassword(passwd))
            {
                    if (level == UserLevel.SUPERUSER ? computer.BIOS.SetAdminPassword(null) : computer.BIOS.SetUserPassword(null))
                    {
                        biosPasswordsView.ShowInfoMessageBox(BIOSPasswordsStrings.PasswdRemoved,
                            BIOSPasswordsStrings.RemovePasswd,
                            MessageBoxButtons.OK,
                            MessageBoxIcon.None);
                        // Clearing the supervisor password also marks the user password as gone in
                        // the view, which matches UpdatePasswordButtonState never showing a user
                        // password without a supervisor one.
                        if (level == UserLevel.SUPERUSER)
                        {
                            biosPasswordsView.SupervisorPasswdExist = false;
                            biosPasswordsView.UserPasswordExist = false;
                        }
                        else if (level == UserLevel.USER)
                        {
                            biosPasswordsView.UserPasswordExist = false;
                        }
                    }
                    else
                    {
                        biosPasswordsView.ShowInfoMessageBox(BIOSPasswordsStrings.CannotRemovePasswd,
                            BIOSPasswordsStrings.RemovePasswd,
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Warning);
                    }
            }
            else
            {
                if (biosPasswordsView.ShowRetryMessage(BIOSPasswordsStrings.WrongPasswd, BIOSPasswordsStrings.WrongPasswd))
                {
                    biosPasswordsView_OnRemovePasswordClicked(sender, level);
                }
            }
            }
            else if (passwd == "")
            {
                // An empty entry gets the same wrong-password retry without the BIOS being
                // queried.
                if (biosPasswordsView.ShowRetryMessage(BIOSPasswordsStrings.WrongPasswd, BIOSPasswordsStrings.WrongPasswd))
                {
                    biosPasswordsView_OnRemovePasswordClicked(sender, level);
                }
            }
            UpdatePasswordButtonState();
        }
        #endregion

        #region Public Method
        /// <summary>
        /// Copies both existence flags from the BIOS into the view. The user flag is read only when
        /// a supervisor password exists; otherwise it is forced to false, so an absent admin
        /// password with a present user password still shows no user password.
        /// </summary>
        public void UpdatePasswordButtonState()
        {

            biosPasswordsView.SupervisorPasswdExist = computer.BIOS.IsAdminPasswordExist;
            if (true == biosPasswordsView.SupervisorPasswdExist)
            {
                biosPasswordsView.UserPasswordExist = computer.BIOS.IsUserPasswordExist;
            }
            else
            {
                biosPasswordsView.UserPasswordExist = false;
            }

        }
        #endregion

        #region Private Method

        /// <summary>
        /// Check invalid strings and characters of NewPassword
        /// </summary>
        /// <param name="newPassword">NewPassword</param>
        /// <returns>Error Code</returns>
        private ErrorCode IsValidStrings(string newPassword)
        {
            // Length is checked first: an empty string and any string over 8 characters, such as
            // "123456789", give InvalidLength.
            if ((newPassword.Length < 1) || (newPassword.Length > 8))
            {
                return ErrorCode.InvalidLength;
            }

            // The allowed characters are digits, ASCII letters and the symbols - = [ ] . , ; / and
            // backslash.
            System.Text.RegularExpressions.Regex r = new System.Text.RegularExpressions.Regex(@"[0-9a-zA-Z\-=\[\].,;/\\]+");
            if (null != newPassword)
            {
                System.Text.RegularExpressions.Match m = r.Match(newPassword);
                // Match returns only the first run of allowed characters, so a shorter match means
                // some character is outside the set. For example, "ab#c" matches "ab", length 2
                // against 4, which gives InvalidCharacter.
                if (m.ToString().Length != newPassword.Length)
                {
                    return ErrorCode.InvalidCharacter;
                }
            }
            return ErrorCode.NoError;
        }
        #endregion
    }
}
