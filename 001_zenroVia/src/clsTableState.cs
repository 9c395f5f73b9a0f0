/*
 * Persists login and session settings as a row type with an auto-increment ID. The parameterless
 * constructor fills in empty strings, English and false flags, which gives a usable default row.
 * The full constructor copies its arguments as given and leaves ID at 0.
 */
using System;
using SQLite;

namespace zenroVia
{
    public class clsTableState : clsTable
    {
        /// <summary>
        /// Stays 0 until the row is inserted, when sqlite-net assigns the next value.
        /// </summary>
        [PrimaryKey, AutoIncrement]
        public int ID { get; set; }

        public String Username { get; set; }

        public String Password { get; set; }

        public String HostProvider { get; set; }

        public String Organization{ get; set; }
        public String Language { get; set; }

        public bool ShouldAutoLogin { get; set; }

        public bool IsInitialized { get; set; }

        public String SelectedFleet { get; set; }

        public clsTableState()
        {
            Username = String.Empty;
            Password = String.Empty;
            HostProvider = String.Empty;
            Organization = String.Empty;
            Language = "English";
            ShouldAutoLogin = false;
            IsInitialized = false;
            SelectedFleet = String.Empty;
        }

        public clsTableState(string username, string password, string hostProvider, string organization, 
            string language, bool shouldAutoLogin, bool isInitialized, string selectedFleet)
        {
            Username = username;
            Password = password;
            HostProvider = hostProvider;
            Organization = organization;
            Language = language;
            ShouldAutoLogin = shouldAutoLogin;
            IsInitialized = isInitialized;
            SelectedFleet = selectedFleet;
        }

        public override string ToString()
        {
            // The bracket closes after the language, so auto-login and selected fleet print
            // outside it, and IsInitialized is not printed at all.
            string status = String.Format("[Row: ID={0},username = {1},password={2}, provider={3}, organization = {4}, language = {5}], auto- login = {6}, selected Fleet = {7}",
                ID, Username, Password, HostProvider, Organization, Language, ShouldAutoLogin, SelectedFleet);

            return status;
        }
    };
}
