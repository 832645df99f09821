namespace Interact.WebServices.MediaManagerWS {
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3761.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="LorvatorMediaManagerWebServiceSoap", Namespace="http://Lorvator.com/LorvatorMediaManager/")]
    public partial class LorvatorMediaManagerWebService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private bool useDefaultCredentialsSetExplicitly;
        
        /// <remarks/>
        public LorvatorMediaManagerWebService() {
            this.Url = global::Interact.WebServices.Properties.Settings.Default.Interact_WebServices_MediaManagerWS_LorvatorMediaManagerWebService;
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
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://Lorvator.com/LorvatorMediaManager/PingWS", RequestNamespace="http://Lorvator.com/LorvatorMediaManager/", ResponseNamespace="http://Lorvator.com/LorvatorMediaManager/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool PingWS() {
            object[] results = this.Invoke("PingWS", new object[0]);
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://Lorvator.com/LorvatorMediaManager/DeleteBrowseCategory", RequestNamespace="http://Lorvator.com/LorvatorMediaManager/", ResponseNamespace="http://Lorvator.com/LorvatorMediaManager/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void DeleteBrowseCategory(System.Guid categoryID) {
            object[] results = this.Invoke("DeleteBrowseCategory", new object[] {
                        categoryID});
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://Lorvator.com/LorvatorMediaManager/AddBrowseCategory", RequestNamespace="http://Lorvator.com/LorvatorMediaManager/", ResponseNamespace="http://Lorvator.com/LorvatorMediaManager/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool AddBrowseCategory(string displayText, string description, int index, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<System.Guid> parentCategoryID) {
            object[] results = this.Invoke("AddBrowseCategory", new object[] {
                        displayText,
                        description,
                        index,
                        parentCategoryID});
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://Lorvator.com/LorvatorMediaManager/AddMediaItemToBrowseCategory", RequestNamespace="http://Lorvator.com/LorvatorMediaManager/", ResponseNamespace="http://Lorvator.com/LorvatorMediaManager/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void AddMediaItemToBrowseCategory(System.Guid mediaItemID, System.Guid browseCategoryID) {
            object[] results = this.Invoke("AddMediaItemToBrowseCategory", new object[] {
                        mediaItemID,
                        browseCategoryID});
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://Lorvator.com/LorvatorMediaManager/DeleteMediaItem", RequestNamespace="http://Lorvator.com/LorvatorMediaManager/", ResponseNamespace="http://Lorvator.com/LorvatorMediaManager/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void DeleteMediaItem(System.Guid mediaItemID) {
            object[] results = this.Invoke("DeleteMediaItem", new object[] {
                        mediaItemID});
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://Lorvator.com/LorvatorMediaManager/DownloadMedia", RequestNamespace="http://Lorvator.com/LorvatorMediaManager/", ResponseNamespace="http://Lorvator.com/LorvatorMediaManager/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string DownloadMedia(string mediaItemID) {
            object[] results = this.Invoke("DownloadMedia", new object[] {
                        mediaItemID});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://Lorvator.com/LorvatorMediaManager/FindMediaCDL", RequestNamespace="http://Lorvator.com/LorvatorMediaManager/", ResponseNamespace="http://Lorvator.com/LorvatorMediaManager/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public MediaItem[] FindMediaCDL(string keywords, string categories, string mediaType) {
            object[] results = this.Invoke("FindMediaCDL", new object[] {
                        keywords,
                        categories,
                        mediaType});
            return ((MediaItem[])(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://Lorvator.com/LorvatorMediaManager/GetAllCategories", RequestNamespace="http://Lorvator.com/LorvatorMediaManager/", ResponseNamespace="http://Lorvator.com/LorvatorMediaManager/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public FilterItem[] GetAllCategories() {
            object[] results = this.Invoke("GetAllCategories", new object[0]);
            return ((FilterItem[])(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://Lorvator.com/LorvatorMediaManager/GetAllMediaTypes", RequestNamespace="http://Lorvator.com/LorvatorMediaManager/", ResponseNamespace="http://Lorvator.com/LorvatorMediaManager/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public MediaType[] GetAllMediaTypes() {
            object[] results = this.Invoke("GetAllMediaTypes", new object[0]);
            return ((MediaType[])(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://Lorvator.com/LorvatorMediaManager/GetBrowseCategories", RequestNamespace="http://Lorvator.com/LorvatorMediaManager/", ResponseNamespace="http://Lorvator.com/LorvatorMediaManager/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public MediaBrowseCategory[] GetBrowseCategories() {
            object[] results = this.Invoke("GetBrowseCategories", new object[0]);
            return ((MediaBrowseCategory[])(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://Lorvator.com/LorvatorMediaManager/GetMediaItemBrowseCategories", RequestNamespace="http://Lorvator.com/LorvatorMediaManager/", ResponseNamespace="http://Lorvator.com/LorvatorMediaManager/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string[] GetMediaItemBrowseCategories(System.Guid mediaItemID) {
            object[] results = this.Invoke("GetMediaItemBrowseCategories", new object[] {
                        mediaItemID});
            return ((string[])(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://Lorvator.com/LorvatorMediaManager/GetMediaItemCountFiltered", RequestNamespace="http://Lorvator.com/LorvatorMediaManager/", ResponseNamespace="http://Lorvator.com/LorvatorMediaManager/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int GetMediaItemCountFiltered(string filterChar) {
            object[] results = this.Invoke("GetMediaItemCountFiltered", new object[] {
                        filterChar});
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://Lorvator.com/LorvatorMediaManager/GetMediaItemFilters", RequestNamespace="http://Lorvator.com/LorvatorMediaManager/", ResponseNamespace="http://Lorvator.com/LorvatorMediaManager/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public FilterItem[] GetMediaItemFilters(string mediaID) {
            object[] results = this.Invoke("GetMediaItemFilters", new object[] {
                        mediaID});
            return ((FilterItem[])(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://Lorvator.com/LorvatorMediaManager/GetMediaItemSize", RequestNamespace="http://Lorvator.com/LorvatorMediaManager/", ResponseNamespace="http://Lorvator.com/LorvatorMediaManager/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public long GetMediaItemSize(string mediaItemID) {
            object[] results = this.Invoke("GetMediaItemSize", new object[] {
                        mediaItemID});
            return ((long)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://Lorvator.com/LorvatorMediaManager/GetMediaItemsFiltered", RequestNamespace="http://Lorvator.com/LorvatorMediaManager/", ResponseNamespace="http://Lorvator.com/LorvatorMediaManager/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public MediaItem[] GetMediaItemsFiltered(string filterChar) {
            object[] results = this.Invoke("GetMediaItemsFiltered", new object[] {
                        filterChar});
            return ((MediaItem[])(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://Lorvator.com/LorvatorMediaManager/GetMediaItemsInBrowseCategory", RequestNamespace="http://Lorvator.com/LorvatorMediaManager/", ResponseNamespace="http://Lorvator.com/LorvatorMediaManager/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public MediaItem[] GetMediaItemsInBrowseCategory(System.Guid browseCategoryID) {
            object[] results = this.Invoke("GetMediaItemsInBrowseCategory", new object[] {
                        browseCategoryID});
            return ((MediaItem[])(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://Lorvator.com/LorvatorMediaManager/GetMediaPage", RequestNamespace="http://Lorvator.com/LorvatorMediaManager/", ResponseNamespace="http://Lorvator.com/LorvatorMediaManager/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public MediaItem[] GetMediaPage(System.Guid pageSessionID, int pageIndex) {
            object[] results = this.Invoke("GetMediaPage", new object[] {
                        pageSessionID,
                        pageIndex});
            return ((MediaItem[])(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://Lorvator.com/LorvatorMediaManager/GetNestedBrowseCategories", RequestNamespace="http://Lorvator.com/LorvatorMediaManager/", ResponseNamespace="http://Lorvator.com/LorvatorMediaManager/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public MediaBrowseCategory[] GetNestedBrowseCategories() {
            object[] results = this.Invoke("GetNestedBrowseCategories", new object[0]);
            return ((MediaBrowseCategory[])(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://Lorvator.com/LorvatorMediaManager/SetMediaItemFilters", RequestNamespace="http://Lorvator.com/LorvatorMediaManager/", ResponseNamespace="http://Lorvator.com/LorvatorMediaManager/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void SetMediaItemFilters(string mediaID, string filterIDs) {
            object[] results = this.Invoke("SetMediaItemFilters", new object[] {
                        mediaID,
                        filterIDs});
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://Lorvator.com/LorvatorMediaManager/SubmitNewMediaItem", RequestNamespace="http://Lorvator.com/LorvatorMediaManager/", ResponseNamespace="http://Lorvator.com/LorvatorMediaManager/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void SubmitNewMediaItem(byte[] fileContents, string filename, MediaTypes type, string[] keywords, string[] categories, byte[] fileMD5, string description, int license, string source, bool internalBit, string internalComment, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<System.Guid> mediaItemID) {
            object[] results = this.Invoke("SubmitNewMediaItem", new object[] {
                        fileContents,
                        filename,
                        type,
                        keywords,
                        categories,
                        fileMD5,
                        description,
                        license,
                        source,
                        internalBit,
                        internalComment,
                        mediaItemID});
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://Lorvator.com/LorvatorMediaManager/UpdateBrowseCategoryIndex", RequestNamespace="http://Lorvator.com/LorvatorMediaManager/", ResponseNamespace="http://Lorvator.com/LorvatorMediaManager/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void UpdateBrowseCategoryIndex(System.Guid browseCategoryID, int index) {
            object[] results = this.Invoke("UpdateBrowseCategoryIndex", new object[] {
                        browseCategoryID,
                        index});
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://Lorvator.com/LorvatorMediaManager/UpdateMediaItem", RequestNamespace="http://Lorvator.com/LorvatorMediaManager/", ResponseNamespace="http://Lorvator.com/LorvatorMediaManager/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void UpdateMediaItem(System.Guid mediaItemID, string description, int license, string source, bool internalBit, string keywords, string filename, string internalComment) {
            object[] results = this.Invoke("UpdateMediaItem", new object[] {
                        mediaItemID,
                        description,
                        license,
                        source,
                        internalBit,
                        keywords,
                        filename,
                        internalComment});
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://Lorvator.com/LorvatorMediaManager/IsItemAlreadyRegistered", RequestNamespace="http://Lorvator.com/LorvatorMediaManager/", ResponseNamespace="http://Lorvator.com/LorvatorMediaManager/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool IsItemAlreadyRegistered(string MD5) {
            object[] results = this.Invoke("IsItemAlreadyRegistered", new object[] {
                        MD5});
            return ((bool)(results[0]));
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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://Lorvator.com/LorvatorMediaManager/")]
    public partial class MediaItem {
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://Lorvator.com/LorvatorMediaManager/")]
    public partial class FilterItem {
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://Lorvator.com/LorvatorMediaManager/")]
    public partial class MediaType {
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://Lorvator.com/LorvatorMediaManager/")]
    public partial class MediaBrowseCategory {
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://Lorvator.com/LorvatorMediaManager/")]
    public enum MediaTypes {
        
        /// <remarks/>
        Image,
        
        /// <remarks/>
        Audio,
        
        /// <remarks/>
        Video,
    }
}
