/*
 * Wraps a SOAP client for the activity manager web service behind one long-lived client object
 * held in onlineWS. Each ws_ wrapper first calls InitializeWebService. On first use that builds
 * the client with a cookie container, a ten-minute timeout, a proxy and an optional test URL;
 * afterwards it pings the existing client and rebuilds it if the ping throws. The wrapper then
 * forwards its arguments to the matching service call and returns the result. Exceptions do not
 * leave the wrappers: most hand them to HandleExceptionGeneric, which traces them and rebuilds the
 * client, and the wrapper then returns its default value (null, 0 or UNKNOWNERROR), so callers
 * must treat those values as possible failures.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Net;
using Lorvator.Utility;
using System.Diagnostics;
using Interact.WebServices.ActivityManagerWS;

namespace Interact.WebServices
{
		/// <summary>
		/// Instances keep only the single client in onlineWS; every wrapper, the reset method and
		/// the error handler read and replace that one field, so all callers sharing an instance
		/// share one client and its cookies.
		/// </summary>
		public class ActivityManagerWSManager
    {

        #region Variables

        /// <summary>
        /// Null until InitializeWebService first runs, and set back to null for a moment whenever a
        /// failure discards the client.
        /// </summary>
        private LorvatorActivityManagerWebService onlineWS = null;
        const int wsTimeout = 240000;

        #endregion


        /// <summary>
        /// Returns the field as it stands and never initializes it, so it is null before any
        /// wrapper or InitializeWebService has run.
        /// </summary>
        public LorvatorActivityManagerWebService OnlineWS
        {
            get { return onlineWS; }
        }

        public ActivityManagerWSManager() { }

        #region Private Helpers
        /// <summary>
        /// Public, so code that uses OnlineWS or GetWS directly can call it first to get a client
        /// that exists and has just answered a ping.
        /// </summary>
        public void InitializeWebService()
        {
            if (onlineWS == null)
            {
                onlineWS = new LorvatorActivityManagerWebService();
                
                //must have a cookie container for this WS... this will tell us which server we are going to get assigned
                //to over subsequent calls
                onlineWS.CookieContainer = new CookieContainer();                
                
                // The SOAP client's Timeout is in milliseconds, so 600000 lets a single call run
                // up to ten minutes before it throws.
                onlineWS.Timeout = 600000;
                #region HTTP proxy
                // Each new client gets its proxy from the shared helper, so a rebuilt client picks
                // up the current proxy settings.
                onlineWS.Proxy = Helpers.SetupWebProxy();
                #endregion
                #region Test Environment
                // The client's default URL is kept unless the helper reports the test environment,
                // in which case the fixed test server address replaces it.
                if (Lorvator.Utility.Helpers.UseTestEnvironment())
                {
                    onlineWS.Url = "http://192.168.0.211/AMWS/";
                }
                #endregion
            }
            else
            {
                try
                {
                    // An existing client is checked with a round trip on every wrapper call, so
                    // each wrapper makes two requests once the client exists.
                    onlineWS.PingWS();
                }
                catch (Exception e)
                {
                    Trace.WriteLine(e.ToString());
                    // A failed ping drops the client along with its cookie container and any
                    // server assignment held in it; the recursive call then takes the creation
                    // branch and builds a new client without pinging it.
                    onlineWS = null;
                    InitializeWebService();
                }
            }
        }

        /// <summary>
        /// Same as the OnlineWS property: no initialization, so it can return null.
        /// </summary>
        public LorvatorActivityManagerWebService GetWS()
        {
            return onlineWS;
        }

        /// <summary>
        /// Checks if the online webservice is up.
        /// </summary>
        /// <returns>true is operable, false if not.</returns>
        public bool IsWebServiceUp()
        {
            // Stays false without any request when no client exists yet; unlike the wrappers this
            // never creates or rebuilds the client, so a failed ping leaves onlineWS in place.
            bool ret = false;

            try
            {
                if (onlineWS != null)
                {
                    onlineWS.PingWS();
                    ret = true;
                }
            }
            catch (Exception e)
            {
                Trace.WriteLine(e.ToString());
                ret = false;
            }
            return ret;
        }

        #endregion

        #region Wrappers for web service calls
        #region Ratings
        /// <summary>
        /// Returns nothing, so a caller gets no sign that the rating was not stored; a failure is
        /// only traced and the client rebuilt.
        /// </summary>
        public void ws_AddUserRating(string QAPID, int rating, string comment)
        {
            try
            {
                InitializeWebService();
                onlineWS.AddUserRating(QAPID, rating, comment);
            }
            catch (Exception e)
            {
                HandleExceptionGeneric(e);
            }
        }

        #endregion

        #region Publish
        public NewActivitySubmitStatus ws_CloseSubmissionRequest(string ticketID, string keywords, string desingation, string categories, string name, string description, int fileSize, string originalFilename)
        {
            // Stays UNKNOWNERROR if initialization or the call throws, so that status also covers
            // transport failures.
            var ret = NewActivitySubmitStatus.UNKNOWNERROR;
            try
            {
                InitializeWebService();
                ret = onlineWS.CloseSubmissionRequest(ticketID, keywords, desingation, categories, name, description, fileSize, originalFilename);
            }
            catch (Exception e)
            {
                HandleExceptionGeneric(e);
            }
            return ret;
        }

        public List<NewActivitySubmitStatus> ws_CloseBulkSubmissionRequest(List<CloseSubmissionRequestItem> items)
        {
            // Null both when the service returns no array and when anything throws, including a
            // null items list whose ToArray call throws inside the try; an empty array from the
            // service gives an empty list.
            List<NewActivitySubmitStatus> retList = null;

            try
            {
                InitializeWebService();
                var retArray = onlineWS.CloseBulkSubmissionRequest(items.ToArray());
                if (retArray != null)
                {
                    retList = new List<NewActivitySubmitStatus>();
                    retList.AddRange(retArray);
                }
            }
            catch (Exception e)
            {
                HandleExceptionGeneric(e);
            }

            return retList;
        }
        #endregion

        #region Download
        public string ws_DownloadActivity(string activityID)
        {
            // Null on any failure, which callers cannot tell apart from a null answer from the
            // service.
            string ret = null;

            try
            {
                InitializeWebService();
                ret = onlineWS.DownloadActivity(activityID);
            }
            catch (Exception e)
            {
                HandleExceptionGeneric(e);
            }
            return ret;
        }

        #endregion

        #region Online Content
        /// <summary>
        /// Returns null on failure; the result array is passed through as the service returned it.
        /// </summary>
        public OnlineActivity[] ws_FindActivities(string keywords, string designation, string cats)
        {
            OnlineActivity[] ret = null;

            try
            {
                InitializeWebService();
                ret = onlineWS.FindActivities(keywords, cats, designation);
            }
            catch (Exception e)
            {
                HandleExceptionGeneric(e);
            }
            return ret;
        }

        /// <summary>
        /// Same shape as ws_FindActivities but calls the V2 service operation.
        /// </summary>
        public OnlineActivity[] ws_FindActivitiesV2(string keywords, string designation, string cats)
        {
            OnlineActivity[] ret = null;

            try
            {
                InitializeWebService();
                ret = onlineWS.FindActivitiesV2(keywords, cats, designation);
            }
            catch (Exception e)
            {
                HandleExceptionGeneric(e);
            }
            return ret;
        }

        public int ws_GetActivityAverageRating(string QAPID)
        {
            // 0 is returned both when the call fails and when the service reports 0, so a zero
            // average does not prove the call succeeded.
            int ret = 0;

            try
            {
                InitializeWebService();
                ret = onlineWS.GetActivityAverageRating(QAPID);
            }
            catch (Exception e)
            {
                HandleExceptionGeneric(e);
            }
            return ret;
        }

        public ActivityPreview ws_GetActivityDetails(string QAPID, string ActivityID)
        {
            ActivityPreview ret = null;

            try
            {
                InitializeWebService();
                ret = onlineWS.GetActivityDetails(QAPID, ActivityID);
            }
            catch (Exception e)
            {
                HandleExceptionGeneric(e);
            }
            return ret;
        }
        /// <summary>
        /// Same as ws_GetActivityDetails but calls GetActivityDetails1 on the service.
        /// </summary>
        public ActivityPreview ws_GetActivityDetails1(string QAPID, string ActivityID)
        {
            ActivityPreview ret = null;

            try
            {
                InitializeWebService();
                ret = onlineWS.GetActivityDetails1(QAPID, ActivityID);
            }
            catch (Exception e)
            {
                HandleExceptionGeneric(e);
            }
            return ret;
        }
        public string[] ws_GetAllDesignationTypes()
        {
            string[] ret = null;

            try
            {
                InitializeWebService();
                ret = onlineWS.GetAllDesignationTypes();
            }
            catch (Exception e)
            {
                HandleExceptionGeneric(e);
            }
            return ret;
        }

        public Package[] ws_GetAllPackages()
        {
            Package[] ret = null;

            try
            {
                InitializeWebService();
                ret = onlineWS.GetAllPackages();
            }
            catch (Exception e)
            {
                HandleExceptionGeneric(e);
            }
            return ret;
        }

        /// <summary>
        /// The wrapper name differs from the service operation it calls, GetAllRootBrowseNodes.
        /// </summary>
        public BrowseRootNode[] ws_GetAllRootBrowseCategoryNodes()
        {
            BrowseRootNode[] ret = null;
            try
            {
                InitializeWebService();
                ret = onlineWS.GetAllRootBrowseNodes();
            }
            catch (Exception e)
            {
                HandleExceptionGeneric(e);
            }

            return ret;
        }

        public string[] ws_GetCategories()
        {
            // Null on failure, as with the other lookups, but failures are handled differently
            // below.
            string[] ret = null;

            try
            {
                InitializeWebService();
                ret = onlineWS.GetCategories();
            }
            catch (Exception e)
            {
                // Unlike the other wrappers, this one shows a modal error dialog and does not
                // discard the client; the next wrapper's ping in InitializeWebService decides
                // whether to rebuild it.
                Trace.WriteLine(e.ToString());
                ShowDebugError("GetCategories", e);
            }
            return ret;
        }

        public UserRating[] ws_GetUserRatings(string QAPID)
        {
            UserRating[] ret = null;

            try
            {
                InitializeWebService();
                ret = onlineWS.GetUserRatings(QAPID);
            }
            catch (Exception e)
            {
                HandleExceptionGeneric(e);
            }
            return ret;
        }

        /// <summary>
        /// A failure is swallowed, so this cannot tell the caller whether the service is up;
        /// IsWebServiceUp returns that as a bool.
        /// </summary>
        public void ws_PingWS()
        {
            try
            {
                InitializeWebService();
                onlineWS.PingWS();
            }
            catch (Exception e)
            {
                HandleExceptionGeneric(e);
            }
        }
        public SubmissionTicket ws_StartSubmissionRequest(string originalFilename, string MD5)
        {
            // Null when the ticket could not be obtained, so callers should check it before
            // uploading or closing a submission.
            SubmissionTicket ret = null;
            try
            {
                InitializeWebService();
                ret = onlineWS.StartSubmissionRequest(originalFilename, MD5);
            }
            catch (Exception e)
            {
                HandleExceptionGeneric(e);
            }
            return ret;
        }

        public List<SubmissionTicket> ws_StartBulkSubmissionRequest(List<BulkSubmissionRequestItem> items)
        {
            // Follows the same null rules as ws_CloseBulkSubmissionRequest: null on failure or a
            // missing array, an empty list for an empty array.
            List<SubmissionTicket> retList = null;

            try
            {
                InitializeWebService();
                var retArray = onlineWS.StartBulkSubmissionRequest(items.ToArray());
                if (retArray != null)
                {
                    retList = new List<SubmissionTicket>();
                    retList.AddRange(retArray);
                }
            }
            catch (Exception e)
            {
                HandleExceptionGeneric(e);
            }

            return retList;
        }
        /// <summary>
        /// The start date is forwarded unchanged; any time zone handling is left to the service.
        /// </summary>
        public OnlineActivity[] ws_GetActivitiesBySubmitDate(DateTime startDate)
        {
            OnlineActivity[] ret = null;

            try
            {
                InitializeWebService();
                ret = onlineWS.GetActivitiesBySubmitDate(startDate);
            }
            catch (Exception e)
            {
                HandleExceptionGeneric(e);
            }
            return ret;
        }

        public string ws_GetBrowseCategoryCache(Guid rootCategoryID)
        {
            string ret = null;

            try
            {
                InitializeWebService();
                ret = onlineWS.GetBrowseCategoryCache(rootCategoryID);
            }
            catch (Exception e)
            {
                HandleExceptionGeneric(e);
            }
            return ret;
        }

        public OnlineActivity ws_GetSingleActivity(Guid activityID)
        {
            OnlineActivity ret = null;
            try
            {
                InitializeWebService();
                ret = onlineWS.GetActivity(activityID);
            }
            catch (Exception e)
            {
                HandleExceptionGeneric(e);
            }
            return ret;
        }

        public Guid? ws_AddBrowseCategory(Guid? parentID, string name, string description, string state, int? index)
        {
            // parentID and index are nullable and forwarded as they are; the new category id comes
            // back null on failure.
            Guid? ret = null;

            try
            {
                InitializeWebService();
                ret = onlineWS.AddBrowseCategory(parentID, name, description, state, index);
            }
            catch (Exception e)
            {
                HandleExceptionGeneric(e);
            }

            return ret;
        }

        public void ws_AddActivityToBrowseCategory(Guid browseCategoryID, Guid activityID, int? index)
        {
            try
            {
                InitializeWebService();
                onlineWS.AddActivityToBrowseCategory(browseCategoryID, activityID, index);
            }
            catch (Exception e)
            {
                HandleExceptionGeneric(e);
            }
        }

        public void ws_AddCategoryToBrowseCategory(Guid categoryID, Guid browseCategoryID)
        {
            try
            {
                InitializeWebService();
                onlineWS.AddCategoryToBrowseCategory(categoryID, browseCategoryID);
            }
            catch (Exception e)
            {
                HandleExceptionGeneric(e);
            }
        }

        public void ws_RemoveCategoryFromBrowseCategory(Guid categoryID, Guid browseCategoryID)
        {
            try
            {
                InitializeWebService();
                // Calls the service operation named RemoveCategoryToBrowseCategory with the
                // category id first.
                onlineWS.RemoveCategoryToBrowseCategory(categoryID, browseCategoryID);
            }
            catch (Exception e)
            {
                HandleExceptionGeneric(e);
            }
        }

        public string[] ws_GetCategoriesForBrowseCategory(Guid browseCategoryID)
        {
            string[] ret = null;
            try
            {
                InitializeWebService();
                ret = onlineWS.GetCategoriesForBrowseCategory(browseCategoryID);
            }
            catch (Exception e)
            {
                HandleExceptionGeneric(e);
            }

            return ret;
        }

        /// <summary>
        /// Asks the service to rebuild its cached browse tree for the given root;
        /// ws_GetBrowseCategoryCache reads that cache back as a string.
        /// </summary>
        public void ws_UpdateBrowseCategoryCache(Guid rootBrowseCategoryID)
        {
            try
            {
                InitializeWebService();
                onlineWS.BuildBrowseCategoryCache(rootBrowseCategoryID);
            }
            catch (Exception e)
            {
                HandleExceptionGeneric(e);
            }
        }

        public string ws_GetBrowseCategoryState(Guid browseCategoryID)
        {
            string ret = null;

            try
            {
                InitializeWebService();
                ret = onlineWS.GetBrowseCategoryState(browseCategoryID);
            }
            catch (Exception e)
            {
                HandleExceptionGeneric(e);
            }

            return ret;
        }

        public void ws_UpdateBrowseCategoryState(Guid browseCategory, string stateAbbr)
        {
            try
            {
                InitializeWebService();
                onlineWS.UpdateBrowseCategoryState(browseCategory, stateAbbr);
            }
            catch (Exception e)
            {
                HandleExceptionGeneric(e);
            }
        }

        public BrowseRootNode[] ws_GetRootBrowseCategoriesFiltered(string stateCode, string catIDs)
        {
            BrowseRootNode[] ret = null;

            try
            {
                // Only a null catIDs skips the request and returns null without touching the
                // client; an empty string is still sent, unlike in the Filtered1 variant.
                if (catIDs != null)
                {                    
                    InitializeWebService();
                    ret = onlineWS.GetBrowseCategoriesFiltered(stateCode, catIDs);
                }
            }
            catch (Exception e)
            {
                HandleExceptionGeneric(e);
            }
            return ret;
        }

        public BrowseRootNode[] ws_GetNoneStateSpecificCategories()
        {
            BrowseRootNode[] ret = null;

            try
            {
                InitializeWebService();
                ret = onlineWS.GetNoneStateSpecificBrowseCategories();
            }
            catch (Exception e)
            {
                HandleExceptionGeneric(e);
            }
            return ret;
        }

        public BrowseRootNode[] ws_GetRootBrowseCategoriesFiltered1(string stateCode, string catIDs)
        {
            BrowseRootNode[] ret = null;

            try
            {
                // Both null and empty catIDs skip the request, so passing "" returns null without
                // creating or pinging the client.
                if (!String.IsNullOrEmpty(catIDs))
                {
                    InitializeWebService();
                    ret = onlineWS.GetBrowseCategoriesFiltered1(stateCode, catIDs);
                }
            }
            catch (Exception e)
            {
                HandleExceptionGeneric(e);
            }
            return ret;
        }
        #endregion
        public void ws_LogUserSubmission(Guid userID, Guid activityID)
        {
            try
            {
                InitializeWebService();
                onlineWS.LogUserSubmission(activityID, userID);
            }
            catch (Exception e)
            {
                HandleExceptionGeneric(e);
            }
        }

        #endregion

        #region Event Handlers
        public void ws_UpdateBrowseCategoryName(Guid categoryID, string newName)
        {
            try
            {
                InitializeWebService();
                onlineWS.UpdateBrowseCategoryName(categoryID, newName);
            }
            catch (Exception e)
            {
                HandleExceptionGeneric(e);
            }
        }

        /// <summary>
        /// removeActivities is forwarded unchanged to DeleteBrowseCategory, which decides what
        /// happens to the activities in the category.
        /// </summary>
        public void ws_RemoveBrowseCategory(Guid categoryID, bool removeActivities)
        {
            try
            {
                InitializeWebService();
                onlineWS.DeleteBrowseCategory(categoryID, removeActivities);
            }
            catch (Exception e)
            {
                HandleExceptionGeneric(e);
            }
        }
        #endregion

        /// <summary>
        /// Forces a new client even when the current one works, which also starts a new empty
        /// cookie container, so the next request is made with no cookies from earlier calls.
        /// </summary>
        public void ResetWSObject()
        {
            onlineWS = null;
            InitializeWebService();
        }

        /// <summary>
        /// Blocks the calling thread until the user closes the dialog; ws_GetCategories is the only
        /// caller.
        /// </summary>
        private void ShowDebugError(string methodCall, Exception e)
        {
            MessageBox.Show(String.Format("Online Web Service Error:\r\n{0}\r\n{1}", methodCall, e.ToString()), "Web Service Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>
        /// The field is cleared before InitializeWebService runs, so that call takes the creation
        /// branch and builds a fresh client without pinging; with the field still set it would ping
        /// the broken client first. Any exception thrown while building the new client escapes this
        /// catch handler to the wrapper's caller.
        /// </summary>
        private void HandleExceptionGeneric(Exception e)
        {
            
            // null out the online web service object to force a destroy and recreation of the webservice object
            this.onlineWS = null;
            // trace out the exception
            Trace.WriteLine("ABCCCCCC: " + e.ToString());
            // recreate the web service object
            InitializeWebService();
                    
        }
    }
}
