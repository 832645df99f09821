using Lorvator.Utility;
using System;
using System.Net;
using System.Web.Services.Description;
using System.Web.Services.Protocols;
using System.Xml.Serialization;

namespace Interact.WebServices
{
    /// <summary>
    /// Holds one shared proxy for the DrabeVik service. The proxy is built on first access to
    /// DrabeVikWSMgr and reused for every later call.
    /// </summary>
    public class DrabevikWSManager
    {
        #region private

        DrabeVik.LorvatorOnline ws;

        #endregion

        #region static control

        private static DrabevikWSManager drabevikWSMgr;
        public static DrabevikWSManager DrabeVikWSMgr
        {

            get
            {
                if (drabevikWSMgr == null)
                {

                    DrabevikWSManager mgr = new DrabevikWSManager();

                    ConnectSettings c = ConnectSettings.FromDefaultFile();

                    // A missing URL setting fails on first access to the manager, not on the first
                    // service call.
                    if (string.IsNullOrEmpty(c.DrabeVikURL))
                    {
                        throw new Exception("Missing DrabeVikURL setting from config file");
                    }

                    mgr.ws = new DrabeVik.LorvatorOnline();
                    mgr.ws.Url = c.DrabeVikURL;
                    // The proxy keeps cookies only when it has a container, so session cookies
                    // carry across calls made through this shared instance.
                    mgr.ws.CookieContainer = new CookieContainer();
                    mgr.ws.Proxy = Helpers.SetupWebProxy();
                    drabevikWSMgr = mgr;

                }
                return drabevikWSMgr;
            }
        }
        #endregion

        public void GetIDFromLegacyID(string legacyID, [XmlElement(IsNullable = true)] out int? GetIDFromLegacyIDResult, [XmlElement(IsNullable = true)] [XmlIgnore] out bool GetIDFromLegacyIDResultSpecified)
        {
            // The outputs are reset first, so a failed call leaves the caller with null and false.
            GetIDFromLegacyIDResult = null;
            GetIDFromLegacyIDResultSpecified = false;

            // Exceptions are traced and swallowed, so a failure looks the same as no result.
            try
            {
                ws.GetIDFromLegacyID(legacyID, out GetIDFromLegacyIDResult, out GetIDFromLegacyIDResultSpecified);
            }
            catch (Exception e)
            {
                System.Diagnostics.Trace.WriteLine(e.ToString());
            }

        }

        /// <summary>
        /// The SOAP action and the proxy call keep the service's spelling GetAccontGroups, which
        /// differs from this method's name.
        /// </summary>
        [SoapDocumentMethod("http://services.drabevik.com/LorvatorOnline/LorvatorOnlineService/GetAccontGroups", RequestNamespace = "http://services.drabevik.com/LorvatorOnline", ResponseNamespace = "http://services.drabevik.com/LorvatorOnline", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        [return: XmlArray(IsNullable = true)]
        [return: XmlArrayItem(Namespace = "http://schemas.datacontract.org/2004/07/Lorvator.Common.DTO.Core")]
        public Interact.WebServices.DrabeVik.Group[] GetAccountGroups([XmlElement(IsNullable = true)] Interact.WebServices.DrabeVik.GroupTypes? type, [XmlElement(IsNullable = true)] [XmlIgnore] bool typeSpecified, int accountID, [XmlIgnore] bool accountIDSpecified)
        {

            Interact.WebServices.DrabeVik.Group[] result = null;

            try
            {
                // When a Specified flag is false, the serializer leaves that value out of the
                // request.
                result = ws.GetAccontGroups(type, typeSpecified, accountID, accountIDSpecified);
            }
            catch (Exception e)
            {
                System.Diagnostics.Trace.WriteLine(e.ToString());
            }

            // Null means either a failed call or no groups.
            return result;
        }

        /// <summary>
        /// Looks the account up by username and queues the e-mail that sends its password. False
        /// when the account is unknown or a call fails.
        /// </summary>
        public bool SendForgottenPassword(string username)
        {
            bool sent = false;
            bool sentSpecified = false;
            try
            {
                DrabeVik.PasswordRetrievalResult retrieval = ws.RetrieveForgottenPassword(username, null, false);
                if (retrieval != null)
                {
                    ws.SubmitPasswordRetrievalEmailToTaskQueue(retrieval, out sent, out sentSpecified);
                }
            }
            catch (Exception e)
            {
                System.Diagnostics.Trace.WriteLine(e.ToString());
            }
            return sent && sentSpecified;
        }
    }
}
