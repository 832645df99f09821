using Lorvator.Utility;
using System;
using System.Xml;
using System.Net;
using Interact.WebServices.VirtualPresentation;
using System.Collections.Generic;
using System.Linq;

namespace Interact.WebServices
{
    /// <summary>
    /// Each instance owns its own proxy and cookie container. Cookies from AuthenticateUser are
    /// sent only on calls made through that same instance.
    /// </summary>
    public class VirtualRemoteWSManager
    {

        VirtualRemote ws;
        public VirtualRemote WS
        {
            get { return ws; }
        }

        #region Constructor

        private int wsTimeout = 24000;

        public VirtualRemoteWSManager()
        {
            InitializeWebService();
        }

        #endregion

        #region private methods

        /// <summary>
        /// Calling this again keeps the existing proxy and its cookies.
        /// </summary>
        public void InitializeWebService()
        {
            if (ws == null)
            {
                ws = new VirtualRemote();
                ws.CookieContainer = new CookieContainer();
                
                // For testing step in web
                if(Lorvator.Utility.Helpers.UseTestEnvironment())
                {
                    // Outside the test environment the proxy keeps its generated default URL.
                    ws.Url = "http://test-server.example/LorvatorOnlineWS/v1_0/VirtualRemote.asmx";
                }
            }
        }

        #endregion

        #region Presenter Web Methods

        /// <summary>
        /// These methods pass calls straight through, so service exceptions reach the caller. This
        /// differs from DrabevikWSManager, which swallows them.
        /// </summary>
        public void AuthenticateUser(string username, string password, Guid districtID)
        {
            // The service takes the district as text. Guid.ToString gives 32 hex digits with
            // hyphens.
            ws.AuthenticateUser(username, password, districtID.ToString());
        }

        public SessionKey[] GetPresenterSessionKeys(Guid ID)
        {
            return ws.GetPresenterSessionKeys(ID);
        }

        public Class[] GetPresenterClasses(Guid ID)
        {
            return ws.GetPresenterClasses(ID);
        }

        public PresentationDetails RegisterNewPresentation(XmlElement settings)
        {
           return ws.RegisterNewPresentation(settings);
        }

        public PresentationDetails[] GetPresenterActivePresentations(Guid ID)
        {
            return ws.GetPresenterActivePresentations(ID);
        }

        public SessionKey RegisterNewSessionKey(Guid ID, string configXML)
        {
            return ws.RegisterNewSessionKey(ID, configXML);
        }

        public void ClosePresentation(Guid ID)
        {
            ws.ClosePresentation(ID);
        }
        #endregion
        
        #region Participant Web Methods
        
        public Class RegisterClass(Class c)
        {
            return ws.RegisterClass(c);
        }
        
        public void SendPresenterEvent(PresenterEvent pe)
        {
            ws.SendPresenterEvent(pe);
        }

        public FinalPresentationDetails GetFinalPresentationDetails(Guid ID)
        {
            return ws.GetFinalPresentationDetails(ID);
        }

        public ActivePresentationDetails GetActivePresentationDetails(Guid ID)
        {
            return ws.GetActivePresentationDetails(ID);
        }

        public LatestPresentationDetails GetLatestPresentationDetails(Guid ID)
        {
            // Only the ID comes from the caller; the second argument is always null.
            return ws.GetLatestPresentationDetails(ID,null);
        }

        public RequestHelp[] GetRequestHelpItems(Guid ID)
        {
            return ws.GetRequestHelpItems(ID);
        }

        public void ClearAllHelpRequests(Guid ID)
        {
            ws.ClearAllHelpRequests(ID);
        }

        public void ClearHelpRequestItem(Guid PresentationID, string parID)
        {
            ws.ClearHelpRequestItem(PresentationID, parID);
        }
        #endregion

        #region License Management

        public void AddLicense(Guid userID, int conCurrentCount, DateTime expireDate)
        {
            ws.AddLicense(userID,conCurrentCount,expireDate);

        }

        /// <summary>
        /// A null array gives null, while an empty array gives an empty list. This differs from the
        /// group lookups, which return null for both.
        /// </summary>
        public List<License> GetUserLicenses(Guid userID)
        {
            var licences = ws.GetUserLicenses(userID);
            if (licences != null)
            {
                return licences.ToList();
            }
            else
            {
                return null;
            }
        }

        public void RemoveLicense(Guid licenseID)
        {
            ws.RemoveLicense(licenseID);
        }

        #endregion

    }
}
