/*
 * Static helpers for the client's online features: proxy configuration kept in application
 * settings, sign-in with optional auto-login and district selection, endpoint lookups, and writing
 * a local class file from online participant data. The static constructor upgrades settings once
 * and installs the configured proxy before any member runs. SetupWebProxy is reused by the proxy
 * setters and by each WebClient created here. Sign-in state lives in APOWSManager and
 * GlobalDataManager: AuthenticateUser fills it, DisconnectOnlineUser clears it, and
 * IsUserInOneOrMoreOfRole and GetAPIRequestURL read it. CreateInvokeControl fixes the thread that
 * the authentication notification is marshalled to.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Net;
using System.IO;
using System.Diagnostics;
using System.Xml;
using System.Drawing;
using System.Reflection;
using System.Text;

using Lorvator.Utility;
using Lorvator.Utility.LorvatorExtensions;
using RestSharp;
using RestSharp.Authenticators;

using Interact.WebServices.REST.LorvatorWebAPI;
using Interact.WebServices.Authentication_V2;
using System.Linq;
using std = Lorvator.Languages;

namespace Interact.WebServices
{
    public class Helpers
    {
        /// <summary>
        /// Counts how often the district picker has been opened after a sign-in. Once the count is
        /// above zero, a failed result with mappings no longer reopens the picker; only a
        /// MappingSelection result does. The count only goes up in this class.
        /// </summary>
        public static int forceDistrictSelection = 0;
        /// <summary>
        /// Runs once, before the first use of Helpers. CallUpgrade triggers a copy of settings from
        /// a previous install. The flag is cleared and saved even if Upgrade throws, so a failing
        /// upgrade is attempted only once.
        /// </summary>
        static Helpers()
        {
            //this is needed when you need to copy old config to new location
            if (Properties.Settings.Default.CallUpgrade == true)
            {
                try
                {
                    Properties.Settings.Default.Upgrade();
                }
                catch (Exception ex)
                {
                    Trace.WriteLine(ex.ToString());
                }
                Properties.Settings.Default.CallUpgrade = false;
                Properties.Settings.Default.Save();
            }

            //Setup Proxy
            WebProxy proxy = Helpers.SetupWebProxy();
            if (proxy != null)
            {
                WebRequest.DefaultWebProxy = proxy;
            }
        }
        /// <summary>
        /// Creating the control and reading Handle makes its window handle exist on the calling
        /// thread. InvokeRequired and Invoke in AuthenticateUser need that handle to marshal back
        /// to this thread.
        /// </summary>
        public static void CreateInvokeControl()
        {
            invokeControl = new Control();
            var handle = invokeControl.Handle;
        }

        private static Control _invokeControl;
        public static Control invokeControl
        {
            get
            {
                return _invokeControl;
            }
            set
            {
                _invokeControl = value;
            }
        }

        private static Control _onlineContentTab;
        
        public static Control onlineContentTab
        {
            get { return _onlineContentTab; }
            set { _onlineContentTab = value; }
        }

        /// <summary>
        /// The test environment switches the upload target to a different host. The file name is
        /// placed in the path as given.
        /// </summary>
        public static Uri GetActivityManagerFTPUploadURI(string uploadFilename)
        {
            Uri uri = new Uri(String.Format("FTP://uploads.example/ActivityManagerUpload/{0}", uploadFilename));
            if (Lorvator.Utility.Helpers.UseTestEnvironment())
            {
                uri = new Uri(String.Format("FTP://192.168.0.211/{0}", uploadFilename));
            }
            return uri;
        }
        public static string GetActivityDistributionFTPUploadURI(string uploadFilename)
        {
            string uri = String.Format("FTP://uploads.example/ActivityDistribution/{0}", uploadFilename);
            if (Lorvator.Utility.Helpers.UseTestEnvironment())
            {
                uri = String.Format("FTP://192.168.0.211/{0}", uploadFilename);
            }
            return uri;
        }
        
        /// <summary>
        /// Like the activity distribution helper, this returns a string rather than a Uri, so no
        /// URI parsing happens here.
        /// </summary>
        public static string GetBulkXMLFTPUploadURI(string uploadFilename)
        {
            string uri = String.Format("FTP://uploads.example/BulkImport/{0}", uploadFilename);
            if (Lorvator.Utility.Helpers.UseTestEnvironment())
            {
                uri = String.Format("FTP://testserver.example/BulkImport/{0}", uploadFilename);
            }
            return uri;
        }

        /// <summary>
        /// The signed-in flag and user info are cleared before the disconnect notification is
        /// raised, so anything reading APOWSManager during it sees a signed-out state. The web API
        /// manager is disconnected last.
        /// </summary>
        public static void DisconnectOnlineUser()
        {
            APOWSManager.IsAuthenticated = false;
            APOWSManager.OnlineUserInformation = null;

            APOWSManager.OnOnlineDisconnect();
            LorvatorWebAPIWSManager.LorvatorWebAPIWSMgr.DisconnectOnlineUser();


        }

        /// <summary>
        /// Thin wrapper over persisted application settings. SetupWebProxy acts on ProxySettings 3
        /// (custom proxy) and 2 (system default); any other value yields no proxy object.
        /// </summary>
        public class Proxy
        {
            public static void SetProxySetting(int setting)
            {
                Properties.Settings.Default.ProxySettings = setting;
                Properties.Settings.Default.Save();
                UpdateDefaultWebProxy();
            }
            /// <summary>
            /// All fields are saved before the proxy is rebuilt. The port is stored as an int, so
            /// "3128" is kept as 3128, while a non-numeric entry such as "abc" becomes 8080.
            /// </summary>
            public static void SetCustomProxySettings(string URI, string port, int CredentialType, string Username, string Password, string Domain)
            {
                Properties.Settings.Default.CustomProxyCredentials = CredentialType;
                Properties.Settings.Default.CustomProxyURI = URI;
                Properties.Settings.Default.CustomProxyUsername = Username;
                Properties.Settings.Default.CustomProxyPassword = Password;
                Properties.Settings.Default.CustomProxyDomain = Domain;
                int intPort = 0;
                if (!int.TryParse(port, out intPort))
                {
                    intPort = 8080;
                }
                Properties.Settings.Default.CustomProxyPort = intPort;
                Properties.Settings.Default.Save();
                UpdateDefaultWebProxy();
            }

            /// <summary>
            /// Called after every proxy settings change. Falls back to the system default proxy
            /// when SetupWebProxy returns null, for example for a setting other than 2 or 3, or for
            /// an incomplete custom proxy.
            /// </summary>
            private static void UpdateDefaultWebProxy()
            {
                WebProxy proxy = Helpers.SetupWebProxy();
                if (proxy != null)
                {
                    WebRequest.DefaultWebProxy = proxy;
                }
                else
                {
                    WebRequest.DefaultWebProxy = WebProxy.GetDefaultProxy();
                }
            }

            public static int GetProxySetting()
            {
                return Properties.Settings.Default.ProxySettings;
            }
            public static string GetCustomProxyURI()
            {
                return Properties.Settings.Default.CustomProxyURI;
            }
            /// <summary>
            /// Converts the stored int, so the result is always a number string and never empty.
            /// </summary>
            public static string GetCustomProxyPort()
            {
                return Properties.Settings.Default.CustomProxyPort.ToString();
            }
            public static string GetCustomProxyPassword()
            {
                return Properties.Settings.Default.CustomProxyPassword;
            }
            public static string GetCustomProxyUsername()
            {
                return Properties.Settings.Default.CustomProxyUsername;
            }
            public static string GetCustomProxyDomain()
            {
                return Properties.Settings.Default.CustomProxyDomain;
            }
            public static int GetCustomProxyCredentialSetting()
            {
                return Properties.Settings.Default.CustomProxyCredentials;
            }
        }
        public static void SetWriteAccessToDistributionGroup()
        {
        }
        /// <summary>
        /// Convenience overload with no owner form and no registration URL.
        /// </summary>
        public static void ShowAuthenticationDialog(Nullable<Point> location)
        {
            ShowAuthenticationDialog(null, location);
        }

        

        /// <summary>
        /// With auto-login on and nobody signed in, the stored credentials are tried first. A null
        /// result shows only a message, an unauthenticated result falls back to the manual dialog,
        /// and a successful one shows nothing. With auto-login off or a user already signed in, the
        /// dialog is always shown.
        /// </summary>
        public static void ShowAuthenticationDialog(System.Windows.Forms.Form owner, Nullable<Point> location, string registrationURL = null)
        {
            if (Lorvator.Utility.GlobalDataManager.AutoLogin == true && APOWSManager.IsAuthenticated == false)
            {
                // Set before the attempt, whatever its outcome.
                APOWSManager.IsNetworkEstablished = true;
                //Attempt to auto login to Lorvator Online
                Interact.WebServices.APOWS.AuthenticateInfo authInfo = AuthenticateUser(GlobalDataManager.OnlineUsername, GlobalDataManager.OnlinePassword, GlobalDataManager.DistrictOnlineID);
                if (authInfo == null)
                {
                    MessageBox.Show("Could not connect to Lorvator Online. Check your network connections.", "Lorvator Connect", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                else if (!authInfo.Authenticated)
                {
                    ShowAuthenticationDialogWithoutAutlogin(owner, location, registrationURL);
                }
            }
            else
            {
                ShowAuthenticationDialogWithoutAutlogin(owner, location, registrationURL);
            }
                
        }

        /// <summary>
        /// Shows the dialog modal and topmost, and disposes it when it closes. A supplied location
        /// takes effect only because StartPosition is switched to Manual along with it.
        /// </summary>
        public static void ShowAuthenticationDialogWithoutAutlogin(System.Windows.Forms.Form owner, Nullable<Point> location, string registrationURL = null)
        {
            using (frmAuthenticationV2 form = new frmAuthenticationV2(false, registrationURL))
            {
                if (location.HasValue)
                {
                    form.Location = location.Value;
                    form.StartPosition = FormStartPosition.Manual;
                }
                if (owner != null)
                {
                    form.Owner = owner;
                }
                form.TopMost = true;
                // The Shown handler activates the dialog, so it gets focus as well as staying on
                // top.
                form.Shown += new EventHandler(form_Shown);
                form.ShowDialog();
            }
        }
        static void form_Shown(object sender, EventArgs e)
        {
            var form = sender as System.Windows.Forms.Form;
            form.Activate();
        }
        /// <summary>
        /// Calls the V3 authenticate service and returns its result, possibly from a second call
        /// after district selection. On success it stores the credentials and district, syncs the
        /// state in ConnectSettings and raises the authentication notification.
        /// </summary>
        public static Interact.WebServices.APOWS.AuthenticateInfo AuthenticateUser(string username, string password, Nullable<Guid> districtID)
        {
            Interact.WebServices.APOWS.AuthenticateInfo authInfo = null;
            // The nullable is passed through unchanged, so a missing ID reaches the service as
            // null.
            Nullable<Guid> districtOnlineID = districtID.HasValue ? districtID : null;
            authInfo = APOWSManager.MainWS.ws_AuthenticateUserV3(username, password, districtOnlineID);

            if (authInfo != null)
            {
                // The picker opens when the service asks for a mapping selection, or when sign-in
                // failed, mappings exist and the picker has not been opened before. Example: a
                // first failed call with two mappings and a counter of 0 shows the picker and the
                // counter becomes 1. A later failed call with mappings skips the picker.
                if (authInfo.MappingSelection || (!authInfo.Authenticated && authInfo.Mappings != null && authInfo.Mappings.Length > 0 && forceDistrictSelection == 0))
                {
                    forceDistrictSelection++;
                    using (frmSelectDistrictV2 frmDis = new frmSelectDistrictV2())
                    {
                        frmDis.Districts = authInfo.Mappings;
                        if (frmDis.ShowDialog() == DialogResult.OK)
                        {

                            // Retries with the district ID that GlobalDataManager holds once the
                            // picker closes with OK. If the picker is cancelled, the first result
                            // is kept.
                            authInfo = APOWSManager.MainWS.ws_AuthenticateUserV3(username, password, Lorvator.Utility.GlobalDataManager.DistrictOnlineID);


                        }
                    }
                }
                if (authInfo.Authenticated)
                {
                    APOWSManager.OnlineUserInformation = authInfo;
                    APOWSManager.IsAuthenticated = true;
                    Lorvator.Utility.GlobalDataManager.Username = username;
                    Lorvator.Utility.GlobalDataManager.Password = password;
                    APOWSManager.OnlineUsername = username;
                    APOWSManager.OnlinePassword = password;

                    // District name and ID come from the account. APOWSManager then copies the
                    // district ID back from GlobalDataManager, so both hold the same value.
                    GlobalDataManager.UpdateDistrictInfo(authInfo.AccountInformation.DistrictName, authInfo.AccountInformation.DistrictID.Value);
                    APOWSManager.DistrictID = GlobalDataManager.DistrictOnlineID;
                    int? legacyID = null;
                    bool isLegacy = false;
                    // Maps the account's online ID to a legacy ID. State groups are looked up only
                    // when a legacy ID comes back.
                    DrabevikWSManager.DrabeVikWSMgr.GetIDFromLegacyID(authInfo.AccountInformation.OnlineID.ToString(), out legacyID, out isLegacy);
                    if (legacyID.HasValue)
                    {
                        List<Group> accountGroups = LorvatorWebAPIWSManager.LorvatorWebAPIWSMgr.GetAccountGroups( legacyID.Value, GroupTypes.State );
                        if ( accountGroups != null && accountGroups.Count > 0 )
                        {
                            ConnectSettings cs = ConnectSettings.FromDefaultFile();
                            // Only the first State group counts. The settings file is rewritten
                            // only when that group's name is non-empty and differs from the saved
                            // state. The Common Core preference is recomputed for the new state
                            // before saving.
                            if ( cs.State != accountGroups[ 0 ].name && !String.IsNullOrEmpty( accountGroups[ 0 ].name ) )
                            {
                                cs.State = accountGroups[ 0 ].name;
                                cs.PreferCommonCoreStandards = Lorvator.Utility.Helpers.StateAllowsCommonCore( cs.State );
                                cs.Save();
                            }
                        }
                    }


                    // When called off invokeControl's thread, the notification is marshalled
                    // there, and Invoke blocks until it finishes. If CreateInvokeControl was never
                    // called, it runs on the calling thread.
                    if (invokeControl != null && invokeControl.InvokeRequired)
                    {
                        invokeControl.Invoke(new MethodInvoker(() =>
                        {
                            APOWSManager.OnOnlineAuthentication();
                        }));
                    }
                    else
                    {
                        APOWSManager.OnOnlineAuthentication();
                    }
                }
            }
            return authInfo;
        }
        /// <summary>
        /// Builds the class XML as a string and overwrites QPLFile with it. Any failure, including
        /// a write error, goes to ExceptionHandler instead of the caller.
        /// </summary>
        public static void CreateLocalQPLFromOnlineClass(string QPLFile,
            Interact.WebServices.APOWS.Participant[] participants, Guid classID, Guid teacherID, Nullable<int> onlineID)
        {
            try
            {
                StringBuilder sbQPL = new StringBuilder();
                sbQPL.AppendFormat("<ClassDataSet OnlineSync=\"True\" LastOnlineSync=\"{0}\" OnlineClassID=\"{1}\" OnlineTeacherID=\"{2}\"", DateTime.Now.ToShortDateUSEnglishString(), classID.ToString(), teacherID.ToString());
                // A zero ID is treated like null, and the OnlineClassIDNumber attribute is left
                // out.
                if (onlineID.HasValue && onlineID.Value != 0)
                {
                    sbQPL.AppendFormat(" OnlineClassIDNumber=\"{0}\"", onlineID.Value.ToString());
                }
                sbQPL.Append(">");

                // A null array yields a ClassDataSet element with its attributes but no
                // Participant elements.
                if (participants != null)
                {
                    // RemoteID is the 1-based position in the array, not a service value: three
                    // participants get 1, 2 and 3.
                    int i = 1;
                    foreach (var p in participants)
                    {
                        sbQPL.Append("<Participant>");
                        sbQPL.AppendFormat("<RemoteID>{0}</RemoteID>", i.ToString());
                        sbQPL.AppendFormat("<ParticipantID>{0}</ParticipantID>", p.ParticipantID);
                        // First and last names are escaped for XML characters such as & and <.
                        sbQPL.AppendFormat("<FirstName>{0}</FirstName>", System.Security.SecurityElement.Escape(p.FirstName));
                        sbQPL.AppendFormat("<LastName>{0}</LastName>", System.Security.SecurityElement.Escape(p.LastName));
                        sbQPL.AppendFormat("<OnlineID>{0}</OnlineID>", p.SystemID);
                        sbQPL.Append("</Participant>");
                        i++;
                    }
                }
                sbQPL.Append("</ClassDataSet>");

                StreamWriter sw = new StreamWriter(QPLFile, false);
                sw.WriteLine(sbQPL.ToString());
                sw.Close();
            }
            catch (Exception ex)
            {
                ExceptionHandler.HandleException(ex);
            }
        }

        public static void ReloadSettings()
        {
            Interact.WebServices.Properties.Settings.Default.Reload();
        }
        /// <summary>
        /// Builds a proxy from the saved settings without installing it: setting 3 gives a custom
        /// proxy, 2 the system default, and any other value null. Each call also turns off Expect:
        /// 100-continue for all service points.
        /// </summary>
        public static WebProxy SetupWebProxy()
        {
            //Process the proxy setup
            WebProxy proxy = null;
            ServicePointManager.Expect100Continue = false;
            //1. First we check to see if we need to use a custom proxy
            if (Helpers.Proxy.GetProxySetting() == 3)
            {
                //setup custom proxy
                if (String.IsNullOrEmpty(Helpers.Proxy.GetCustomProxyURI()) || String.IsNullOrEmpty(Helpers.Proxy.GetCustomProxyPort()))
                {
                    // Incomplete custom settings show an error box on each call and return null.
                    MessageBox.Show("Custom proxy URI or port are missing. Please go to preferences and reconfigure your proxy settings", "Proxy configuration error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return null;
                }

                //Create proxy based on port being available
                if (!String.IsNullOrEmpty(Helpers.Proxy.GetCustomProxyPort()))
                {
                    proxy = new WebProxy(Helpers.Proxy.GetCustomProxyURI(), Int32.Parse(Helpers.Proxy.GetCustomProxyPort()));
                }
                else
                {
                    proxy = new WebProxy(Helpers.Proxy.GetCustomProxyURI());
                }

                //Next we check to see if we need to use username/password/domain for the proxy
                if (Helpers.Proxy.GetCustomProxyCredentialSetting() == 2)
                {
                    NetworkCredential credential = new NetworkCredential();
                    credential.UserName = Helpers.Proxy.GetCustomProxyUsername();
                    credential.Password = Helpers.Proxy.GetCustomProxyPassword();
                    if (!String.IsNullOrEmpty(Helpers.Proxy.GetCustomProxyDomain()))
                    {
                        credential.Domain = Helpers.Proxy.GetCustomProxyDomain();
                    }
                    proxy.Credentials = credential;
                }
                else
                {
                    proxy.Credentials = CredentialCache.DefaultNetworkCredentials;
                }
            }
            else if (Helpers.Proxy.GetProxySetting() == 2)
            {
                //setup default proxy
                proxy = (WebProxy)WebProxy.GetDefaultProxy();
            }
            return proxy;
        }


        /// <summary>
        /// Reads OnlineUserInformation before anything else, so a user must be signed in. A null or
        /// empty list returns false; otherwise it returns true as soon as one type equals the
        /// account type.
        /// </summary>
        public static bool IsUserInOneOrMoreOfRole(params Interact.WebServices.APOWS.OnlineAccountType[] types)
        {
            var role = APOWSManager.OnlineUserInformation.AccountInformation.Type;
            if (types != null)
            {
                foreach (var t in types)
                {
                    if (t == role)
                    {
                        return true;
                    }
                }
            }
            return false;
        }
        /// <summary>
        /// Downloads an XML index from ClientRequestAPIURL and reads the element named by request
        /// under its first node. It appends the platform, URL-escaped username and password, and
        /// district ID as query parameters. When the download fails or the element is absent, it
        /// shows a message and returns an empty string.
        /// </summary>
        public static string GetAPIRequestURL(string request)
        {
            //Read Config file to get urls
            ConnectSettings cs = ConnectSettings.FromDefaultFile();
            if (String.IsNullOrEmpty(cs.ClientRequestAPIURL))
            {
                throw new System.Exception("Missing ClientRequestAPIURL site URL setting from config file");
            }

            string clientRequestAPI = cs.ClientRequestAPIURL;

            // Adds a missing trailing slash, so a configured path ending in "/api" is requested as
            // "/api/".
            if (!clientRequestAPI.EndsWith("/"))
            {
                clientRequestAPI = String.Format("{0}/", clientRequestAPI);
            }

            WebClient webClient = new WebClient();
            webClient.Proxy = SetupWebProxy();
            string res = String.Empty;
            try
            {
                res = webClient.DownloadString(clientRequestAPI);
            }
            catch (Exception ex)
            {
                // The error is only traced. The empty result then triggers the message below.
                Trace.WriteLine(ex.ToString());
            }
            if (String.IsNullOrEmpty(res))
            {

                MessageBox.Show("Could not download ClientRequestAPIURL.");
                return String.Empty;
            }

            //Load response to Xml
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(res);
            // Searches only the children of the document's first node. An empty document or a
            // missing element gives null.
            var upEl = doc.HasChildNodes ? doc.FirstChild[request] : null;
                        if (upEl == null)
            {
                MessageBox.Show(String.Format("{0} element not found.", request));
                return String.Empty;
            }

            var result = String.Format("{0}?Platform=WIN&UN={1}&PW={2}&DID={3}", upEl.InnerText, Uri.EscapeDataString(APOWSManager.OnlineUsername), Uri.EscapeDataString(APOWSManager.OnlinePassword), APOWSManager.DistrictID.ToString());
            return result;
        }


        /// <summary>
        /// Uses a default address when no URL is given. Opening the stream successfully returns
        /// true without reading any content, and any failure, such as a bad URL or a proxy error,
        /// returns false.
        /// </summary>
        public static bool CheckForInternetConnection(string url = null)
        {
            try
            {
                if (String.IsNullOrEmpty(url))
                {
                    url = "http://www.vendor.example";
                }
                using (var client = new WebClient())
                {
                    client.Proxy = Helpers.SetupWebProxy();
                    using (var stream = client.OpenRead(url))
                    {
                        return true;
                    }
                }
            }
            catch
            {
                return false;
            }
        }
    }
}
