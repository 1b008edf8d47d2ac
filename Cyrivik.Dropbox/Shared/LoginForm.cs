/*
 * Sign-in window shown before the main window. Accept signs in against the API
 * (SessionLifetimeStuff.APICore), fills UserStuff from the returned UserInformation, keeps or
 * forgets the "Remember me" credentials and closes with OK; a refused sign-in leaves the window
 * open with the reason in LabelMessage. Close returns Cancel. Unless the caller asks to skip it
 * (logging off), Load first tries the remembered credentials and closes with OK without asking
 * when they still work. The remembered password is kept only as RSA ciphertext from
 * StringExtensions.EncryptStringUsingRegistryKey.
 */
using System;
using System.Windows.Forms;
using Cyrivik.APICore.EventArguments;
using Cyrivik.APICore.Objects;
using Cyrivik.Dropbox.BaseForms;
using Cyrivik.Dropbox.HelpingExtensions;
using Cyrivik.Dropbox.Properties;

namespace Cyrivik.Dropbox.Shared
{
    public partial class LoginForm : BaseRadCenterForm
    {
        private readonly bool skipAutoLogin;

        #region General Template Stuff
        /// <param name="skipAutoLogin">True shows the window even when credentials are remembered
        /// (used after logging off).</param>
        public LoginForm(bool skipAutoLogin)
        {
            this.InitializeComponent();
            this.skipAutoLogin = skipAutoLogin;
        }

        private void LoginForm_Load(object sender, EventArgs e)
        {
            this.TextBoxUserName.Text           = Settings.Default.RememberedUserName;
            this.CheckBoxRememberMe.Checked     = Settings.Default.RememberMe;

            // Setting DialogResult while the window is shown modally closes it right after Load,
            // so a working remembered sign-in never shows the window.
            if (!this.skipAutoLogin && this.AutoSignIn()) { return; }

            if (String.IsNullOrEmpty(this.TextBoxUserName.Text))    { this.ActiveControl = this.TextBoxUserName; }
            else                                                    { this.ActiveControl = this.TextBoxPassword; }
        }
        #endregion

        #region Button Events
        private void ButtonAccept_Click(object sender, EventArgs e)
        {
            if (this.SignIn(this.TextBoxUserName.Text, this.TextBoxPassword.Text, this.CheckBoxRememberMe.Checked)) { return; }

            // A refused sign-in keeps the window and the user name; the password is asked again.
            this.TextBoxPassword.Text = String.Empty;
            this.ActiveControl = this.TextBoxPassword;
        }
        #endregion

        #region Sign In
        /// <summary>Text of the message line: why the last sign-in was refused, or empty.</summary>
        internal string Message
        {
            get { return this.LabelMessage.Text; }
        }

        /// <summary>
        /// What Accept does, without reading the window's fields: signs in, remembers or forgets
        /// the credentials, and sets DialogResult to OK (which closes the window if it is shown).
        /// Returns false, with the reason in <see cref="Message"/>, when the sign-in is refused.
        /// </summary>
        internal bool SignIn(string userName, string password, bool rememberMe)
        {
            if (!this.AttemptSignIn(userName, password)) { return false; }

            this.SaveRememberedCredentials(rememberMe, userName.Trim(), password);
            this.CloseWithOK();
            return true;
        }

        /// <summary>
        /// What Load does unless skipAutoLogin: when "Remember me" was saved with a user name and
        /// password, signs in with them and sets DialogResult to OK. Returns false when nothing is
        /// remembered or the remembered pair is refused (the window then stays, with the reason).
        /// </summary>
        internal bool AutoSignIn()
        {
            if (!Settings.Default.RememberMe)                                   { return false; }
            if (String.IsNullOrEmpty(Settings.Default.RememberedUserName))      { return false; }
            if (String.IsNullOrEmpty(Settings.Default.RememberedPassword))      { return false; }

            // An empty result means the ciphertext could not be decrypted with this user's key.
            string password = Settings.Default.RememberedPassword.DecryptStringUsingRegistryKey();
            if (String.IsNullOrEmpty(password))
            {
                this.ShowMessage("The remembered password could not be read. Please sign in.");
                return false;
            }

            if (!this.AttemptSignIn(Settings.Default.RememberedUserName, password)) { return false; }

            this.CloseWithOK();
            return true;
        }

        private bool AttemptSignIn(string userName, string password)
        {
            if (String.IsNullOrEmpty(userName) || userName.Trim().Length == 0 || String.IsNullOrEmpty(password))
            {
                this.ShowMessage("Please enter your user name and password.");
                return false;
            }

            try
            {
                SessionLifetimeStuff.APICore = new global::Cyrivik.APICore.Cyrivik();
                OperationResult result = SessionLifetimeStuff.APICore.Login(userName.Trim(), password);

                if (result == null || !result.ExecutionSuccess || result.Data == null || result.Data.Length == 0 || !(result.Data[0] is UserInformation))
                {
                    this.ShowMessage(result != null && !String.IsNullOrEmpty(result.LastMessage) ? result.LastMessage : "The sign-in failed.");
                    return false;
                }

                UserInformation user = (UserInformation)result.Data[0];
                UserStuff.IsGuest           = user.IsGuest;
                UserStuff.HasPersonalSpace  = user.HasPersonalSpace;
                UserStuff.FirstName         = user.FirstName;
                UserStuff.LastName          = user.LastName;
                UserStuff.UserName          = String.IsNullOrEmpty(user.UserName) ? userName.Trim() : user.UserName;
                UserStuff.TimeZone          = user.TimeZone;
            }
            catch (Exception caughtException)
            {
                this.ShowMessage("The sign-in failed: " + caughtException.Message);
                return false;
            }

            this.ShowMessage(String.Empty);
            return true;
        }

        /// <summary>
        /// Keeps the user name and the encrypted password when rememberMe is set, and forgets both
        /// when it is not. A failed save only loses the remembering, never the sign-in.
        /// </summary>
        private void SaveRememberedCredentials(bool rememberMe, string userName, string password)
        {
            try
            {
                Settings.Default.RememberMe             = rememberMe;
                Settings.Default.RememberedUserName     = rememberMe ? userName : String.Empty;
                Settings.Default.RememberedPassword     = rememberMe ? password.EncryptStringUsingRegistryKey() : String.Empty;
                Settings.Default.Save();
            }
            catch (Exception caughtException)
            {
                Console.WriteLine("Error while saving the sign-in settings: " + caughtException.Message);
            }
        }

        private void CloseWithOK()
        {
            // Shown modally, the OK result alone closes the window; shown modelessly it needs
            // Close; never shown (driven from code), it only records the result.
            this.DialogResult = DialogResult.OK;
            if (!this.Modal && this.Visible) { this.Close(); }
        }

        private void ShowMessage(string message)
        {
            this.LabelMessage.Text = message;
        }
        #endregion
    }
}
