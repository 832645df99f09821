/*
 * Wraps one lazily created media manager web service proxy in methods that each make sure the
 * proxy exists, forward a single call and turn any exception into a default return value.
 * InitializeWebService builds the proxy only while the shared onlineWS field is null, giving it a
 * new cookie container, an optional test environment URL and a web proxy from Helpers. When a
 * forwarded call throws, HandleWebServiceException discards the proxy and builds a new one, so
 * later calls start with an empty cookie container. Callers cannot tell a failed call from an
 * empty result: arrays and strings come back null, counts and sizes 0, and flags false.
 */
using System;
using System.Windows.Forms;
using System.Net;
using System.Diagnostics;
using Lorvator.Utility;


namespace Interact.WebServices
{
    public class MediaManagerWSManager
    {
        // WS object
        private MediaManagerWS.LorvatorMediaManagerWebService onlineWS;
        /// <summary>
        /// Reads the same field as GetWS without initializing anything, so it can be null if
        /// neither InitializeWebService nor a wrapper has run yet.
        /// </summary>
        public MediaManagerWS.LorvatorMediaManagerWebService OnlineWS
        {
            get { return onlineWS; }
        }

        /// <summary>
        /// Does nothing while a proxy already exists, so the call at the top of each wrapper reuses
        /// one instance and keeps its cookies between calls.
        /// </summary>
        public void InitializeWebService()
        {
            if (onlineWS == null)
            {
                try
                {
                    onlineWS = new MediaManagerWS.LorvatorMediaManagerWebService();
                    // A fresh container per proxy lets cookies set by the service carry across
                    // calls on this instance; they are lost whenever the proxy is rebuilt.
                    onlineWS.CookieContainer = new CookieContainer();
                    // When the test environment flag is off, Url keeps the value it had right
                    // after construction.
                    if (Lorvator.Utility.Helpers.UseTestEnvironment())
                        onlineWS.Url = "http://203.0.113.12/mmws/";

                    onlineWS.Timeout = 4000;
                    
                    onlineWS.Proxy = Helpers.SetupWebProxy();
                }
                catch (Exception ex)
                {
                    // Construction errors are only traced; nothing is rethrown to the caller.
                    Trace.WriteLine(ex.ToString());
                }
                finally
                {
                    // The finally block runs after the try body, so the timeout left on the proxy
                    // is 1200000 ms, that is 20 minutes, rather than the 4000 ms assigned above.
                    onlineWS.Timeout = 1200000;
                }
            }
        }

        /// <summary>
        /// Returns the current proxy as is, with no initialization; null before the first
        /// InitializeWebService.
        /// </summary>
        public MediaManagerWS.LorvatorMediaManagerWebService GetWS()
        {
            return (this.onlineWS);
        }


        /// <summary>
        /// Tests reachability with PingWS on the existing proxy only; it never creates one, so the
        /// result is false until InitializeWebService has run, and a failed ping is traced without
        /// resetting the proxy.
        /// </summary>
        public bool IsWebServiceUp()
        {
            bool bResult = false;

            try
            {
                if (onlineWS != null)
                {
                    onlineWS.PingWS();
                    bResult = true;
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex.ToString());
                bResult = false;
            }

            return (bResult);
        }


        /// <summary>
        /// Like every ws_ wrapper below, this calls InitializeWebService first so the proxy exists,
        /// then forwards exactly one call; any exception goes to HandleWebServiceException and is
        /// not rethrown, so the caller gets no sign of failure.
        /// </summary>
        public void ws_RemoveBrowseCategory(Guid categoryID)
        {
            try
            {
                InitializeWebService();
                onlineWS.DeleteBrowseCategory(categoryID);
            }
            catch (Exception ex)
            {
                HandleWebServiceException(ex);
            }
        }

        /// <summary>
        /// Returns the service's answer, or false when the call throws; parentCategoryID may be
        /// null and is passed through unchanged.
        /// </summary>
        public bool ws_AddBrowseCategory(string displayText, string description, int index, Guid? parentCategoryID)
        {
            bool bResult = false;

            try
            {
                InitializeWebService();
                bResult = onlineWS.AddBrowseCategory(displayText, description, index, parentCategoryID);
            }
            catch (Exception ex)
            {
                HandleWebServiceException(ex);
            }

            return (bResult);
        }

        public void ws_AddMediaItemToBrowseCategory(Guid MediaItemID, Guid BrowseCategoryID)
        {
            try
            {
                InitializeWebService();
                onlineWS.AddMediaItemToBrowseCategory(MediaItemID, BrowseCategoryID);
            }
            catch (Exception ex)
            {
                HandleWebServiceException(ex);
            }
        }

        public void ws_DeleteMediaItem(Guid mediaItemID)
        {
            try
            {
                InitializeWebService();
                onlineWS.DeleteMediaItem(mediaItemID);
            }
            catch (Exception ex)
            {
                HandleWebServiceException(ex);
            }
        }

        /// <summary>
        /// The Guid is sent in its string form; the returned string stays null if the call throws.
        /// </summary>
        public string ws_DownloadMedia(Guid mediaItemID)
        {
            string strURL = null;

            try
            {
                InitializeWebService();
                strURL = onlineWS.DownloadMedia(mediaItemID.ToString());
            }
            catch (Exception ex)
            {
                HandleWebServiceException(ex);
            }

            return (strURL);
        }

        /// <summary>
        /// Returns null rather than an empty array when the call fails, so callers must check
        /// before iterating.
        /// </summary>
        public MediaManagerWS.MediaItem[] ws_FindMediaCDL(string keywords, string categories, 
            string mediaType)
        {
            MediaManagerWS.MediaItem[] items = null;

            try
            {
                InitializeWebService();
                items = onlineWS.FindMediaCDL(keywords, categories, mediaType);
            }
            catch (Exception ex)
            {
                HandleWebServiceException(ex);
            }

            return (items);
        }

        public MediaManagerWS.FilterItem[] ws_GetAllCategories()
        {
            MediaManagerWS.FilterItem[] filters = null;

            try
            {
                InitializeWebService();
                filters = onlineWS.GetAllCategories();
            }
            catch (Exception ex)
            {
                HandleWebServiceException(ex);
            }

            return (filters);
        }

        public MediaManagerWS.MediaType[] ws_GetAllMediaTypes()
        {
            MediaManagerWS.MediaType[] mediaTypes = null;

            try
            {
                InitializeWebService();
                mediaTypes = onlineWS.GetAllMediaTypes();
            }
            catch (Exception ex)
            {
                HandleWebServiceException(ex);
            }

            return (mediaTypes);
        }

        public MediaManagerWS.MediaBrowseCategory[] ws_GetBrowseCategories()
        {
            MediaManagerWS.MediaBrowseCategory[] browseCategories = null;

            try
            {
                InitializeWebService();
                browseCategories = onlineWS.GetBrowseCategories();
            }
            catch (Exception ex)
            {
                HandleWebServiceException(ex);
            }

            return (browseCategories);
        }

        public string[] ws_GetMediaItemBrowseCategories(Guid mediaItemID)
        {
            string[] categories = null;

            try
            {
                InitializeWebService();
                categories = onlineWS.GetMediaItemBrowseCategories(mediaItemID);
            }
            catch (Exception ex)
            {
                HandleWebServiceException(ex);
            }

            return (categories);
        }

        /// <summary>
        /// A result of 0 can mean either that nothing matched filterChar or that the call failed.
        /// </summary>
        public int ws_GetMediaItemCountFiltered(string filterChar)
        {
            int nResult = 0;

            try
            {
                InitializeWebService();
                nResult = onlineWS.GetMediaItemCountFiltered(filterChar);
            }
            catch (Exception ex)
            {
                HandleWebServiceException(ex);
            }

            return (nResult);
        }

        public MediaManagerWS.FilterItem[] ws_GetMediaItemFilters(string mediaID)
        {
            MediaManagerWS.FilterItem[] filters = null;

            try
            {
                InitializeWebService();
                filters = onlineWS.GetMediaItemFilters(mediaID);
            }
            catch (Exception ex)
            {
                HandleWebServiceException(ex);
            }

            return (filters);
        }

        /// <summary>
        /// The id is sent as a string, and 0 comes back both for an empty item and for a failed
        /// call.
        /// </summary>
        public long ws_GetMediaItemSize(Guid mediaItemID)
        {
            long result = 0;

            try
            {
                InitializeWebService();
                result = onlineWS.GetMediaItemSize(mediaItemID.ToString());
            }
            catch (Exception ex)
            {
                HandleWebServiceException(ex);
            }

            return (result);
        }

        public MediaManagerWS.MediaItem[] ws_GetMediaItemsFiltered(string filterChar)
        {
            MediaManagerWS.MediaItem[] mediaItems = null;

            try
            {
                InitializeWebService();
                mediaItems = onlineWS.GetMediaItemsFiltered(filterChar);
            }
            catch (Exception ex)
            {
                HandleWebServiceException(ex);
            }

            return (mediaItems);
        }

        public MediaManagerWS.MediaItem[] ws_GetMediaItemsInBrowseCategory(Guid browseCategoryID)
        {
            MediaManagerWS.MediaItem[] mediaItems = null;

            try
            {
                InitializeWebService();
                mediaItems = onlineWS.GetMediaItemsInBrowseCategory(browseCategoryID);
            }
            catch (Exception ex)
            {
                HandleWebServiceException(ex);
            }

            return (mediaItems);
        }

        /// <summary>
        /// Fetches one page of results for the given paging session and page index; null on
        /// failure.
        /// </summary>
        public MediaManagerWS.MediaItem[] ws_GetMediaPage(Guid pageSessionID, int pageIndex)
        {
            MediaManagerWS.MediaItem[] items = null;

            try
            {
                InitializeWebService();
                items = onlineWS.GetMediaPage(pageSessionID, pageIndex);
            }
            catch (Exception ex)
            {
                HandleWebServiceException(ex);
            }

            return (items);
        }

        public MediaManagerWS.MediaBrowseCategory[] ws_GetNestedBrowseCategories()
        {
            MediaManagerWS.MediaBrowseCategory[] browseCategories = null;

            try
            {
                InitializeWebService();
                browseCategories = onlineWS.GetNestedBrowseCategories();
            }
            catch (Exception ex)
            {
                HandleWebServiceException(ex);
            }

            return (browseCategories);
        }
        
        public void ws_SetMediaItemFilters(string mediaID, string filterIDs)
        {
            try
            {
                InitializeWebService();
                onlineWS.SetMediaItemFilters(mediaID, filterIDs);
            }
            catch (Exception ex)
            {
                HandleWebServiceException(ex);
            }
        }
        
        /// <summary>
        /// Forwards every argument unchanged, including the caller-computed fileMD5 and the
        /// optional mediaItemID; a failed upload is only traced, so the caller cannot detect it.
        /// </summary>
        public void ws_SubmitNewMediaItem(byte[] fileContents, string filename,
            MediaManagerWS.MediaTypes type, string[] keywords, string[] categories,
            byte[] fileMD5, string description, int license, string source,
            bool internelBit, string internalComment, Guid? mediaItemID)
        {
            try
            {
                InitializeWebService();
                onlineWS.SubmitNewMediaItem(fileContents, filename, type, keywords,
                    categories, fileMD5, description, license, source, internelBit,
                    internalComment, mediaItemID);
            }
            catch (Exception ex)
            {
                HandleWebServiceException(ex);
            }
        }

        /// <summary>
        /// Sends the new index for the category whose Guid is given in browseCategoryIndex.
        /// </summary>
        public void ws_UpdateBrowseCategoryIndex(Guid browseCategoryIndex, int index)
        {
            try
            {
                InitializeWebService();
                onlineWS.UpdateBrowseCategoryIndex(browseCategoryIndex, index);
            }
            catch (Exception ex)
            {
                HandleWebServiceException(ex);
            }
        }
        
        public void ws_UpdateMediaItem(Guid mediaItemID, string description, int license,
            string source, bool internalBit, string keywords, string filename,
            string internalComment)
        {
            try
            {
                InitializeWebService();
                onlineWS.UpdateMediaItem(mediaItemID, description, license, source,
                    internalBit, keywords, filename, internalComment);
            }
            catch (Exception ex)
            {
                HandleWebServiceException(ex);
            }
        }

        /// <summary>
        /// False is returned both when the service reports the MD5 as not registered and when the
        /// call itself fails.
        /// </summary>
        public bool ws_IsItemRegistered(string MD5)
        {
            bool result = false;

            try
            {
                InitializeWebService();
                result = onlineWS.IsItemAlreadyRegistered(MD5);
            }
            catch (Exception ex)
            {
                HandleWebServiceException(ex);
            }

            return (result);
        }

        #region Private Methods

        /// <summary>
        /// Shows a modal error box containing the given method name and the full exception text.
        /// </summary>
        private void ShowDebugError(string methodCall, Exception e)
        {
            MessageBox.Show(string.Format("Online Web Service Error:\r\n{0}\r\n{1}",
                methodCall, e.ToString()), "Web Service Error",
                MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>
        /// Replaces the proxy after any wrapper failure and then traces the exception, so the next
        /// wrapper call runs on a new instance with a new cookie container, URL choice and web
        /// proxy.
        /// </summary>
        private void HandleWebServiceException(Exception ex)
        {
            // Clearing the field first is required because InitializeWebService does nothing while
            // a proxy exists.
            onlineWS = null;
            InitializeWebService();
            Trace.WriteLine(ex.ToString());
        }
        #endregion
    }
}
