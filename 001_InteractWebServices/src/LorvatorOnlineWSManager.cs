using System;
using System.Collections.Generic;
using System.Linq;
using Interact.WebServices.LorvatorOnlineWS;

namespace Interact.WebServices
{
    public class LorvatorOnlineWSManager
    {

        #region static control

        /// <summary>
        /// Created lazily with the proxy's own default URL. No cookie container or proxy settings
        /// are set here.
        /// </summary>
        static LorvatorOnlineWebService ws;
        public static LorvatorOnlineWebService WS
        {
            get
            {
                if (ws == null)
                {
                    ws = new LorvatorOnlineWebService();
                }

                return ws;
            }
        }

        #endregion

        #region

        public static IEnumerable<Group> GetMemberGroups(Guid memberID, GroupTypes? type)
        {
            var groups = WS.GetMemberGroups(memberID, type);
            // An empty array is returned as null, so callers only need to check for null.
            if (groups == null || groups.Length < 1)
            {
                return null;
            }

            return groups.ToList();
        }

        public static IEnumerable<Group> GetOwnerGroups(Guid ownerID, GroupTypes? type)
        {
            var groups = WS.GetOwnerGroups(ownerID, type);
            if (groups == null || groups.Length < 1)
            {
                return null;
            }

            return groups.ToList();
        }

        #endregion

    }
}
