/*
 * Wraps a SOAP web service client so that the rest of the program can make remote calls that do
 * not throw. Each wrapper catches every exception and returns a default such as null, false, zero,
 * Guid.Empty or UNKNOWN. One shared instance, created by the static constructor, owns the proxy,
 * and a Windows Forms timer counts ten-second ticks. Every wrapper except ws_GetDistrictClassesV2
 * first calls the parameterless InitializeWebService, which rebuilds the proxy once enough ticks
 * have passed or the network is marked down, pings the service and signs in again with the stored
 * online credentials. Static flags and events report network and sign-in state to other code, and
 * HandleWebServiceException clears the signed-in flag and forces a rebuild after any failure.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Net;
using System.Windows.Forms;
using System.Xml;
using Interact.WebServices.APOWS;
using Lorvator.Utility;

namespace Interact.WebServices
{
    /// <summary>
    /// Instances are not independent: each constructor call replaces the static MainWS and starts
    /// another timer, and both InitializeWebService overloads assign the web proxy through MainWS
    /// rather than through the instance they run on.
    /// </summary>
    public class APOWSManager
    {
        /// <summary>
        /// The live proxy, replaced and disposed on every rebuild, so a reference obtained through
        /// WS or GetWS belongs to a disposed object after the next rebuild.
        /// </summary>
        private ActionPointOnlineWebService onlineWS;
        /// <summary>
        /// Credentials placed in the SOAP auth header; they are stored so that a rebuild can
        /// recreate the header without the caller supplying them again.
        /// </summary>
        private string wsUsername;
        private string wsPassword;
        /// <summary>
        /// Updated only by the wrappers from ws_GetAllDistrictsForLicensing through
        /// ws_UpdateUsersPassword; the remaining wrappers leave it as it was.
        /// </summary>
        private DateTime lastCall;
        /// <summary>
        /// Two minutes in milliseconds (120000 / 1000 = 120 s); only the two-argument
        /// InitializeWebService applies it, because the parameterless rebuild does not set Timeout.
        /// </summary>
        int defaultTimeout = 120000;
        /// <summary>
        /// Ticks since the last rebuild; timer_Tick increments it and the parameterless
        /// InitializeWebService resets it to 0. With a 10000 ms interval and secCountMax at 10, a
        /// rebuild falls due after about 10 × 10 s = 100 s.
        /// </summary>
        int secCount;
        /// <summary>
        /// HandleWebServiceException sets secCount to this value plus one, which guarantees the
        /// next InitializeWebService call meets the rebuild test.
        /// </summary>
        int secCountMax = 10;
        System.Windows.Forms.Timer timer;
        /// <summary>
        /// Guards secCount and the whole rebuild, ping and sign-in sequence; InitializeWebService
        /// holds it across its network calls, so concurrent callers wait for each other's pings and
        /// sign-ins.
        /// </summary>
        private object lockObject;
        public static MediaManagerWSManager MediaWSManager;
        public static ActivityManagerWSManager ActivityWSManager;
        /// <summary>
        /// Shared instance for the rest of the program; every constructor call sets it, and both
        /// InitializeWebService overloads read it when assigning the web proxy.
        /// </summary>
        public static APOWSManager MainWS;
        public static AuthenticateInfo OnlineUserInformation;

        /// <summary>
        /// The parameterless InitializeWebService uses these to sign in again after each successful
        /// ping; it skips sign-in when either one is null or empty.
        /// </summary>
        public static string OnlineUsername;
        public static string OnlinePassword;
        /// <summary>
        /// HandleWebServiceException clears it, and OnClientLostNetwork raises OnlineDisconnect
        /// only while it is true.
        /// </summary>
        public static bool IsAuthenticated;

        /// <summary>
        /// Static district field; several wrappers take a parameter with the same name, and inside
        /// those methods the parameter hides this field.
        /// </summary>
        public static Guid DistrictID;
        public static bool WriteAccessToDistributionGroup;

        /// <summary>
        /// Every ping in InitializeWebService sets it; each wrapper except ws_PingWS checks it
        /// before calling the service and returns its default when it is false.
        /// </summary>
        public static bool IsNetworkEstablished;

        public static bool HasInitializedWS;

        /// <summary>
        /// HandleWebServiceException sets it to true; nothing in this class sets it back to false.
        /// </summary>
        public static bool HasExceptionFromOnline;
        /// <summary>
        /// True from OnOnlineAuthentication until the next OnPremiumModeStatusUpdated or
        /// OnOnlineDisconnect.
        /// </summary>
        public static bool IsValidatingPremiumStatus;

        /// <summary>
        /// Returns the current proxy object, which is swapped on each rebuild.
        /// </summary>
        public ActionPointOnlineWebService WS
        {
            get 
            {
                return onlineWS; 
            }
        }

        public static event OnlineAuthentication OnlineAuthentication;
        /// <summary>
        /// Marks premium validation as in progress before notifying subscribers, so handlers
        /// already see the flag set.
        /// </summary>
        public static void OnOnlineAuthentication()
        {
            IsValidatingPremiumStatus = true;
            if (OnlineAuthentication != null)
            {
                OnlineAuthentication();
            }
        }

        public static event PremiumModeValidationUpdated PremiumModeStatusUpdated;
        /// <summary>
        /// Clears the validation flag before notifying subscribers, which closes the window that
        /// OnOnlineAuthentication opened.
        /// </summary>
        public static void OnPremiumModeStatusUpdated()
        {
            IsValidatingPremiumStatus = false;
            if (PremiumModeStatusUpdated != null)
            {
                PremiumModeStatusUpdated();
            }
        }

        //when 'user forcibly disconnects' caused by some exception
        //authentication entire process failed or something else...
        public static event OnlineAuthentication OnlineDisconnect;
        /// <summary>
        /// Clears the validation flag as well, so a disconnect closes the window opened by
        /// OnOnlineAuthentication in the same way a status update does.
        /// </summary>
        public static void OnOnlineDisconnect()
        {
            IsValidatingPremiumStatus = false;
            if (OnlineDisconnect != null)
            {
                OnlineDisconnect();
            }
        }

        /// <summary>
        /// The first event fires when a ping succeeds and the second when one fails. Both are
        /// raised from inside InitializeWebService on the calling thread; in the parameterless
        /// overload this happens while lockObject is held.
        /// </summary>
        public static event ClientIsNetworkEstablished ClientIsNetworkEstblished;
        public static event ClientIsNetworkEstablished ClientLostNetwork;
        public static void OnClientIsNetworkEstablished()
        {
            if (ClientIsNetworkEstblished != null)
            {
                ClientIsNetworkEstblished();
            }
        }
        /// <summary>
        /// A signed-in session gets OnlineDisconnect first and ClientLostNetwork second; this
        /// method does not change IsAuthenticated.
        /// </summary>
        public static void OnClientLostNetwork()
        {
            if(IsAuthenticated)
            {
                OnOnlineDisconnect();
            }
            if (ClientLostNetwork != null)
            {
                ClientLostNetwork();
            }
        }

        /// <summary>
        /// Starts a Windows Forms timer that ticks every 10 s. Such a timer raises Tick through the
        /// creating thread's message loop, so secCount only advances while that thread pumps
        /// messages.
        /// </summary>
        public APOWSManager()
        {
            lockObject = new object();
            timer = new System.Windows.Forms.Timer();
            timer.Tick += timer_Tick;
            timer.Interval = 10000;
            timer.Enabled = true;
            timer.Start();
            // Publishes this instance before InitializeWebService runs, because that method sets
            // the proxy through MainWS.WS.
            MainWS = this;
        }
        /// <summary>
        /// Counts ticks under the lock so that the increment cannot interleave with the reset in
        /// InitializeWebService.
        /// </summary>
        void timer_Tick(object sender, EventArgs e)
        {
            lock (lockObject)
            {
                secCount++;
            }
        }
        /// <summary>
        /// Runs once, before the first use of any member of the class. An exception from
        /// InitializeWebService here, such as a missing URL, reaches that first caller as a
        /// TypeInitializationException.
        /// </summary>
        static APOWSManager()
        {
            MainWS = new APOWSManager();
            // Runs before any code outside the class can attach handlers to the static events,
            // because attaching one triggers this constructor first; the network events raised
            // during this call therefore reach no subscribers.
            MainWS.InitializeWebService("MSClient", "MSPassword");

            // These resets run after the first probe, so IsNetworkEstablished starts out false
            // whatever the ping found. Because of its !IsNetworkEstablished test, the first
            // parameterless InitializeWebService call then rebuilds the proxy.
            IsAuthenticated = false;
            DistrictID = Guid.Empty;
            IsNetworkEstablished = false;
            HasInitializedWS = false;
        }

        /// <summary>
        /// Builds the proxy only when none exists yet; later calls only replace the stored
        /// credentials, and those reach the auth header at the next rebuild. When the settings give
        /// no URL it throws after onlineWS has already been assigned, leaving a proxy without a URL
        /// whose pings then fail.
        /// </summary>
        public void InitializeWebService(string WSUsername, string WSPassword)
        {
            wsUsername = WSUsername;
            wsPassword = WSPassword;

            if (onlineWS == null)
            {
                onlineWS = new ActionPointOnlineWebService();
                                
                #region The Warehouse Service connection

                // The service URL comes from the program's settings file each time a proxy is
                // built, so a URL change there takes effect at the next rebuild.
                ConnectSettings settings = ConnectSettings.FromDefaultFile();
                if (string.IsNullOrEmpty(settings.ApoWSURL))
                {
                    throw new Exception("Unable to locate APOWS value from config file");
                }
                onlineWS.Url = settings.ApoWSURL;

                // Set the Username and Password Token.
                onlineWS.AuthHeaderValue = new AuthHeader();
                onlineWS.AuthHeaderValue.Username = WSUsername;
                onlineWS.AuthHeaderValue.Password = WSPassword;

                // Required for cookies to be set and sent with webservice calls.
                onlineWS.CookieContainer = new System.Net.CookieContainer();
                // Only this first build sets the two-minute timeout.
                onlineWS.Timeout = defaultTimeout;

                // Goes through MainWS, which the constructor has already pointed at this instance.
                MainWS.WS.Proxy = Helpers.SetupWebProxy();

                // The first ping decides the initial network flag and which network event fires.
                if (IsMainWSAvailable())
                {
                    IsNetworkEstablished = true;
                    OnClientIsNetworkEstablished();
                }
                else
                {
                    IsNetworkEstablished = false;
                    OnClientLostNetwork();
                }

                #endregion
            }
        }

        /// <summary>
        /// Under the lock, rebuilds the proxy when secCount has reached secCountMax or the network
        /// is marked down. It then pings again and, if the ping succeeds and both stored
        /// credentials are set, signs in with them. It returns that sign-in result, or null when no
        /// sign-in was made. Example: after 10 ticks secCount is 10, and 10 &gt;= 10, so the proxy
        /// is replaced and secCount goes back to 0.
        /// </summary>
        public AuthenticateInfo InitializeWebService()
        {
            AuthenticateInfo ainfo = null;
            lock (lockObject)
            {
                if (secCount >= secCountMax || !IsNetworkEstablished)
                {
                    // The counter is reset before the work, so a rebuild that throws waits a full
                    // count before the next timed rebuild, unless the network is still marked
                    // down.
                    secCount = 0;
                    if (onlineWS != null)
                    {
                        // Releases the old proxy; any code still holding it from WS or GetWS now
                        // has a disposed object.
                        onlineWS.Dispose();
                    }

                    onlineWS = new ActionPointOnlineWebService();
                    onlineWS.CookieContainer = new System.Net.CookieContainer();

                    // The header is rebuilt from the stored credentials, which the two-argument
                    // overload may have changed since the last build.
                    onlineWS.AuthHeaderValue = new AuthHeader();
                    onlineWS.AuthHeaderValue.Username = wsUsername;
                    onlineWS.AuthHeaderValue.Password = wsPassword;

                    #region The Warehouse Service connection

                    ConnectSettings settings = ConnectSettings.FromDefaultFile();
                    if (string.IsNullOrEmpty(settings.ApoWSURL))
                    {
                        throw new Exception("Unable to locate APOWS value from config file");
                    }
                    
                    onlineWS.Url = settings.ApoWSURL;

                    // The rebuilt proxy gets the same web proxy setup as the first build.
                    MainWS.WS.Proxy = Helpers.SetupWebProxy();

                    // This ping decides the network flag and the event for the rebuild.
                    if (IsMainWSAvailable())
                    {
                        IsNetworkEstablished = true;
                        OnClientIsNetworkEstablished();
                    }
                    else
                    {
                        IsNetworkEstablished = false;
                        OnClientLostNetwork();
                    }

                    #endregion
                }

                // This second ping runs on every call, whether or not a rebuild happened, so a
                // call that rebuilds pings twice.
                if (IsMainWSAvailable())
                {
                    if (!string.IsNullOrEmpty(OnlineUsername) && !string.IsNullOrEmpty(OnlinePassword))
                    {
                        // Sign-in uses the stored static credentials and
                        // GlobalDataManager.DistrictOnlineID, not any values from the wrapper's
                        // own caller.
                        ainfo = onlineWS.AuthenticateUserV3(OnlineUsername, OnlinePassword, GlobalDataManager.DistrictOnlineID);
                    }
                }
                else
                {
                    // Marking the network down means the next call rebuilds the proxy whatever
                    // secCount is.
                    IsNetworkEstablished = false;
                    OnClientLostNetwork();
                }
            }
            return ainfo;
        }


        /// <summary>
        /// Returns true after a successful ping, and also when onlineWS is null because no ping is
        /// made then. Any exception is traced and returns false.
        /// </summary>
        public bool IsMainWSAvailable()
        {
            try
            {
                if (onlineWS != null)
                {
                    onlineWS.PingWS();
                }
                return true;
            }
            catch (WebException webEx)
            {
                // The text test is case-sensitive, so only a message that contains this exact
                // lowercase phrase shows the dialog. The box is modal and blocks the calling
                // thread, which may be holding the lock taken in InitializeWebService.
                if (webEx.Message.Contains("unable to connect to the remote server"))
                {
                    System.Windows.Forms.MessageBox.Show("Unable to connect to the remote server. Check your proxy settings and your internet connection. See log file for details.", "Unable to Connect");
                }

                Trace.WriteLine(webEx.ToString());
                return false;
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// Returns the same object as the WS property.
        /// </summary>
        public ActionPointOnlineWebService GetWS()
        {
            return onlineWS;
        }

        #region Web Service Calls

        /// <summary>
        /// Each wrapper follows one pattern: refresh through InitializeWebService, call the service
        /// only while IsNetworkEstablished is true, and route any exception, including one from the
        /// refresh itself, to HandleWebServiceException. This one returns null when the network is
        /// down or the call fails.
        /// </summary>
        public DistrictInfo[] ws_GetAllDistrictsForLicensing()
        {
            DistrictInfo[] info = null;

            try
            {
                InitializeWebService();

                if (IsNetworkEstablished)
                {
                    info = onlineWS.GetAllDistrictsForLicensing();
                    lastCall = DateTime.Now;
                }
            }
            catch (Exception ex)
            {
                HandleWebServiceException(ex);
            }

            return info;
        }

        /// <summary>
        /// Returns null both when the network is down and when the call fails.
        /// </summary>
        public Class[] ws_GetClassList(string TeacherID)
        {
            Class[] classList = null;

            try
            {
                InitializeWebService();

                if (IsNetworkEstablished)
                {
                    classList = onlineWS.GetClassList(TeacherID);
                    lastCall = DateTime.Now;
                }
            }
            catch (Exception ex)
            {
                HandleWebServiceException(ex);
            }

            return classList;
        }

        public Participant[] ws_GetStudentList(string ClassID)
        {
            Participant[] stuList = null;

            try
            {
                InitializeWebService();

                if (IsNetworkEstablished)
                {
                    stuList = onlineWS.GetStudentList(ClassID);
                    lastCall = DateTime.Now;
                }
            }
            catch (Exception ex)
            {
                HandleWebServiceException(ex);
            }

            return stuList;
        }

        public string ws_GetUserLicenses(string UserID)
        {
            string licenses = null;

            try
            {
                InitializeWebService();

                if (IsNetworkEstablished)
                {
                    // A malformed UserID makes the Guid constructor throw FormatException, which
                    // is handled like a service failure and so also forces a proxy rebuild.
                    licenses = onlineWS.GetUserLicensesV2(new Guid(UserID));
                    lastCall = DateTime.Now;
                }

            }
            catch (Exception ex)
            {
                HandleWebServiceException(ex);
            }

            return licenses;
        }

        /// <summary>
        /// Unlike the other wrappers, this pings even when IsNetworkEstablished is false; a failed
        /// ping lands in HandleWebServiceException and returns false.
        /// </summary>
        public bool ws_PingWS()
        {
            bool pong = false;

            try
            {
                InitializeWebService();

                pong = onlineWS.PingWS();
                lastCall = DateTime.Now;
            }
            catch (Exception ex)
            {
                HandleWebServiceException(ex);
            }

            return pong;
        }

        /// <summary>
        /// Returns null when the network is down or the lookup throws.
        /// </summary>
        public UserInformation ws_GetUserInformationByAssignedID(string assignedID)
        {
            UserInformation userinfo = null;

            try
            {
                InitializeWebService();

                if (IsNetworkEstablished)
                {
                    userinfo = onlineWS.GetUserInformationByAssignedID(assignedID);
                    lastCall = DateTime.Now;
                }
            }
            catch (Exception ex)
            {
                HandleWebServiceException(ex);
            }

            return userinfo;
        }


        public State[] ws_GetRegisteredStates()
        {
            State[] states = null;

            try
            {
                InitializeWebService();

                if (IsNetworkEstablished)
                {
                    states = onlineWS.GetRegisteredStates();
                    lastCall = DateTime.Now;
                }
            }
            catch (Exception ex)
            {
                HandleWebServiceException(ex);
            }

            return states;
        }

        public DistrictInfo[] ws_GetDistrictsUnderState(Guid stateID)
        {
            DistrictInfo[] districts = null;

            try
            {
                InitializeWebService();

                if (IsNetworkEstablished)
                {
                    districts = onlineWS.GetDistrictsUnderState(stateID);
                    lastCall = DateTime.Now;
                }
            }
            catch (Exception ex)
            {
                HandleWebServiceException(ex);
            }

            return districts;
        }

        /// <summary>
        /// Returns the service's XML as a raw string, or null on failure; this method does not
        /// parse it.
        /// </summary>
        public string ws_GetLatestProductXML(int clientVersion)
        {
            string latestProductInfo = null;

            try
            {
                InitializeWebService();

                if (IsNetworkEstablished)
                {
                    latestProductInfo = onlineWS.GetLatestProductXML(clientVersion);
                    lastCall = DateTime.Now;
                }
            }
            catch (Exception ex)
            {
                HandleWebServiceException(ex);
            }

            return latestProductInfo;
        }

        public void ws_debug_ThrowException()
        {
            try
            {
                InitializeWebService();

                if (IsNetworkEstablished)
                {
                    onlineWS.debug_ThrowException();
                    lastCall = DateTime.Now;
                }
            }
            catch (Exception ex)
            {
                HandleWebServiceException(ex);
            }
        }

        public string[] ws_GetStandardsForState(string StateCode)
        {
            string[] standards = null;

            try
            {
                InitializeWebService();

                if (IsNetworkEstablished)
                {
                    standards = onlineWS.GetStandardsForState(StateCode);
                    lastCall = DateTime.Now;
                }
            }
            catch (Exception ex)
            {
                HandleWebServiceException(ex);
            }

            return standards;
        }

        /// <summary>
        /// Returns 0 both when the network is down and when the call fails, so a caller cannot tell
        /// either case from a service result of zero.
        /// </summary>
        public int ws_GetActivationNumber(string activationCode)
        {
            int actvNum = 0;

            try
            {
                InitializeWebService();

                if (IsNetworkEstablished)
                {
                    actvNum = onlineWS.GetActivationNumber(activationCode);
                    lastCall = DateTime.Now;
                }
            }
            catch (Exception ex)
            {
                HandleWebServiceException(ex);
            }

            return actvNum;
        }

        /// <summary>
        /// Returns nothing; a failed activation shows up only in trace output and the session
        /// flags.
        /// </summary>
        public void ws_ActivateClient(string activationCode)
        {
            try
            {
                InitializeWebService();

                if (IsNetworkEstablished)
                {
                    onlineWS.ActivateClient(activationCode);
                    lastCall = DateTime.Now;
                }
            }
            catch (Exception ex)
            {
                HandleWebServiceException(ex);
            }
        }

        public bool ws_UpdateUsersPassword(Guid userID, string oldPassword, string newPassword)
        {
            bool success = false;

            try
            {
                InitializeWebService();

                if (IsNetworkEstablished)
                {
                    // Any result at or above zero counts as success, so 0 or 5 give true and -1
                    // gives false. lastCall is updated in both cases.
                    if (onlineWS.UpdateUserPassword(userID, oldPassword, newPassword) >= 0)
                    {
                        success = true;
                    }
                    lastCall = DateTime.Now;
                }
            }
            catch (Exception ex)
            {
                HandleWebServiceException(ex);
            }

            return success;
        }

        /// <summary>
        /// Returns false for no network, a failed call or a false service result alike.
        /// </summary>
        public bool ws_AddNewSiteV2(OnlineSite site)
        {
            bool added = false;

            try
            {
                InitializeWebService();

                if (IsNetworkEstablished)
                {
                    added = onlineWS.AddNewSiteV2(site);
                }
            }
            catch (Exception ex)
            {
                HandleWebServiceException(ex);
            }
            return added;
        }

        public bool ws_DoesSiteExistV2(string siteName)
        {
            bool siteExists = false;

            try
            {
                InitializeWebService();

                if (IsNetworkEstablished)
                {
                    siteExists = onlineWS.IsSiteRegisteredV2(siteName);
                }
            }
            catch (Exception ex)
            {
                HandleWebServiceException(ex);
            }

            return siteExists;
        }

        /// <summary>
        /// Always returns a list and never null: the list stays empty when the network is down, the
        /// call fails, or the service returns null or no sites.
        /// </summary>
        public List<Site> ws_GetSitesV2(Guid? ParentSiteID)
        {
            List<Site> sites = new List<Site>();
            try
            {
                InitializeWebService();

                if (IsNetworkEstablished)
                {
                    Site[] sitesRetrieved = null;
                    sitesRetrieved = onlineWS.GetSitesV2(ParentSiteID);

                    if (sitesRetrieved != null && sitesRetrieved.Length > 0)
                    {
                        sites.AddRange(sitesRetrieved);
                    }
                }
            }
            catch (Exception ex)
            {
                HandleWebServiceException(ex);
            }
            return sites;
        }

        public OnlineSite ws_GetSiteInformationV2(Guid SiteID)
        {
            OnlineSite siteInformation = null;
            try
            {
                InitializeWebService();

                if (IsNetworkEstablished)
                {
                    siteInformation = onlineWS.GetSiteInformationV2(SiteID);
                }
            }
            catch (Exception ex)
            {
                HandleWebServiceException(ex);
            }

            return siteInformation;
        }

        /// <summary>
        /// Makes no call and returns false when site.OnlineID is null. A null site throws inside
        /// the try and is handled as a service failure.
        /// </summary>
        public bool ws_UpdateSiteV2(OnlineSite site)
        {
            bool updated = false;

            try
            {
                InitializeWebService();

                if (IsNetworkEstablished)
                {
                    if (site.OnlineID != null)
                    {
                        updated = onlineWS.UpdateSiteV2(site);
                    }
                }
            }
            catch (Exception ex)
            {
                HandleWebServiceException(ex);
            }

            return updated;
        }

        /// <summary>
        /// Returns false when the network is down, so false does not prove that the site still
        /// exists.
        /// </summary>
        public bool ws_DeleteSiteV2(Guid SiteID)
        {
            bool deleted = false;
            try
            {
                InitializeWebService();

                if (IsNetworkEstablished)
                {
                    deleted = onlineWS.RemoveSiteV2(SiteID);
                }
            }
            catch (Exception ex)
            {
                HandleWebServiceException(ex);
            }

            return deleted;
        }

        /// <summary>
        /// A false result can mean either that no such user exists or that the network is down.
        /// </summary>
        public bool ws_IsUserRegisteredV2(string Username)
        {
            bool exists = false;

            try
            {
                InitializeWebService();
                if (IsNetworkEstablished)
                {
                    exists = onlineWS.DoesUserExistInDynamicDBV2(Username);
                }
            }
            catch (Exception ex)
            {
                HandleWebServiceException(ex);
            }

            return exists;
        }

        public bool ws_IsAssignedIDInUseV2(string AssignedID)
        {
            bool exists = false;
            try
            {
                InitializeWebService();
                if (IsNetworkEstablished)
                {
                    exists = onlineWS.DoesAssignedIDExistsDynamicDBV2(AssignedID);
                }
            }
            catch (Exception ex)
            {
                HandleWebServiceException(ex);
            }

            return exists;
        }

        public bool ws_AddNewUserV2(OnlineAccount account)
        {
            bool added = false;

            try
            {
                InitializeWebService();
                if (IsNetworkEstablished)
                {
                    added = onlineWS.AddNewUserV2(account);
                }
            }
            catch (Exception ex)
            {
                HandleWebServiceException(ex);
            }

            return added;
        }

        public bool ws_AddUserToSiteV2(Guid UserID, Guid SiteID)
        {
            bool added = false;
            try
            {
                InitializeWebService();
                if (IsNetworkEstablished)
                {
                    added = onlineWS.AddUserToSiteV2(UserID, SiteID);
                }
            }
            catch (Exception ex)
            {
                HandleWebServiceException(ex);
            }

            return added;
        }

        /// <summary>
        /// The list is created before the call, so a null result from FindUsersV2 makes AddRange
        /// throw ArgumentNullException. That exception is handled and the empty list is returned; a
        /// down network returns null instead.
        /// </summary>
        public List<OnlineAccount> ws_FindUsersV2(SearchForUserCriteria searchByFilter, string searchCriteria)
        {
            List<OnlineAccount> users = null;

            try
            {
                InitializeWebService();
                if (IsNetworkEstablished)
                {
                    users = new List<OnlineAccount>();
                    users.AddRange(onlineWS.FindUsersV2(searchByFilter, searchCriteria));
                }
            }
            catch (Exception ex)
            {
                HandleWebServiceException(ex);
            }

            return users;
        }

        public bool ws_RemoveUserV2(Guid OnlineUserID)
        {
            bool removed = false;

            try
            {
                InitializeWebService();
                if (IsNetworkEstablished)
                {
                    removed = onlineWS.RemoveUserV2(OnlineUserID);
                }
            }
            catch (Exception ex)
            {
                HandleWebServiceException(ex);
            }

            return removed;
        }

        public bool ws_UpdateUserV2(OnlineAccount account)
        {
            bool updated = false;

            try
            {
                InitializeWebService();
                if (IsNetworkEstablished)
                {
                    updated = onlineWS.UpdateUserV2(account);
                }
            }
            catch (Exception ex)
            {
                HandleWebServiceException(ex);
            }

            return updated;

        }

        /// <summary>
        /// Returns null, not an empty list, when the service returns null or no accounts.
        /// </summary>
        public List<OnlineAccount> ws_GetUsersOfRoleV2(OnlineAccountType role)
        {
            List<OnlineAccount> users = null;

            try
            {
                InitializeWebService();
                if (IsNetworkEstablished)
                {
                    OnlineAccount[] info = null;
                    info = onlineWS.GetUsersOfRoleV2(role);
                    if (info != null && info.Length > 0)
                    {
                        users = new List<OnlineAccount>();
                        users.AddRange(info);
                    }
                }
            }
            catch (Exception ex)
            {
                HandleWebServiceException(ex);
            }

            return users;
        }

        public OnlineAccount ws_GetUsersInformationV2(String Username)
        {
            OnlineAccount account = null;

            try
            {
                InitializeWebService();

                if (IsNetworkEstablished)
                {
                    account = onlineWS.GetUserInformationV2(Username);
                }
            }
            catch (Exception ex)
            {
                HandleWebServiceException(ex);
            }

            return account;
        }

        /// <summary>
        /// The DistrictID parameter hides the static field of the same name.
        /// </summary>
        public OnlineAccount ws_GetUsersInformationV2(Guid DistrictID, String Username)
        {
            OnlineAccount account = null;

            try
            {
                InitializeWebService();

                if (IsNetworkEstablished)
                {
                    account = onlineWS.GetUserInformationFromDistrictV2(DistrictID, Username);
                }
            }
            catch (Exception ex)
            {
                HandleWebServiceException(ex);
            }

            return account;
        }

        /// <summary>
        /// Takes object so that it does not clash with the string overload, and callers must pass
        /// an object-typed value to reach it. A value that is not null and not a string throws
        /// InvalidCastException, which is handled as a service failure.
        /// </summary>
        public OnlineAccount ws_GetUsersInformationV2(object AssignedID)
        {
            OnlineAccount account = null;

            try
            {
                InitializeWebService();

                if (IsNetworkEstablished)
                {
                    account = onlineWS.GetUserInformationByAssignedIDV2((string)AssignedID);
                }
            }
            catch (Exception ex)
            {
                HandleWebServiceException(ex);
            }

            return account;
        }

        /// <summary>
        /// A pair of Guids selects this overload rather than the (Guid, string) one.
        /// </summary>
        public OnlineAccount ws_GetUsersInformationV2(Guid DistrictID, Guid OnlineID)
        {
            OnlineAccount account = null;

            try
            {
                InitializeWebService();

                if (IsNetworkEstablished)
                {
                    account = onlineWS.GetUserInformationByOnlineIDV2(DistrictID, OnlineID);
                }
            }
            catch (Exception ex)
            {
                HandleWebServiceException(ex);
            }

            return account;

        }

        /// <summary>
        /// Returns Guid.Empty when the network is down or the call fails.
        /// </summary>
        public Guid ws_GetUsersRegisteredSite(Guid OnlineUserID)
        {
            Guid registeredSite = Guid.Empty;

            try
            {
                InitializeWebService();
                if (IsNetworkEstablished)
                {
                    registeredSite = onlineWS.GetUsersRegisteredSiteV2(OnlineUserID);
                }
            }
            catch (Exception ex)
            {
                HandleWebServiceException(ex);
            }

            return registeredSite;
        }

        public bool ws_AddNewClassV2(OnlineClass onlineClass)
        {
            bool added = false;

            try
            {
                InitializeWebService();
                if (IsNetworkEstablished)
                {
                    added = onlineWS.AddNewClassV2(onlineClass);
                }
            }
            catch (Exception ex)
            {
                HandleWebServiceException(ex);
            }

            return added;
        }

        /// <summary>
        /// Goes straight to the network check without calling InitializeWebService, so it uses the
        /// proxy and flag left by the most recent call. It returns null for an empty or null
        /// result.
        /// </summary>
        public List<OnlineClass> ws_GetDistrictClassesV2()
        {
            List<OnlineClass> classes = null;

            try
            {
                if (IsNetworkEstablished)
                {
                    OnlineClass[] info = null;

                    info = onlineWS.GetClassesForDistrict();

                    if (info != null && info.Length > 0)
                    {
                        classes = new List<OnlineClass>();
                        classes.AddRange(info);
                    }
                }
            }
            catch (Exception ex)
            {
                HandleWebServiceException(ex);
            }

            return classes;
        }

        /// <summary>
        /// Returns null rather than an empty list when the teacher has no classes.
        /// </summary>
        public List<OnlineClass> ws_GetTeacherClassesV2(Guid TeacherID)
        {
            List<OnlineClass> classes = null;

            try
            {
                InitializeWebService();
                if (IsNetworkEstablished)
                {
                    OnlineClass[] info = null;

                    info = onlineWS.GetTeacherClassesV2(TeacherID);

                    if (info != null && info.Length > 0)
                    {
                        classes = new List<OnlineClass>();
                        classes.AddRange(info);
                    }
                }
            }
            catch (Exception ex)
            {
                HandleWebServiceException(ex);
            }

            return classes;
        }

        /// <summary>
        /// Returns the registered states as OnlineSite objects, or null when there are none or the
        /// call fails.
        /// </summary>
        public List<OnlineSite> ws_GetAllRegisteredStatesV2()
        {
            List<OnlineSite> sites = null;

            try
            {
                InitializeWebService();
                if (IsNetworkEstablished)
                {
                    OnlineSite[] info = null;

                    info = onlineWS.GetAllRegisteredStatesV2();

                    if (info != null && info.Length > 0)
                    {
                        sites = new List<OnlineSite>();
                        sites.AddRange(info);
                    }
                }
            }
            catch (Exception ex)
            {
                HandleWebServiceException(ex);
            }

            return sites;
        }

        /// <summary>
        /// Returns null when the service returns no districts or cannot be reached.
        /// </summary>
        public List<OnlineSite> ws_GetDistrictsUnderStateV2(Guid StateID)
        {
            List<OnlineSite> sites = null;

            try
            {
                InitializeWebService();
                if (IsNetworkEstablished)
                {
                    OnlineSite[] info = null;

                    info = onlineWS.GetAllDistrictsUnderStateV2(StateID);

                    if (info != null && info.Length > 0)
                    {
                        sites = new List<OnlineSite>();
                        sites.AddRange(info);
                    }
                }
            }
            catch (Exception ex)
            {
                HandleWebServiceException(ex);
            }

            return sites;
        }

        /// <summary>
        /// The district and its administrator account are sent together in a single service call.
        /// </summary>
        public bool ws_AddNewDistrictV2(OnlineDistrict district, OnlineAccount districtAdmin)
        {
            bool added = false;

            try
            {
                InitializeWebService();
                if (IsNetworkEstablished)
                {
                    added = onlineWS.AddNewDistrictV2(district, districtAdmin);
                }
            }
            catch (Exception ex)
            {
                HandleWebServiceException(ex);
            }

            return added;
        }

        /// <summary>
        /// Only the document's first child node is sent. A SoapException is traced and Guid.Empty
        /// is returned without going through HandleWebServiceException, so the session flags and
        /// proxy stay as they were. Other exceptions are handled as usual.
        /// </summary>
        public Guid ws_SubmitResultsFileV2(Guid DistrictID, Guid UserID, XmlDocument resultsXML)
        {
            Guid idSubmission = Guid.Empty;

            try
            {
                InitializeWebService();
                if (IsNetworkEstablished)
                {
                    idSubmission = onlineWS.SubmitResultsFileV2(DistrictID, UserID, resultsXML.FirstChild);
                }
            }
            catch (System.Web.Services.Protocols.SoapException ex)
            {
                Trace.WriteLine(ex.ToString());
            }
            catch (Exception ex)
            {
                HandleWebServiceException(ex);
            }

            return idSubmission;
        }

        /// <summary>
        /// Returns UNKNOWN when no status could be fetched.
        /// </summary>
        public ResultsFileStatus ws_GetResultFileStatusV2(Guid SubmissionID)
        {
            ResultsFileStatus status = ResultsFileStatus.UNKNOWN;

            try
            {
                InitializeWebService();
                if (IsNetworkEstablished)
                {
                    status = onlineWS.GetResultsFileStatusV2(SubmissionID);
                }
            }
            catch (Exception ex)
            {
                HandleWebServiceException(ex);
            }

            return status;
        }

        public string ws_GetResultFileErrorDetails(Guid SubmissionID)
        {
            string details = null;

            try
            {
                InitializeWebService();
                if (IsNetworkEstablished)
                {
                    details = onlineWS.GetResultsFileErrorDetails(SubmissionID);
                }
            }
            catch (Exception ex)
            {
                HandleWebServiceException(ex);
            }

            return details;
        }

        /// <summary>
        /// Returns nothing; a failure is visible only through trace output and the session flags.
        /// </summary>
        public void ws_RemoveClassV2(Guid ClassID)
        {
            try
            {
                InitializeWebService();
                if (IsNetworkEstablished)
                {
                    onlineWS.RemoveClassV2(ClassID);
                }
            }
            catch (Exception ex)
            {
                HandleWebServiceException(ex);
            }
        }

        public string ws_GetDistrictWideLicensesV2(Guid DistrictID)
        {
            string licenses = null;

            try
            {
                InitializeWebService();
                if (IsNetworkEstablished)
                {
                    licenses = onlineWS.GetDistrictWideLicensesV2(DistrictID);
                }
            }
            catch (Exception ex)
            {
                HandleWebServiceException(ex);
            }

            return licenses;
        }

        /// <summary>
        /// The argument named DistrictID is passed to the site-wide license query.
        /// </summary>
        public string ws_GetSiteWideLicensesV2(Guid DistrictID)
        {
            string licenses = null;

            try
            {
                InitializeWebService();
                if (IsNetworkEstablished)
                {
                    licenses = onlineWS.GetSiteWideLicensesV2(DistrictID);
                }
            }
            catch (Exception ex)
            {
                HandleWebServiceException(ex);
            }

            return licenses;
        }

        public string ws_GetUserWideLicensesV2(Guid DistrictID)
        {
            string licenses = null;

            try
            {
                InitializeWebService();
                if (IsNetworkEstablished)
                {
                    licenses = onlineWS.GetUserWideLicensesV2(DistrictID);
                }
            }
            catch (Exception ex)
            {
                HandleWebServiceException(ex);
            }

            return licenses;
        }

        /// <summary>
        /// Returns null when the network is down or the call fails.
        /// </summary>
        public string ws_GetUsersPasswordV2(Guid DistrictID, Guid OnlineID)
        {
            string password = null;

            try
            {
                InitializeWebService();
                if (IsNetworkEstablished)
                {
                    password = onlineWS.GetUsersPasswordV2(DistrictID, OnlineID);
                }
            }
            catch (Exception ex)
            {
                HandleWebServiceException(ex);
            }

            return password;
        }

        public void ws_RemoveLicenseV2(Guid DistrictID, Guid LicenseID)
        {
            try
            {
                InitializeWebService();
                if (IsNetworkEstablished)
                {
                    onlineWS.RemoveLicenseV2(DistrictID, LicenseID);
                }
            }
            catch (Exception ex)
            {
                HandleWebServiceException(ex);
            }
        }

        /// <summary>
        /// Forwards to AddNewLicense on the service; the V2 suffix appears only on this wrapper's
        /// name.
        /// </summary>
        public void ws_AddLicenseV2(Guid DistrictID, OnlineLicense license)
        {
            try
            {
                InitializeWebService();
                if (IsNetworkEstablished)
                {
                    onlineWS.AddNewLicense(DistrictID, license);
                }
            }
            catch (Exception ex)
            {
                HandleWebServiceException(ex);
            }
        }

        public void ws_MoveUserToSiteV2(Guid UserID, Guid NewSiteID)
        {
            try
            {
                InitializeWebService();

                if (IsNetworkEstablished)
                {
                    onlineWS.MoveUserToSiteV2(UserID, NewSiteID);
                }
            }
            catch (Exception ex)
            {
                HandleWebServiceException(ex);
            }
        }

        /// <summary>
        /// Returns an empty list for an empty array, and null only for a null result or no network.
        /// </summary>
        public List<OnlineAccount> ws_GetClassParticipantsV2(Guid ClassID)
        {
            List<OnlineAccount> users = null;

            try
            {
                InitializeWebService();

                if (IsNetworkEstablished)
                {
                    OnlineAccount[] participants = null;
                    participants = onlineWS.GetClassParticipantsV2(ClassID);
                    if (participants != null)
                    {
                        users = new List<OnlineAccount>();
                        users.AddRange(participants);
                    }
                }
            }
            catch (Exception ex)
            {
                HandleWebServiceException(ex);
            }

            return users;
        }

        public void ws_AddStudentToClassV2(Guid classID, Guid studentID)
        {
            try
            {
                InitializeWebService();

                if (IsNetworkEstablished)
                {
                    onlineWS.AddStudentToClassV2(classID, studentID);
                }
            }
            catch (Exception ex)
            {
                HandleWebServiceException(ex);
            }
        }

        /// <summary>
        /// Forwards to the service's RemoveStudentToClassV2 operation.
        /// </summary>
        public void ws_RemoveStudentFromClassV2(Guid classID, Guid studentID)
        {
            try
            {
                InitializeWebService();

                if (IsNetworkEstablished)
                {
                    onlineWS.RemoveStudentToClassV2(classID, studentID);
                }
            }
            catch (Exception ex)
            {
                HandleWebServiceException(ex);
            }
        }

        public void ws_UpdateClassNameV2(Guid ClassID, string NewClassName)
        {
            try
            {
                InitializeWebService();

                if (IsNetworkEstablished)
                {
                    onlineWS.UpdateClassName(ClassID, NewClassName);
                }
            }
            catch (Exception ex)
            {
                HandleWebServiceException(ex);
            }
        }

        /// <summary>
        /// Creates an entry in the district web service database indicating that a district exists
        /// but has not yet uploaded a DSF. This is used when we dont want to include the DSF (which
        /// includes assignedIDs and passwords.
        /// </summary>
        /// <param name="district"></param>
        public void ws_CreateNewDistrictEntryV2(OnlineDistrict district)
        {
            try
            {
                InitializeWebService();

                if (IsNetworkEstablished)
                {
                    onlineWS.AddNewDistrictWithoutDatabase(district);
                }
            }
            catch (Exception ex)
            {
                HandleWebServiceException(ex);
            }
        }

        /// <summary>
        /// Returns an empty list for an empty array, and null when the service returns null or
        /// cannot be reached.
        /// </summary>
        public List<OnlineAccount> ws_GetTeachersForSite(Guid siteID)
        {
            List<OnlineAccount> teachers = null;

            try
            {
                InitializeWebService();

                if (IsNetworkEstablished)
                {
                    OnlineAccount[] tmpTeachers = onlineWS.GetTeachersForSiteV2(siteID);
                    if (tmpTeachers != null)
                    {
                        teachers = new List<OnlineAccount>();
                        teachers.AddRange(tmpTeachers);
                    }
                }
            }
            catch (Exception ex)
            {
                HandleWebServiceException(ex);
            }

            return teachers;
        }

        /// <summary>
        /// The service can return several accounts for one username, so the result is a list that
        /// is null on failure.
        /// </summary>
        public List<OnlineAccount> ws_GetUserInformationByUsername(string username)
        {
            List<OnlineAccount> rtnData = null;

            try
            {
                InitializeWebService();

                if (IsNetworkEstablished)
                {
                    OnlineAccount[] userData = null;
                    userData = onlineWS.GetUserInformationByUsername(username);
                    if (userData != null)
                    {
                        rtnData = new List<OnlineAccount>();
                        rtnData.AddRange(userData);
                    }
                }
            }
            catch (Exception ex)
            {
                HandleWebServiceException(ex);
            }

            return rtnData;
        }

        /// <summary>
        /// Reuses the sign-in that InitializeWebService just made when it matches the request, and
        /// otherwise signs in again with the supplied values. Example: the stored values are u1 and
        /// p1 for district D and the call asks for u1, p1 and D, so one sign-in happens; asking for
        /// u2 makes a second call with u2. This method does not update the stored OnlineUsername
        /// and OnlinePassword.
        /// </summary>
        public AuthenticateInfo ws_AuthenticateUserV3(string  Username, string Password, Guid? DistrictID)
        {
            AuthenticateInfo rtnData = null;

            try
            {
                rtnData = InitializeWebService();

                if (IsNetworkEstablished)
                {
                    // A null rtnData, which follows from empty stored credentials or a failed
                    // ping, also forces a direct sign-in. Two nullable Guids compare equal when
                    // both are null or both hold the same value.
                    if (rtnData == null || Username != OnlineUsername || Password != OnlinePassword || DistrictID != GlobalDataManager.DistrictOnlineID)
                    {
                        rtnData = onlineWS.AuthenticateUserV3(Username, Password, DistrictID);
                    }
                }
            }
            catch (Exception ex)
            {
                HandleWebServiceException(ex);
            }

            return rtnData;
        }

        #endregion

        #region Exception Handler
        /// <summary>
        /// Writes the same message to the trace output and to a modal error box with an OK button.
        /// </summary>
        private void ShowDebugError(string methodCall, Exception e)
        {
            Trace.WriteLine(string.Format("Main Online Web Service Error:\r\n{0}\r\n{1}", methodCall, e.ToString()));
            System.Windows.Forms.MessageBox.Show(string.Format("Main Online Web Service Error:\r\n{0}\r\n{1}", methodCall, e.ToString()), "Web Service Error", MessageBoxButtons.OK, MessageBoxIcon.Error);   
        }

        /// <summary>
        /// Marks the session as failed and forces an immediate rebuild by pushing the tick counter
        /// past secCountMax. The rebuild runs inside the caller's catch block, and an exception
        /// thrown by it, such as a missing URL or a failed sign-in, is written to the trace output.
        /// </summary>
        private void HandleWebServiceException(Exception ex)
        {
            HasExceptionFromOnline = true;
            IsAuthenticated = false; //if true were about to be kicked out
            // secCountMax + 1 = 11, which meets the >= 10 test in InitializeWebService, so the
            // proxy is rebuilt on this call.
            secCount = secCountMax + 1;
            try
            {
                InitializeWebService();
            }
            catch (Exception rebuildEx)
            {
                Trace.WriteLine(rebuildEx.ToString());
            }
            // The original exception is traced after the rebuild attempt, so its entry follows any
            // trace the rebuild wrote.
            Trace.WriteLine(ex.ToString());
        }
        #endregion
    }
}
