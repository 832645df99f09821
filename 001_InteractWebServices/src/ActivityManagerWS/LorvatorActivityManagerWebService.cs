namespace Interact.WebServices.ActivityManagerWS {
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3761.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="LorvatorActivityManagerWebServiceSoap", Namespace="http://Lorvator.com/LorvatorActivityManager/")]
    public partial class LorvatorActivityManagerWebService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private bool useDefaultCredentialsSetExplicitly;
        
        /// <remarks/>
        public LorvatorActivityManagerWebService() {
            this.Url = global::Interact.WebServices.Properties.Settings.Default.Interact_WebServices_ActivityManagerWS_LorvatorActivityManagerWebService;
            if ((this.IsLocalFileSystemWebService(this.Url) == true)) {
                this.UseDefaultCredentials = true;
                this.useDefaultCredentialsSetExplicitly = false;
            }
            else {
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }
        
        /// <remarks/>
        public new string Url {
            get {
                return base.Url;
            }
            set {
                if ((((this.IsLocalFileSystemWebService(base.Url) == true) 
                            && (this.useDefaultCredentialsSetExplicitly == false)) 
                            && (this.IsLocalFileSystemWebService(value) == false))) {
                    base.UseDefaultCredentials = false;
                }
                base.Url = value;
            }
        }
        
        /// <remarks/>
        public new bool UseDefaultCredentials {
            get {
                return base.UseDefaultCredentials;
            }
            set {
                base.UseDefaultCredentials = value;
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://Lorvator.com/LorvatorActivityManager/PingWS", RequestNamespace="http://Lorvator.com/LorvatorActivityManager/", ResponseNamespace="http://Lorvator.com/LorvatorActivityManager/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool PingWS() {
            object[] results = this.Invoke("PingWS", new object[0]);
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://Lorvator.com/LorvatorActivityManager/AddUserRating", RequestNamespace="http://Lorvator.com/LorvatorActivityManager/", ResponseNamespace="http://Lorvator.com/LorvatorActivityManager/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void AddUserRating(string QAPID, int rating, string comment) {
            object[] results = this.Invoke("AddUserRating", new object[] {
                        QAPID,
                        rating,
                        comment});
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://Lorvator.com/LorvatorActivityManager/CloseSubmissionRequest", RequestNamespace="http://Lorvator.com/LorvatorActivityManager/", ResponseNamespace="http://Lorvator.com/LorvatorActivityManager/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public NewActivitySubmitStatus CloseSubmissionRequest(string ticketID, string keywords, string designation, string categories, string name, string description, int fileSize, string originalFilename) {
            object[] results = this.Invoke("CloseSubmissionRequest", new object[] {
                        ticketID,
                        keywords,
                        designation,
                        categories,
                        name,
                        description,
                        fileSize,
                        originalFilename});
            return ((NewActivitySubmitStatus)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://Lorvator.com/LorvatorActivityManager/CloseBulkSubmissionRequest", RequestNamespace="http://Lorvator.com/LorvatorActivityManager/", ResponseNamespace="http://Lorvator.com/LorvatorActivityManager/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public NewActivitySubmitStatus[] CloseBulkSubmissionRequest(CloseSubmissionRequestItem[] items) {
            object[] results = this.Invoke("CloseBulkSubmissionRequest", new object[] {
                        items});
            return ((NewActivitySubmitStatus[])(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://Lorvator.com/LorvatorActivityManager/DownloadActivity", RequestNamespace="http://Lorvator.com/LorvatorActivityManager/", ResponseNamespace="http://Lorvator.com/LorvatorActivityManager/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string DownloadActivity(string activityID) {
            object[] results = this.Invoke("DownloadActivity", new object[] {
                        activityID});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://Lorvator.com/LorvatorActivityManager/FindActivities", RequestNamespace="http://Lorvator.com/LorvatorActivityManager/", ResponseNamespace="http://Lorvator.com/LorvatorActivityManager/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public OnlineActivity[] FindActivities(string keywords, string categories, string designation) {
            object[] results = this.Invoke("FindActivities", new object[] {
                        keywords,
                        categories,
                        designation});
            return ((OnlineActivity[])(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://Lorvator.com/LorvatorActivityManager/FindActivitiesV2", RequestNamespace="http://Lorvator.com/LorvatorActivityManager/", ResponseNamespace="http://Lorvator.com/LorvatorActivityManager/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public OnlineActivity[] FindActivitiesV2(string keywords, string categories, string designation) {
            object[] results = this.Invoke("FindActivitiesV2", new object[] {
                        keywords,
                        categories,
                        designation});
            return ((OnlineActivity[])(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://Lorvator.com/LorvatorActivityManager/GetActivityAverageRating", RequestNamespace="http://Lorvator.com/LorvatorActivityManager/", ResponseNamespace="http://Lorvator.com/LorvatorActivityManager/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int GetActivityAverageRating(string QAPID) {
            object[] results = this.Invoke("GetActivityAverageRating", new object[] {
                        QAPID});
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://Lorvator.com/LorvatorActivityManager/GetActivityDetails", RequestNamespace="http://Lorvator.com/LorvatorActivityManager/", ResponseNamespace="http://Lorvator.com/LorvatorActivityManager/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ActivityPreview GetActivityDetails(string QAPID, string activityID) {
            object[] results = this.Invoke("GetActivityDetails", new object[] {
                        QAPID,
                        activityID});
            return ((ActivityPreview)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://Lorvator.com/LorvatorActivityManager/GetActivityDetails1", RequestNamespace="http://Lorvator.com/LorvatorActivityManager/", ResponseNamespace="http://Lorvator.com/LorvatorActivityManager/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ActivityPreview GetActivityDetails1(string QAPID, string activityID) {
            object[] results = this.Invoke("GetActivityDetails1", new object[] {
                        QAPID,
                        activityID});
            return ((ActivityPreview)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://Lorvator.com/LorvatorActivityManager/GetAllDesignationTypes", RequestNamespace="http://Lorvator.com/LorvatorActivityManager/", ResponseNamespace="http://Lorvator.com/LorvatorActivityManager/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string[] GetAllDesignationTypes() {
            object[] results = this.Invoke("GetAllDesignationTypes", new object[0]);
            return ((string[])(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://Lorvator.com/LorvatorActivityManager/GetAllPackages", RequestNamespace="http://Lorvator.com/LorvatorActivityManager/", ResponseNamespace="http://Lorvator.com/LorvatorActivityManager/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Package[] GetAllPackages() {
            object[] results = this.Invoke("GetAllPackages", new object[0]);
            return ((Package[])(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://Lorvator.com/LorvatorActivityManager/GetAllRootBrowseNodes", RequestNamespace="http://Lorvator.com/LorvatorActivityManager/", ResponseNamespace="http://Lorvator.com/LorvatorActivityManager/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public BrowseRootNode[] GetAllRootBrowseNodes() {
            object[] results = this.Invoke("GetAllRootBrowseNodes", new object[0]);
            return ((BrowseRootNode[])(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://Lorvator.com/LorvatorActivityManager/GetCategories", RequestNamespace="http://Lorvator.com/LorvatorActivityManager/", ResponseNamespace="http://Lorvator.com/LorvatorActivityManager/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string[] GetCategories() {
            object[] results = this.Invoke("GetCategories", new object[0]);
            return ((string[])(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://Lorvator.com/LorvatorActivityManager/GetUserRatings", RequestNamespace="http://Lorvator.com/LorvatorActivityManager/", ResponseNamespace="http://Lorvator.com/LorvatorActivityManager/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public UserRating[] GetUserRatings(string QAPID) {
            object[] results = this.Invoke("GetUserRatings", new object[] {
                        QAPID});
            return ((UserRating[])(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://Lorvator.com/LorvatorActivityManager/StartSubmissionRequest", RequestNamespace="http://Lorvator.com/LorvatorActivityManager/", ResponseNamespace="http://Lorvator.com/LorvatorActivityManager/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public SubmissionTicket StartSubmissionRequest(string originalFilename, string MD5) {
            object[] results = this.Invoke("StartSubmissionRequest", new object[] {
                        originalFilename,
                        MD5});
            return ((SubmissionTicket)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://Lorvator.com/LorvatorActivityManager/StartBulkSubmissionRequest", RequestNamespace="http://Lorvator.com/LorvatorActivityManager/", ResponseNamespace="http://Lorvator.com/LorvatorActivityManager/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public SubmissionTicket[] StartBulkSubmissionRequest(BulkSubmissionRequestItem[] items) {
            object[] results = this.Invoke("StartBulkSubmissionRequest", new object[] {
                        items});
            return ((SubmissionTicket[])(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://Lorvator.com/LorvatorActivityManager/GetActivitiesBySubmitDate", RequestNamespace="http://Lorvator.com/LorvatorActivityManager/", ResponseNamespace="http://Lorvator.com/LorvatorActivityManager/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public OnlineActivity[] GetActivitiesBySubmitDate(System.DateTime startDate) {
            object[] results = this.Invoke("GetActivitiesBySubmitDate", new object[] {
                        startDate});
            return ((OnlineActivity[])(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://Lorvator.com/LorvatorActivityManager/GetBrowseCategoryCache", RequestNamespace="http://Lorvator.com/LorvatorActivityManager/", ResponseNamespace="http://Lorvator.com/LorvatorActivityManager/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetBrowseCategoryCache(System.Guid rootCategoryID) {
            object[] results = this.Invoke("GetBrowseCategoryCache", new object[] {
                        rootCategoryID});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://Lorvator.com/LorvatorActivityManager/GetActivity", RequestNamespace="http://Lorvator.com/LorvatorActivityManager/", ResponseNamespace="http://Lorvator.com/LorvatorActivityManager/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public OnlineActivity GetActivity(System.Guid activityID) {
            object[] results = this.Invoke("GetActivity", new object[] {
                        activityID});
            return ((OnlineActivity)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://Lorvator.com/LorvatorActivityManager/AddBrowseCategory", RequestNamespace="http://Lorvator.com/LorvatorActivityManager/", ResponseNamespace="http://Lorvator.com/LorvatorActivityManager/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.Guid> AddBrowseCategory([System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<System.Guid> parentID, string name, string description, string state, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<int> index) {
            object[] results = this.Invoke("AddBrowseCategory", new object[] {
                        parentID,
                        name,
                        description,
                        state,
                        index});
            return ((System.Nullable<System.Guid>)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://Lorvator.com/LorvatorActivityManager/AddActivityToBrowseCategory", RequestNamespace="http://Lorvator.com/LorvatorActivityManager/", ResponseNamespace="http://Lorvator.com/LorvatorActivityManager/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void AddActivityToBrowseCategory(System.Guid browseCategoryID, System.Guid activityID, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<int> index) {
            object[] results = this.Invoke("AddActivityToBrowseCategory", new object[] {
                        browseCategoryID,
                        activityID,
                        index});
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://Lorvator.com/LorvatorActivityManager/AddCategoryToBrowseCategory", RequestNamespace="http://Lorvator.com/LorvatorActivityManager/", ResponseNamespace="http://Lorvator.com/LorvatorActivityManager/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void AddCategoryToBrowseCategory(System.Guid categoryID, System.Guid browseCategoryID) {
            object[] results = this.Invoke("AddCategoryToBrowseCategory", new object[] {
                        categoryID,
                        browseCategoryID});
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://Lorvator.com/LorvatorActivityManager/RemoveCategoryToBrowseCategory", RequestNamespace="http://Lorvator.com/LorvatorActivityManager/", ResponseNamespace="http://Lorvator.com/LorvatorActivityManager/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void RemoveCategoryToBrowseCategory(System.Guid categoryID, System.Guid browseCategoryID) {
            object[] results = this.Invoke("RemoveCategoryToBrowseCategory", new object[] {
                        categoryID,
                        browseCategoryID});
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://Lorvator.com/LorvatorActivityManager/GetCategoriesForBrowseCategory", RequestNamespace="http://Lorvator.com/LorvatorActivityManager/", ResponseNamespace="http://Lorvator.com/LorvatorActivityManager/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string[] GetCategoriesForBrowseCategory(System.Guid browseCategoryID) {
            object[] results = this.Invoke("GetCategoriesForBrowseCategory", new object[] {
                        browseCategoryID});
            return ((string[])(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://Lorvator.com/LorvatorActivityManager/BuildBrowseCategoryCache", RequestNamespace="http://Lorvator.com/LorvatorActivityManager/", ResponseNamespace="http://Lorvator.com/LorvatorActivityManager/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void BuildBrowseCategoryCache(System.Guid rootBrowseCategoryID) {
            object[] results = this.Invoke("BuildBrowseCategoryCache", new object[] {
                        rootBrowseCategoryID});
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://Lorvator.com/LorvatorActivityManager/GetBrowseCategoryState", RequestNamespace="http://Lorvator.com/LorvatorActivityManager/", ResponseNamespace="http://Lorvator.com/LorvatorActivityManager/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetBrowseCategoryState(System.Guid browseCategoryID) {
            object[] results = this.Invoke("GetBrowseCategoryState", new object[] {
                        browseCategoryID});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://Lorvator.com/LorvatorActivityManager/UpdateBrowseCategoryState", RequestNamespace="http://Lorvator.com/LorvatorActivityManager/", ResponseNamespace="http://Lorvator.com/LorvatorActivityManager/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void UpdateBrowseCategoryState(System.Guid browseCategoryID, string stateAbbr) {
            object[] results = this.Invoke("UpdateBrowseCategoryState", new object[] {
                        browseCategoryID,
                        stateAbbr});
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://Lorvator.com/LorvatorActivityManager/GetBrowseCategoriesFiltered", RequestNamespace="http://Lorvator.com/LorvatorActivityManager/", ResponseNamespace="http://Lorvator.com/LorvatorActivityManager/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public BrowseRootNode[] GetBrowseCategoriesFiltered(string stateCode, string catIDs) {
            object[] results = this.Invoke("GetBrowseCategoriesFiltered", new object[] {
                        stateCode,
                        catIDs});
            return ((BrowseRootNode[])(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://Lorvator.com/LorvatorActivityManager/GetBrowseCategoriesFiltered1", RequestNamespace="http://Lorvator.com/LorvatorActivityManager/", ResponseNamespace="http://Lorvator.com/LorvatorActivityManager/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public BrowseRootNode[] GetBrowseCategoriesFiltered1(string stateCode, string catIDs) {
            object[] results = this.Invoke("GetBrowseCategoriesFiltered1", new object[] {
                        stateCode,
                        catIDs});
            return ((BrowseRootNode[])(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://Lorvator.com/LorvatorActivityManager/GetNoneStateSpecificBrowseCategories", RequestNamespace="http://Lorvator.com/LorvatorActivityManager/", ResponseNamespace="http://Lorvator.com/LorvatorActivityManager/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public BrowseRootNode[] GetNoneStateSpecificBrowseCategories() {
            object[] results = this.Invoke("GetNoneStateSpecificBrowseCategories", new object[0]);
            return ((BrowseRootNode[])(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://Lorvator.com/LorvatorActivityManager/LogUserSubmission", RequestNamespace="http://Lorvator.com/LorvatorActivityManager/", ResponseNamespace="http://Lorvator.com/LorvatorActivityManager/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void LogUserSubmission(System.Guid activityID, System.Guid userID) {
            object[] results = this.Invoke("LogUserSubmission", new object[] {
                        activityID,
                        userID});
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://Lorvator.com/LorvatorActivityManager/UpdateBrowseCategoryName", RequestNamespace="http://Lorvator.com/LorvatorActivityManager/", ResponseNamespace="http://Lorvator.com/LorvatorActivityManager/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void UpdateBrowseCategoryName(System.Guid categoryID, string newName) {
            object[] results = this.Invoke("UpdateBrowseCategoryName", new object[] {
                        categoryID,
                        newName});
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://Lorvator.com/LorvatorActivityManager/DeleteBrowseCategory", RequestNamespace="http://Lorvator.com/LorvatorActivityManager/", ResponseNamespace="http://Lorvator.com/LorvatorActivityManager/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void DeleteBrowseCategory(System.Guid categoryID, bool removeActivities) {
            object[] results = this.Invoke("DeleteBrowseCategory", new object[] {
                        categoryID,
                        removeActivities});
        }
        
        private bool IsLocalFileSystemWebService(string url) {
            if (((url == null) 
                        || (url == string.Empty))) {
                return false;
            }
            System.Uri wsUri = new System.Uri(url);
            if (((wsUri.Port >= 1024) 
                        && (string.Compare(wsUri.Host, "localHost", System.StringComparison.OrdinalIgnoreCase) == 0))) {
                return true;
            }
            return false;
        }
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://Lorvator.com/LorvatorActivityManager/")]
    public partial class CloseSubmissionRequestItem {
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://Lorvator.com/LorvatorActivityManager/")]
    public partial class OnlineActivity {
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://Lorvator.com/LorvatorActivityManager/")]
    public partial class ActivityPreview {
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://Lorvator.com/LorvatorActivityManager/")]
    public partial class Package {
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://Lorvator.com/LorvatorActivityManager/")]
    public partial class BrowseRootNode {
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://Lorvator.com/LorvatorActivityManager/")]
    public partial class UserRating {
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://Lorvator.com/LorvatorActivityManager/")]
    public partial class SubmissionTicket {
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://Lorvator.com/LorvatorActivityManager/")]
    public partial class BulkSubmissionRequestItem {
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://Lorvator.com/LorvatorActivityManager/")]
    public enum NewActivitySubmitStatus {
        
        /// <remarks/>
        UNKNOWNERROR,
    }
}
