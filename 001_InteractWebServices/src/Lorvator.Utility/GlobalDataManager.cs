using System;

namespace Lorvator.Utility
{
    public delegate void SelectedDistrictUpdatedHandler();

    /// <summary>
    /// The signed-in user and the chosen district and state, shared by the whole program. Saved
    /// credentials and the district are kept in the connection settings file.
    /// </summary>
    public static class GlobalDataManager
    {
        public static bool AutoLogin;
        public static string OnlineUsername;
        public static string OnlinePassword;
        public static string DistrictName;
        public static Guid DistrictOnlineID;
        /// <summary>
        /// Username, Password and the state fields are never saved; only the online credentials and
        /// the district persist.
        /// </summary>
        public static string Username;
        public static string Password;
        public static string StateName;
        public static string StateAbbreviation;
        public static Guid StateID;

        public static event SelectedDistrictUpdatedHandler SelectedDistrictUpdated;

        /// <summary>
        /// Runs once, on first use of any member. If the settings file fails to load, this type
        /// stays unusable for the rest of the process.
        /// </summary>
        static GlobalDataManager()
        {
            ConnectSettings cs = ConnectSettings.FromDefaultFile();
            AutoLogin = cs.AutoLogin;
            OnlineUsername = cs.OnlineUsername;
            OnlinePassword = cs.OnlinePassword;
            DistrictName = cs.DistrictName;
            DistrictOnlineID = cs.DistrictOnlineID;
        }

        public static bool HasDistrictInfo
        {
            // Guid.Empty also results when the settings file stores no district.
            get { return DistrictOnlineID != Guid.Empty; }
        }

        public static void SetAutoLogin(bool autoLogin, string username, string password)
        {
            AutoLogin = autoLogin;
            OnlineUsername = username;
            OnlinePassword = password;
            // Reloads first so the file's other fields survive the full rewrite by Save.
            ConnectSettings cs = ConnectSettings.FromDefaultFile();
            cs.AutoLogin = autoLogin;
            cs.OnlineUsername = username;
            cs.OnlinePassword = password;
            cs.Save();
        }

        public static void UpdateDistrictInfo(string districtName, Guid districtOnlineID)
        {
            DistrictName = districtName;
            DistrictOnlineID = districtOnlineID;
            ConnectSettings cs = ConnectSettings.FromDefaultFile();
            cs.DistrictName = districtName;
            cs.DistrictOnlineID = districtOnlineID;
            cs.Save();
            // Raised only after the file is saved; null when nobody subscribed.
            if (SelectedDistrictUpdated != null)
            {
                SelectedDistrictUpdated();
            }
        }

        public static void UpdateSelectedState(string stateName, string stateAbbreviation, Guid stateID)
        {
            StateName = stateName;
            StateAbbreviation = stateAbbreviation;
            StateID = stateID;
        }
    }
}
