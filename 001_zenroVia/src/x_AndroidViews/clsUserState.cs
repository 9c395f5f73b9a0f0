using System;

namespace x_AndroidViews
{
    /// <summary>
    /// The signed-in user's state in memory; the twin of zenroVia.clsTableState (same values and
    /// constructor order), with Host in place of HostProvider.
    /// </summary>
    public class clsUserState
    {
        #region Properties
        public string Username { get; set; }
        public string Password { get; set; }
        public string Host { get; set; }
        public string Organization { get; set; }
        public string Language { get; set; }
        public bool ShouldAutoLogin { get; set; }
        public bool IsInitialized { get; set; }
        public string SelectedFleet { get; set; }
        #endregion

        #region Constructors
        /// <summary>
        /// Defaults for a first run: empty fields, English, no auto-login, not initialized.
        /// </summary>
        public clsUserState()
            : this(String.Empty, String.Empty, String.Empty, String.Empty, "English", false, false, String.Empty)
        {
        }

        public clsUserState(string username, string password, string host, string organization,
            string language, bool shouldAutoLogin, bool isInitialized, string selectedFleet)
        {
            Username = username;
            Password = password;
            Host = host;
            Organization = organization;
            Language = language;
            ShouldAutoLogin = shouldAutoLogin;
            IsInitialized = isInitialized;
            SelectedFleet = selectedFleet;
        }
        #endregion

        /// <summary>
        /// True when the state can sign in again by itself: a login has completed on this device
        /// (IsInitialized) and its user name is saved. The password comes from secure storage.
        /// </summary>
        public bool ValidateState()
        {
            return IsInitialized && !string.IsNullOrEmpty(Username);
        }
    }
}
