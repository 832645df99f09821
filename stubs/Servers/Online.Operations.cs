// Stand-in for the online services that 001 calls (see Online.cs): the operations, by local name. Arguments are
// read by position, as the client proxies send them; each answer is worked out from the store.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace Stubs.Servers
{
    public partial class Online
    {
        Dictionary<string, Func<Call, object>> Operations()
        {
            return new Dictionary<string, Func<Call, object>>
            {
                // APOWS: sign-in, states and districts
                { "PingWS", c => true },
                { "AuthenticateUserV3", c => SignIn(c[0], c[1], c[2]) },
                { "GetRegisteredStates", c => All("State").Select(s => As("State", s, "Name", "Name", "StateID", "StateID")).ToList() },
                { "GetDistrictsUnderState", c => Where("District", "StateID", c[0]).Select(d => As("DistrictInfo", d, "DistrictID", "DistrictID", "DistrictName", "DistrictName")).ToList() },
                { "GetAllRegisteredStatesV2", c => All("State").Select(s => As("OnlineSite", s, "OnlineID", "StateID", "Name", "Name")).ToList() },
                { "GetAllDistrictsUnderStateV2", c => Where("District", "StateID", c[0]).Select(d => As("OnlineSite", d, "OnlineID", "DistrictID", "Name", "DistrictName", "ParentID", "StateID")).ToList() },
                { "AddNewDistrictV2", c => Add(Record("District", c.Args[0]), "DistrictID") != null && Add(Record("OnlineAccount", c.Args[1]), "OnlineID") != null },
                { "AddNewDistrictWithoutDatabase", c => Add(Record("District", c.Args[0]), "DistrictID") },
                { "GetStandardsForState", c => Where("Standard", "State", c[0]).Select(ID).ToList() },
                { "GetLatestProductXML", c => new XElement("Products", All("Product").Where(p => (int)p.Element("Version") > int.Parse(c[0]))).ToString() },
                { "debug_ThrowException", c => { throw new Fault("debug_ThrowException was called"); } },
                // APOWS: users
                { "DoesUserExistInDynamicDBV2", c => Where("OnlineAccount", "Username", c[0]).Any() },
                { "DoesAssignedIDExistsDynamicDBV2", c => Where("OnlineAccount", "AssignedID", c[0]).Any() },
                { "AddNewUserV2", c => AddAccount(Record("OnlineAccount", c.Args[0])) },
                { "UpdateUserV2", c => Update(Record("OnlineAccount", c.Args[0])) },
                { "RemoveUserV2", c => Remove("OnlineAccount", c[0]) },
                { "AddUserToSiteV2", c => Set("OnlineAccount", c[0], "SiteID", c[1]) },
                { "MoveUserToSiteV2", c => Done(Set("OnlineAccount", c[0], "SiteID", c[1])) },
                { "GetUsersRegisteredSiteV2", c => (string)Find("OnlineAccount", c[0])?.Element("SiteID") ?? Guid.Empty.ToString() },
                { "FindUsersV2", c => All("OnlineAccount").Where(a => Matches(a, c[1], c[0], "Username", "FirstName", "LastName", "AssignedID")).ToList() },
                { "GetUsersOfRoleV2", c => Where("OnlineAccount", "Type", c[0]) },
                { "GetUserInformationV2", c => Where("OnlineAccount", "Username", c[0]).FirstOrDefault() },
                { "GetUserInformationFromDistrictV2", c => Where("OnlineAccount", "Username", c[1]).FirstOrDefault(a => Is(a, "DistrictID", c[0])) },
                { "GetUserInformationByAssignedIDV2", c => Where("OnlineAccount", "AssignedID", c[0]).FirstOrDefault() },
                { "GetUserInformationByOnlineIDV2", c => Where("OnlineAccount", "OnlineID", c[1]).FirstOrDefault(a => Is(a, "DistrictID", c[0])) },
                { "GetUserInformationByAssignedID", c => Rename("UserInformation", Where("OnlineAccount", "AssignedID", c[0]).FirstOrDefault()) },
                { "GetUserInformationByUsername", c => Where("OnlineAccount", "Username", c[0]) },
                { "GetUsersPasswordV2", c => (string)Where("OnlineAccount", "OnlineID", c[1]).FirstOrDefault(a => Is(a, "DistrictID", c[0]))?.Element("Password") },
                { "UpdateUserPassword", c => Where("OnlineAccount", "OnlineID", c[0]).Any(a => (string)a.Element("Password") == c[1]) && Set("OnlineAccount", c[0], "Password", c[2]) ? 0 : -1 },
                // APOWS: sites
                { "AddNewSiteV2", c => Add(Record("OnlineSite", c.Args[0]), "OnlineID") != null },
                { "IsSiteRegisteredV2", c => Where("OnlineSite", "Name", c[0]).Any() },
                { "GetSitesV2", c => All("OnlineSite").Where(s => c[0] == null || Is(s, "ParentID", c[0])).Select(s => Rename("Site", s)).ToList() },
                { "GetSiteInformationV2", c => Find("OnlineSite", c[0]) },
                { "UpdateSiteV2", c => Update(Record("OnlineSite", c.Args[0])) },
                { "RemoveSiteV2", c => Remove("OnlineSite", c[0]) },
                { "GetTeachersForSiteV2", c => Where("OnlineAccount", "SiteID", c[0]).Where(a => Is(a, "Type", "Teacher")).ToList() },
                // APOWS: classes
                { "AddNewClassV2", c => Add(Record("OnlineClass", c.Args[0]), "ClassID") != null },
                { "GetClassesForDistrict", c => All("OnlineClass").ToList() },
                { "GetTeacherClassesV2", c => Where("OnlineClass", "TeacherID", c[0]) },
                { "GetClassList", c => Where("OnlineClass", "TeacherID", c[0]).Select(k => Rename("Class", k)).ToList() },
                { "RemoveClassV2", c => Done(Remove("OnlineClass", c[0])) },
                { "UpdateClassName", c => Done(Set("OnlineClass", c[0], "Name", c[1])) },
                { "AddStudentToClassV2", c => Done(Add(new XElement("ClassMember", new XElement("ClassMemberID"), new XElement("ClassID", c[0]), new XElement("OnlineID", c[1])), "ClassMemberID")) },
                { "RemoveStudentToClassV2", c => Done(Remove(Where("ClassMember", "ClassID", c[0]).Where(m => Is(m, "OnlineID", c[1])))) },
                { "GetClassParticipantsV2", c => Members(c[0]).ToList() },
                { "GetStudentList", c => Members(c[0]).Select(a => As("Participant", a, "ParticipantID", "AssignedID", "FirstName", "FirstName", "LastName", "LastName", "SystemID", "OnlineID")).ToList() },
                // APOWS: results files
                { "SubmitResultsFileV2", c => SubmitResults(c[0], c[1], c.Args[2]) },
                { "GetResultsFileStatusV2", c => (string)Submission(c[0]).Element("Status") },
                { "GetResultsFileErrorDetails", c => (string)Submission(c[0]).Element("ErrorDetails") },
                // Licences and activation: a licence server's part, always refused
                { "GetAllDistrictsForLicensing", Refuse },
                { "GetUserLicensesV2", Refuse },
                { "GetDistrictWideLicensesV2", Refuse },
                { "GetSiteWideLicensesV2", Refuse },
                { "GetUserWideLicensesV2", Refuse },
                { "AddNewLicense", Refuse },
                { "RemoveLicenseV2", Refuse },
                { "GetActivationNumber", Refuse },
                { "ActivateClient", Refuse },
                { "AddLicense", Refuse },
                { "GetUserLicenses", Refuse },
                { "RemoveLicense", Refuse },

                // DrabeVik and LorvatorOnlineWS: account ids and groups
                { "GetIDFromLegacyID", c => (string)Where("OnlineAccount", "OnlineID", c[0]).FirstOrDefault()?.Element("AccountID") },
                { "GetAccontGroups", c => Groups("Member", (string)Where("OnlineAccount", "AccountID", c["accountID"]).FirstOrDefault()?.Element("OnlineID"), c["type"]) },
                { "GetMemberGroups", c => Groups("Member", c[0], c[1]) },
                { "GetOwnerGroups", c => Groups("Owner", c[0], c[1]) },
                // DrabeVik: a forgotten password is found by username, and its e-mail is queued when the client sends it back
                { "RetrieveForgottenPassword", c => Where("OnlineAccount", "Username", c[0]).Select(a => As("PasswordRetrievalResult", a, "Username", "Username")).FirstOrDefault() },
                { "SubmitPasswordRetrievalEmailToTaskQueue", c => c[0] != null && Add(Record("PasswordRetrievalEmail", c.Args[0]), "EmailID") != null },

                // Activity library
                { "AddUserRating", c => Add(new XElement("UserRating", new XElement("RatingID"), new XElement("ActivityID", c[0]), new XElement("Rating", c[1]), new XElement("Comment", c[2])), "RatingID") },
                { "GetUserRatings", c => Where("UserRating", "ActivityID", c[0]) },
                { "GetActivityAverageRating", c => (int)Math.Round(Where("UserRating", "ActivityID", c[0]).Select(r => (int)r.Element("Rating")).DefaultIfEmpty().Average()) },
                { "StartSubmissionRequest", c => Ticket(new XElement("SubmissionTicket", new XElement("Filename", c[0]), new XElement("MD5", c[1]))) },
                { "StartBulkSubmissionRequest", c => c.Args[0].Elements().Select(i => Ticket(Record("SubmissionTicket", i))).ToList() },
                { "CloseSubmissionRequest", c => CloseSubmission(c[0], c[1], c[2], c[3], c[4], c[5], c[6], c[7]) ? null : Refuse("No submission was started as " + c[0]) },
                { "CloseBulkSubmissionRequest", c => c.Args[0].Elements().Select(i => new Func<string, string>(f => (string)i.Elements().FirstOrDefault(e => e.Name.LocalName == f)))
                    .Where(f => !CloseSubmission(f("ticketID"), f("keywords"), f("designation"), f("categories"), f("name"), f("description"), f("fileSize"), f("originalFilename"))).Select(f => "UNKNOWNERROR").ToList() },
                { "FindActivities", FindActivities },
                { "FindActivitiesV2", FindActivities },
                { "GetActivity", c => Find("OnlineActivity", c[0]) },
                { "GetActivityDetails", c => Rename("ActivityPreview", Find("OnlineActivity", c[1]) ?? Find("OnlineActivity", c[0])) },
                { "GetActivityDetails1", c => Rename("ActivityPreview", Find("OnlineActivity", c[1]) ?? Find("OnlineActivity", c[0])) },
                { "DownloadActivity", c => Find("OnlineActivity", c[0]) == null ? null : Link(Find("OnlineActivity", c[0])) },
                { "GetActivitiesBySubmitDate", c => All("OnlineActivity").Where(a => (DateTime)a.Element("SubmitDate") >= DateTime.Parse(c[0])).ToList() },
                { "GetAllDesignationTypes", c => All("OnlineActivity").Select(a => (string)a.Element("Designation")).Distinct().ToList() },
                { "GetCategories", c => All("OnlineActivity").SelectMany(a => ((string)a.Element("Categories")).Split(',')).Select(k => k.Trim()).Distinct().ToList() },
                { "GetAllPackages", c => All("Package").ToList() },
                { "LogUserSubmission", c => Add(new XElement("UserSubmission", new XElement("SubmissionID"), new XElement("ActivityID", c[0]), new XElement("UserID", c[1])), "SubmissionID") },
                // Browse categories of the activity library, and of the media library (which names two operations alike)
                { "AddBrowseCategory", c => Media(c) ? (object)(Add(new XElement("MediaBrowseCategory", new XElement("BrowseCategoryID"), new XElement("Name", c[0]), new XElement("Description", c[1]), new XElement("Index", c[2]), new XElement("ParentID", c[3])), "BrowseCategoryID") != null)
                    : ID(Add(new XElement("BrowseRootNode", new XElement("BrowseCategoryID"), new XElement("ParentID", c[0]), new XElement("Name", c[1]), new XElement("Description", c[2]), new XElement("State", c[3]), new XElement("Index", c[4])), "BrowseCategoryID")) },
                { "DeleteBrowseCategory", c => Done(Remove(Media(c) ? "MediaBrowseCategory" : "BrowseRootNode", c[0])) },
                { "AddActivityToBrowseCategory", c => Done(Append("BrowseRootNode", c[0], "Activity", c[1])) },
                { "AddCategoryToBrowseCategory", c => Done(Append("BrowseRootNode", c[1], "Category", c[0])) },
                { "RemoveCategoryToBrowseCategory", c => Done(Remove(Find("BrowseRootNode", c[1])?.Elements("Category").Where(k => k.Value == c[0]) ?? new XElement[0])) },
                { "GetCategoriesForBrowseCategory", c => Find("BrowseRootNode", c[0])?.Elements("Category").Select(k => k.Value).ToList() },
                { "GetBrowseCategoryState", c => (string)Find("BrowseRootNode", c[0])?.Element("State") },
                { "UpdateBrowseCategoryState", c => Done(Set("BrowseRootNode", c[0], "State", c[1])) },
                { "UpdateBrowseCategoryName", c => Done(Set("BrowseRootNode", c[0], "Name", c[1])) },
                { "GetAllRootBrowseNodes", c => All("BrowseRootNode").Where(b => (string)b.Element("ParentID") == "").ToList() },
                { "GetNoneStateSpecificBrowseCategories", c => All("BrowseRootNode").Where(b => (string)b.Element("State") == "").ToList() },
                { "GetBrowseCategoriesFiltered", c => BrowseFiltered(c[0], c[1]) },
                { "GetBrowseCategoriesFiltered1", c => BrowseFiltered(c[0], c[1]) },
                { "BuildBrowseCategoryCache", c => Done(Find("BrowseRootNode", c[0])) },
                { "GetBrowseCategoryCache", c => BrowseTree(Find("BrowseRootNode", c[0]))?.ToString() },

                // Media library
                { "FindMediaCDL", c => All("MediaItem").Where(m => Matches(m, c[0], "Filename", "Description", "Keywords") && In(m, "Categories", c[1]) && In(m, "MediaType", c[2])).ToList() },
                { "IsItemAlreadyRegistered", c => Where("MediaItem", "MD5", c[0]).Any() },
                { "SubmitNewMediaItem", c => Done(Add(new XElement("MediaItem", new XElement("MediaItemID", c["mediaItemID"]), new XElement("Filename", c["filename"]), new XElement("Description", c["description"]),
                    new XElement("Keywords", string.Join(" ", c.List("keywords"))), new XElement("Categories", string.Join(",", c.List("categories"))), new XElement("MediaType", c["type"]), new XElement("Filters"),
                    new XElement("Size", Convert.FromBase64String(c["fileContents"] ?? "").Length), new XElement("MD5", Md5(Convert.FromBase64String(c["fileContents"] ?? ""))),
                    new XElement("License", c["license"]), new XElement("Source", c["source"])), "MediaItemID")) },
                { "UpdateMediaItem", c => Done(new[] { "Description", "License", "Source", "", "Keywords", "Filename" }.Select((f, i) => f == "" || Set("MediaItem", c[0], f, c[i + 1])).ToList()) },
                { "DeleteMediaItem", c => Done(Remove("MediaItem", c[0])) },
                { "DownloadMedia", c => Find("MediaItem", c[0]) == null ? null : Link(Find("MediaItem", c[0])) },
                { "GetMediaItemSize", c => (long?)Find("MediaItem", c[0])?.Element("Size") ?? 0 },
                { "GetMediaItemsFiltered", c => All("MediaItem").Where(m => ((string)m.Element("Filename")).StartsWith(c[0] ?? "", StringComparison.OrdinalIgnoreCase)).ToList() },
                { "GetMediaItemCountFiltered", c => All("MediaItem").Count(m => ((string)m.Element("Filename")).StartsWith(c[0] ?? "", StringComparison.OrdinalIgnoreCase)) },
                { "GetAllCategories", c => All("FilterItem").ToList() },
                { "GetAllMediaTypes", c => All("MediaType").ToList() },
                { "GetMediaItemFilters", c => All("FilterItem").Where(f => ((string)Find("MediaItem", c[0])?.Element("Filters") ?? "").Split(',').Contains(ID(f))).ToList() },
                { "SetMediaItemFilters", c => Done(Set("MediaItem", c[0], "Filters", c[1])) },
                { "GetBrowseCategories", c => All("MediaBrowseCategory").Where(b => (string)b.Element("ParentID") == "").ToList() },
                { "GetNestedBrowseCategories", c => All("MediaBrowseCategory").ToList() },
                { "UpdateBrowseCategoryIndex", c => Done(Set("MediaBrowseCategory", c[0], "Index", c[1])) },
                { "AddMediaItemToBrowseCategory", c => Done(Append("MediaBrowseCategory", c[1], "MediaItem", c[0])) },
                { "GetMediaItemsInBrowseCategory", c => MediaIn(c[0]).ToList() },
                { "GetMediaItemBrowseCategories", c => All("MediaBrowseCategory").Where(b => b.Elements("MediaItem").Any(m => m.Value == c[0])).Select(b => (string)b.Element("Name")).ToList() },
                { "GetMediaPage", c => (Find("MediaBrowseCategory", c[0]) == null ? All("MediaItem") : MediaIn(c[0])).Skip(10 * int.Parse(c[1])).Take(10).ToList() },

                // Content search: activities and media whose words hold any word of the search XML
                { "FindContentItems", c => Search(XElement.Parse(c[0]), int.Parse(c[1] ?? "80")) },

                // Virtual remote: a presenter's sessions, presentations and classes, and participants' help requests
                { "AuthenticateUser", c => Done(Account(c[0], c[1]) ?? Refuse("Refused: unknown username or password.")) },
                { "RegisterNewSessionKey", c => Add(new XElement("SessionKey", new XElement("SessionKeyID"), new XElement("PresenterID", c[0]), new XElement("Key", new Random().Next(100000, 999999)), new XElement("ConfigXML", c[1])), "SessionKeyID") },
                { "GetPresenterSessionKeys", c => Where("SessionKey", "PresenterID", c[0]) },
                { "RegisterNewPresentation", c => Add(new XElement("PresentationDetails", new XElement("PresentationID"), new XElement("PresenterID", (string)c.Args[0].Descendants().FirstOrDefault(e => e.Name.LocalName == "PresenterID")),
                    new XElement("Active", true), new XElement("Settings", c.Args[0].Elements())), "PresentationID") },
                { "GetPresenterActivePresentations", c => Where("PresentationDetails", "PresenterID", c[0]).Where(p => Is(p, "Active", "true")).ToList() },
                { "ClosePresentation", c => Done(Set("PresentationDetails", c[0], "Active", "false")) },
                { "GetActivePresentationDetails", c => Rename("ActivePresentationDetails", Where("PresentationDetails", "PresentationID", c[0]).FirstOrDefault(p => Is(p, "Active", "true"))) },
                { "GetFinalPresentationDetails", c => Rename("FinalPresentationDetails", Where("PresentationDetails", "PresentationID", c[0]).FirstOrDefault(p => Is(p, "Active", "false"))) },
                { "GetLatestPresentationDetails", c => Rename("LatestPresentationDetails", Find("PresentationDetails", c[0])) },
                { "RegisterClass", c => Add(Record("Class", c.Args[0]), "ClassID") },
                { "GetPresenterClasses", c => Where("Class", "PresenterID", c[0]) },
                { "SendPresenterEvent", c => Done(Add(Record("PresenterEvent", c.Args[0]), "EventID")) },
                { "GetRequestHelpItems", c => Where("RequestHelp", "PresentationID", c[0]) },
                { "ClearAllHelpRequests", c => Done(Remove(Where("RequestHelp", "PresentationID", c[0]))) },
                { "ClearHelpRequestItem", c => Done(Remove(Where("RequestHelp", "PresentationID", c[0]).Where(r => Is(r, "ParticipantID", c[1])))) },
            };
        }

        // Only an account with its password signs in. Given another district than its own, it is not signed in and is
        // offered its own district to choose (the mappings).
        XElement SignIn(string username, string password, string districtID)
        {
            var account = Account(username, password);
            bool inDistrict = account != null && (districtID == null || districtID == Guid.Empty.ToString() || Is(account, "DistrictID", districtID));
            var info = new XElement("AuthenticateInfo", new XElement("Authenticated", inDistrict), new XElement("MappingSelection", false));
            if (account != null && !inDistrict)
            {
                info.Add(new XElement("Mappings", As("DistrictMapping", account, "DistrictName", "DistrictName", "DistrictID", "DistrictID")));
            }
            if (inDistrict)
            {
                account.SetElementValue("SignedIn", true);
                info.Add(new XElement("AccountInformation", account.Elements().Where(f => f.Name != "Password" && f.Name != "SignedIn")));
            }
            return info;
        }

        bool AddAccount(XElement account)
        {
            if ((string)account.Element("Username") != null && Where("OnlineAccount", "Username", (string)account.Element("Username")).Any())
            {
                return false;
            }
            return Add(account, "OnlineID") != null;
        }

        bool Append(string type, string id, string field, string value)
        {
            var r = Find(type, id);
            r?.Add(new XElement(field, value));
            return r != null;
        }

        bool Set(string type, string id, string field, string value)
        {
            var r = Find(type, id);
            r?.SetElementValue(field, value);
            return r != null;
        }

        IEnumerable<XElement> Members(string classID)
        {
            return Where("ClassMember", "ClassID", classID).Select(m => Find("OnlineAccount", (string)m.Element("OnlineID"))).Where(a => a != null);
        }

        // A results file is taken when its root element holds at least one result; otherwise its error is kept. The
        // status stays UNKNOWN, the only status the client's proxy knows.
        string SubmitResults(string districtID, string userID, XElement file)
        {
            var root = file.Elements().FirstOrDefault();
            string error = root == null ? "The results file is empty." : !root.HasElements ? "The results file " + root.Name.LocalName + " holds no results." : null;
            var record = Add(new XElement("ResultsFile", new XElement("SubmissionID"), new XElement("DistrictID", districtID), new XElement("UserID", userID),
                new XElement("Status", "UNKNOWN"), new XElement("ErrorDetails", error ?? ""), new XElement("Content", root)), "SubmissionID");
            return ID(record);
        }

        XElement Submission(string id)
        {
            var file = Find("ResultsFile", id);
            if (file == null) throw new Fault("No results file was submitted as " + id);
            return file;
        }

        List<XElement> Groups(string role, string accountID, string type)
        {
            return All("Group").Where(g => g.Elements(role).Any(m => m.Value == accountID) && (type == null || Is(g, "Type", type))).ToList();
        }

        bool Media(Call c)
        {
            return c.Ns.NamespaceName.IndexOf("Media", StringComparison.OrdinalIgnoreCase) >= 0;
        }

        XElement Ticket(XElement ticket)
        {
            ticket.AddFirst(new XElement("TicketID"));
            return Add(ticket, "TicketID");
        }

        // A submission is closed into a new activity of the library. The client's proxy knows no status but
        // UNKNOWNERROR: a closed submission answers no status, an unknown ticket a fault (the bulk call lists one
        // UNKNOWNERROR for each item it could not close).
        bool CloseSubmission(string ticketID, string keywords, string designation, string categories, string name, string description, string fileSize, string filename)
        {
            var ticket = Find("SubmissionTicket", ticketID);
            if (ticket == null) return false;
            ticket.Remove();
            Add(new XElement("OnlineActivity", new XElement("ActivityID"), new XElement("Name", name), new XElement("Description", description), new XElement("Keywords", keywords),
                new XElement("Categories", categories), new XElement("Designation", designation), new XElement("SubmitDate", DateTime.Now.ToString("s")),
                new XElement("Filename", filename ?? (string)ticket.Element("Filename")), new XElement("FileSize", fileSize), new XElement("MD5", (string)ticket.Element("MD5"))), "ActivityID");
            return true;
        }

        object FindActivities(Call c)
        {
            return All("OnlineActivity").Where(a => Matches(a, c[0], "Name", "Description", "Keywords") && In(a, "Categories", c[1]) && In(a, "Designation", c[2])).ToList();
        }

        List<XElement> BrowseFiltered(string state, string categories)
        {
            return All("BrowseRootNode").Where(b => (string)b.Element("ParentID") == "" && (Is(b, "State", state) || b.Elements("Category").Any(k => (categories ?? "").Split(',').Contains(k.Value)))).ToList();
        }

        XElement BrowseTree(XElement node)
        {
            return node == null ? null : new XElement("BrowseCategory", new XAttribute("ID", ID(node)), new XAttribute("Name", (string)node.Element("Name")),
                node.Elements("Activity").Select(a => Find("OnlineActivity", a.Value)).Where(a => a != null).Select(a => new XElement("Activity", new XAttribute("ID", ID(a)), new XAttribute("Name", (string)a.Element("Name")))),
                All("BrowseRootNode").Where(b => Is(b, "ParentID", ID(node))).Select(BrowseTree));
        }

        IEnumerable<XElement> MediaIn(string categoryID)
        {
            return (Find("MediaBrowseCategory", categoryID)?.Elements("MediaItem") ?? new XElement[0]).Select(m => Find("MediaItem", m.Value)).Where(m => m != null);
        }

        XElement Search(XElement query, int max)
        {
            string words = string.Join(" ", query.DescendantsAndSelf().SelectMany(e => e.Attributes().Select(a => a.Value).Concat(e.Nodes().OfType<XText>().Select(t => t.Value))));
            var found = All("OnlineActivity").Where(a => Matches(a, words, "Name", "Description", "Keywords"))
                .Concat(All("MediaItem").Where(m => Matches(m, words, "Filename", "Description", "Keywords"))).ToList();
            return new XElement("SearchResultSerializeable", new XElement("TotalCount", found.Count),
                new XElement("Items", found.Take(max).Select(r => new XElement("ContentItem", new XElement("ID", ID(r)), new XElement("Type", r.Name.LocalName),
                    new XElement("Name", (string)r.Element("Name") ?? (string)r.Element("Filename")), new XElement("Url", Link(r))))));
        }

        // For operations that answer nothing: the work is done by the argument.
        static object Done(object work)
        {
            return null;
        }

        static XElement Rename(string type, XElement r)
        {
            return r == null ? null : new XElement(type, r.Elements());
        }
    }
}
