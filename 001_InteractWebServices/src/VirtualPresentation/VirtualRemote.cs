namespace Interact.WebServices.VirtualPresentation {
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3761.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="VirtualRemoteSoap", Namespace="http://Lorvator.com/VirtualRemote/")]
    public partial class VirtualRemote : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private bool useDefaultCredentialsSetExplicitly;
        
        /// <remarks/>
        public VirtualRemote() {
            this.Url = global::Interact.WebServices.Properties.Settings.Default.Interact_WebServices_VirtualPresentation_VirtualRemote;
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
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://Lorvator.com/VirtualRemote/AuthenticateUser", RequestNamespace="http://Lorvator.com/VirtualRemote/", ResponseNamespace="http://Lorvator.com/VirtualRemote/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void AuthenticateUser(string username, string password, string districtID) {
            object[] results = this.Invoke("AuthenticateUser", new object[] {
                        username,
                        password,
                        districtID});
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://Lorvator.com/VirtualRemote/GetPresenterSessionKeys", RequestNamespace="http://Lorvator.com/VirtualRemote/", ResponseNamespace="http://Lorvator.com/VirtualRemote/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public SessionKey[] GetPresenterSessionKeys(System.Guid ID) {
            object[] results = this.Invoke("GetPresenterSessionKeys", new object[] {
                        ID});
            return ((SessionKey[])(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://Lorvator.com/VirtualRemote/GetPresenterClasses", RequestNamespace="http://Lorvator.com/VirtualRemote/", ResponseNamespace="http://Lorvator.com/VirtualRemote/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Class[] GetPresenterClasses(System.Guid ID) {
            object[] results = this.Invoke("GetPresenterClasses", new object[] {
                        ID});
            return ((Class[])(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://Lorvator.com/VirtualRemote/RegisterNewPresentation", RequestNamespace="http://Lorvator.com/VirtualRemote/", ResponseNamespace="http://Lorvator.com/VirtualRemote/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public PresentationDetails RegisterNewPresentation(System.Xml.XmlElement settings) {
            object[] results = this.Invoke("RegisterNewPresentation", new object[] {
                        settings});
            return ((PresentationDetails)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://Lorvator.com/VirtualRemote/GetPresenterActivePresentations", RequestNamespace="http://Lorvator.com/VirtualRemote/", ResponseNamespace="http://Lorvator.com/VirtualRemote/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public PresentationDetails[] GetPresenterActivePresentations(System.Guid ID) {
            object[] results = this.Invoke("GetPresenterActivePresentations", new object[] {
                        ID});
            return ((PresentationDetails[])(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://Lorvator.com/VirtualRemote/RegisterNewSessionKey", RequestNamespace="http://Lorvator.com/VirtualRemote/", ResponseNamespace="http://Lorvator.com/VirtualRemote/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public SessionKey RegisterNewSessionKey(System.Guid ID, string configXML) {
            object[] results = this.Invoke("RegisterNewSessionKey", new object[] {
                        ID,
                        configXML});
            return ((SessionKey)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://Lorvator.com/VirtualRemote/ClosePresentation", RequestNamespace="http://Lorvator.com/VirtualRemote/", ResponseNamespace="http://Lorvator.com/VirtualRemote/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void ClosePresentation(System.Guid ID) {
            object[] results = this.Invoke("ClosePresentation", new object[] {
                        ID});
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://Lorvator.com/VirtualRemote/RegisterClass", RequestNamespace="http://Lorvator.com/VirtualRemote/", ResponseNamespace="http://Lorvator.com/VirtualRemote/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Class RegisterClass(Class c) {
            object[] results = this.Invoke("RegisterClass", new object[] {
                        c});
            return ((Class)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://Lorvator.com/VirtualRemote/SendPresenterEvent", RequestNamespace="http://Lorvator.com/VirtualRemote/", ResponseNamespace="http://Lorvator.com/VirtualRemote/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void SendPresenterEvent(PresenterEvent pe) {
            object[] results = this.Invoke("SendPresenterEvent", new object[] {
                        pe});
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://Lorvator.com/VirtualRemote/GetFinalPresentationDetails", RequestNamespace="http://Lorvator.com/VirtualRemote/", ResponseNamespace="http://Lorvator.com/VirtualRemote/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public FinalPresentationDetails GetFinalPresentationDetails(System.Guid ID) {
            object[] results = this.Invoke("GetFinalPresentationDetails", new object[] {
                        ID});
            return ((FinalPresentationDetails)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://Lorvator.com/VirtualRemote/GetActivePresentationDetails", RequestNamespace="http://Lorvator.com/VirtualRemote/", ResponseNamespace="http://Lorvator.com/VirtualRemote/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ActivePresentationDetails GetActivePresentationDetails(System.Guid ID) {
            object[] results = this.Invoke("GetActivePresentationDetails", new object[] {
                        ID});
            return ((ActivePresentationDetails)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://Lorvator.com/VirtualRemote/GetLatestPresentationDetails", RequestNamespace="http://Lorvator.com/VirtualRemote/", ResponseNamespace="http://Lorvator.com/VirtualRemote/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public LatestPresentationDetails GetLatestPresentationDetails(System.Guid ID, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<System.DateTime> since) {
            object[] results = this.Invoke("GetLatestPresentationDetails", new object[] {
                        ID,
                        since});
            return ((LatestPresentationDetails)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://Lorvator.com/VirtualRemote/GetRequestHelpItems", RequestNamespace="http://Lorvator.com/VirtualRemote/", ResponseNamespace="http://Lorvator.com/VirtualRemote/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public RequestHelp[] GetRequestHelpItems(System.Guid ID) {
            object[] results = this.Invoke("GetRequestHelpItems", new object[] {
                        ID});
            return ((RequestHelp[])(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://Lorvator.com/VirtualRemote/ClearAllHelpRequests", RequestNamespace="http://Lorvator.com/VirtualRemote/", ResponseNamespace="http://Lorvator.com/VirtualRemote/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void ClearAllHelpRequests(System.Guid ID) {
            object[] results = this.Invoke("ClearAllHelpRequests", new object[] {
                        ID});
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://Lorvator.com/VirtualRemote/ClearHelpRequestItem", RequestNamespace="http://Lorvator.com/VirtualRemote/", ResponseNamespace="http://Lorvator.com/VirtualRemote/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void ClearHelpRequestItem(System.Guid presentationID, string participantID) {
            object[] results = this.Invoke("ClearHelpRequestItem", new object[] {
                        presentationID,
                        participantID});
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://Lorvator.com/VirtualRemote/AddLicense", RequestNamespace="http://Lorvator.com/VirtualRemote/", ResponseNamespace="http://Lorvator.com/VirtualRemote/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void AddLicense(System.Guid userID, int concurrentCount, System.DateTime expireDate) {
            object[] results = this.Invoke("AddLicense", new object[] {
                        userID,
                        concurrentCount,
                        expireDate});
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://Lorvator.com/VirtualRemote/GetUserLicenses", RequestNamespace="http://Lorvator.com/VirtualRemote/", ResponseNamespace="http://Lorvator.com/VirtualRemote/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public License[] GetUserLicenses(System.Guid userID) {
            object[] results = this.Invoke("GetUserLicenses", new object[] {
                        userID});
            return ((License[])(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://Lorvator.com/VirtualRemote/RemoveLicense", RequestNamespace="http://Lorvator.com/VirtualRemote/", ResponseNamespace="http://Lorvator.com/VirtualRemote/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void RemoveLicense(System.Guid licenseID) {
            object[] results = this.Invoke("RemoveLicense", new object[] {
                        licenseID});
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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://Lorvator.com/VirtualRemote/")]
    public partial class SessionKey {
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://Lorvator.com/VirtualRemote/")]
    public partial class Class {
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://Lorvator.com/VirtualRemote/")]
    public partial class PresentationDetails {
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://Lorvator.com/VirtualRemote/")]
    public partial class PresenterEvent {
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://Lorvator.com/VirtualRemote/")]
    public partial class FinalPresentationDetails {
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://Lorvator.com/VirtualRemote/")]
    public partial class ActivePresentationDetails {
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://Lorvator.com/VirtualRemote/")]
    public partial class LatestPresentationDetails {
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://Lorvator.com/VirtualRemote/")]
    public partial class RequestHelp {
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://Lorvator.com/VirtualRemote/")]
    public partial class License {
    }
}
