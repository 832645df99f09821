using System;
using System.Collections.Generic;
using System.Diagnostics;
using Lorvator.Utility;
using RestSharp;
using RestSharp.Authenticators;

namespace Interact.WebServices.REST.LorvatorWebAPI
{
    public enum GroupTypes
    {
        State,
    }

    public class Group
    {
        public string name { get; set; }
    }

    /// <summary>
    /// Client of the online REST API at ConnectSettings.LorvatorWebAPIURL. Calls are signed with
    /// the signed-in user's online credentials. Failures are traced and give null.
    /// </summary>
    public class LorvatorWebAPIWSManager
    {
        private static LorvatorWebAPIWSManager lorvatorWebAPIWSMgr;
        /// <summary>
        /// The instance is created on first read and reused after that.
        /// </summary>
        public static LorvatorWebAPIWSManager LorvatorWebAPIWSMgr
        {
            get
            {
                if (lorvatorWebAPIWSMgr == null)
                {
                    lorvatorWebAPIWSMgr = new LorvatorWebAPIWSManager();
                }
                return lorvatorWebAPIWSMgr;
            }
        }

        /// <summary>
        /// The settings file is read again for every request, so a changed URL or changed online
        /// credentials take effect at the next call. An empty URL throws here, and both public
        /// methods catch and trace it. Missing credentials are sent as empty strings.
        /// </summary>
        private RestClient CreateClient()
        {
            ConnectSettings cs = ConnectSettings.FromDefaultFile();
            if (String.IsNullOrEmpty(cs.LorvatorWebAPIURL))
            {
                throw new Exception("Missing LorvatorWebAPIURL setting from config file");
            }
            var client = new RestClient(cs.LorvatorWebAPIURL);
            client.Authenticator = new HttpBasicAuthenticator(APOWSManager.OnlineUsername ?? String.Empty, APOWSManager.OnlinePassword ?? String.Empty);
            client.Proxy = Helpers.SetupWebProxy();
            return client;
        }

        /// <summary>
        /// Returns null on a non-success status or on any exception, including a missing URL
        /// setting.
        /// </summary>
        public List<Group> GetAccountGroups(int legacyID, GroupTypes type)
        {
            try
            {
                var request = new RestRequest("api/accounts/{id}/groups", Method.GET);
                request.AddUrlSegment("id", legacyID);
                // The enum name is sent, for example type=State.
                request.AddQueryParameter("type", type.ToString());
                IRestResponse<List<Group>> response = CreateClient().Execute<List<Group>>(request);
                if (response.IsSuccessful)
                {
                    return response.Data;
                }
                Trace.WriteLine(String.Format("GetAccountGroups: {0} {1}", (int)response.StatusCode, response.ErrorMessage));
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex.ToString());
            }
            return null;
        }

        /// <summary>
        /// This never throws. A failed disconnect is only traced, so callers carry on as if it had
        /// worked.
        /// </summary>
        public void DisconnectOnlineUser()
        {
            try
            {
                IRestResponse response = CreateClient().Execute(new RestRequest("api/accounts/disconnect", Method.POST));
                if (!response.IsSuccessful)
                {
                    Trace.WriteLine(String.Format("DisconnectOnlineUser: {0} {1}", (int)response.StatusCode, response.ErrorMessage));
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex.ToString());
            }
        }
    }
}
