namespace Interact.WebServices.APOWS {
    
    
    /// <summary>
    /// Client of the main online service: sign-in, districts, sites, users, classes, licences and
    /// results files. Every call carries AuthHeaderValue as a SOAP header.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3761.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="ActionPointOnlineWebServiceSoap", Namespace="http://Lorvator.com/ActionPointOnline/")]
    public partial class ActionPointOnlineWebService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private AuthHeader AuthHeaderValueField;
        
        private bool useDefaultCredentialsSetExplicitly;
        
        /// <remarks/>
        public ActionPointOnlineWebService() {
            this.Url = global::Interact.WebServices.Properties.Settings.Default.Interact_WebServices_APOWS_ActionPointOnlineWebService;
            if ((this.IsLocalFileSystemWebService(this.Url) == true)) {
                this.UseDefaultCredentials = true;
                this.useDefaultCredentialsSetExplicitly = false;
            }
            else {
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }
        
        public AuthHeader AuthHeaderValue {
            get {
                return this.AuthHeaderValueField;
            }
            set {
                this.AuthHeaderValueField = value;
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
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://Lorvator.com/ActionPointOnline/PingWS", RequestNamespace="http://Lorvator.com/ActionPointOnline/", ResponseNamespace="http://Lorvator.com/ActionPointOnline/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool PingWS() {
            object[] results = this.Invoke("PingWS", new object[0]);
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://Lorvator.com/ActionPointOnline/AuthenticateUserV3", RequestNamespace="http://Lorvator.com/ActionPointOnline/", ResponseNamespace="http://Lorvator.com/ActionPointOnline/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public AuthenticateInfo AuthenticateUserV3(string username, string password, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<System.Guid> districtID) {
            object[] results = this.Invoke("AuthenticateUserV3", new object[] {
                        username,
                        password,
                        districtID});
            return ((AuthenticateInfo)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://Lorvator.com/ActionPointOnline/GetAllDistrictsForLicensing", RequestNamespace="http://Lorvator.com/ActionPointOnline/", ResponseNamespace="http://Lorvator.com/ActionPointOnline/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public DistrictInfo[] GetAllDistrictsForLicensing() {
            object[] results = this.Invoke("GetAllDistrictsForLicensing", new object[0]);
            return ((DistrictInfo[])(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://Lorvator.com/ActionPointOnline/GetClassList", RequestNamespace="http://Lorvator.com/ActionPointOnline/", ResponseNamespace="http://Lorvator.com/ActionPointOnline/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Class[] GetClassList(string teacherID) {
            object[] results = this.Invoke("GetClassList", new object[] {
                        teacherID});
            return ((Class[])(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://Lorvator.com/ActionPointOnline/GetStudentList", RequestNamespace="http://Lorvator.com/ActionPointOnline/", ResponseNamespace="http://Lorvator.com/ActionPointOnline/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Participant[] GetStudentList(string classID) {
            object[] results = this.Invoke("GetStudentList", new object[] {
                        classID});
            return ((Participant[])(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://Lorvator.com/ActionPointOnline/GetUserLicensesV2", RequestNamespace="http://Lorvator.com/ActionPointOnline/", ResponseNamespace="http://Lorvator.com/ActionPointOnline/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetUserLicensesV2(System.Guid userID) {
            object[] results = this.Invoke("GetUserLicensesV2", new object[] {
                        userID});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://Lorvator.com/ActionPointOnline/GetUserInformationByAssignedID", RequestNamespace="http://Lorvator.com/ActionPointOnline/", ResponseNamespace="http://Lorvator.com/ActionPointOnline/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public UserInformation GetUserInformationByAssignedID(string assignedID) {
            object[] results = this.Invoke("GetUserInformationByAssignedID", new object[] {
                        assignedID});
            return ((UserInformation)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://Lorvator.com/ActionPointOnline/GetRegisteredStates", RequestNamespace="http://Lorvator.com/ActionPointOnline/", ResponseNamespace="http://Lorvator.com/ActionPointOnline/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public State[] GetRegisteredStates() {
            object[] results = this.Invoke("GetRegisteredStates", new object[0]);
            return ((State[])(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://Lorvator.com/ActionPointOnline/GetDistrictsUnderState", RequestNamespace="http://Lorvator.com/ActionPointOnline/", ResponseNamespace="http://Lorvator.com/ActionPointOnline/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public DistrictInfo[] GetDistrictsUnderState(System.Guid stateID) {
            object[] results = this.Invoke("GetDistrictsUnderState", new object[] {
                        stateID});
            return ((DistrictInfo[])(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://Lorvator.com/ActionPointOnline/GetLatestProductXML", RequestNamespace="http://Lorvator.com/ActionPointOnline/", ResponseNamespace="http://Lorvator.com/ActionPointOnline/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetLatestProductXML(int clientVersion) {
            object[] results = this.Invoke("GetLatestProductXML", new object[] {
                        clientVersion});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://Lorvator.com/ActionPointOnline/debug_ThrowException", RequestNamespace="http://Lorvator.com/ActionPointOnline/", ResponseNamespace="http://Lorvator.com/ActionPointOnline/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void debug_ThrowException() {
            object[] results = this.Invoke("debug_ThrowException", new object[0]);
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://Lorvator.com/ActionPointOnline/GetStandardsForState", RequestNamespace="http://Lorvator.com/ActionPointOnline/", ResponseNamespace="http://Lorvator.com/ActionPointOnline/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string[] GetStandardsForState(string stateCode) {
            object[] results = this.Invoke("GetStandardsForState", new object[] {
                        stateCode});
            return ((string[])(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://Lorvator.com/ActionPointOnline/GetActivationNumber", RequestNamespace="http://Lorvator.com/ActionPointOnline/", ResponseNamespace="http://Lorvator.com/ActionPointOnline/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int GetActivationNumber(string activationCode) {
            object[] results = this.Invoke("GetActivationNumber", new object[] {
                        activationCode});
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://Lorvator.com/ActionPointOnline/ActivateClient", RequestNamespace="http://Lorvator.com/ActionPointOnline/", ResponseNamespace="http://Lorvator.com/ActionPointOnline/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void ActivateClient(string activationCode) {
            object[] results = this.Invoke("ActivateClient", new object[] {
                        activationCode});
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://Lorvator.com/ActionPointOnline/UpdateUserPassword", RequestNamespace="http://Lorvator.com/ActionPointOnline/", ResponseNamespace="http://Lorvator.com/ActionPointOnline/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int UpdateUserPassword(System.Guid userID, string oldPassword, string newPassword) {
            object[] results = this.Invoke("UpdateUserPassword", new object[] {
                        userID,
                        oldPassword,
                        newPassword});
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://Lorvator.com/ActionPointOnline/AddNewSiteV2", RequestNamespace="http://Lorvator.com/ActionPointOnline/", ResponseNamespace="http://Lorvator.com/ActionPointOnline/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool AddNewSiteV2(OnlineSite site) {
            object[] results = this.Invoke("AddNewSiteV2", new object[] {
                        site});
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://Lorvator.com/ActionPointOnline/IsSiteRegisteredV2", RequestNamespace="http://Lorvator.com/ActionPointOnline/", ResponseNamespace="http://Lorvator.com/ActionPointOnline/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool IsSiteRegisteredV2(string siteName) {
            object[] results = this.Invoke("IsSiteRegisteredV2", new object[] {
                        siteName});
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://Lorvator.com/ActionPointOnline/GetSitesV2", RequestNamespace="http://Lorvator.com/ActionPointOnline/", ResponseNamespace="http://Lorvator.com/ActionPointOnline/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Site[] GetSitesV2([System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<System.Guid> parentSiteID) {
            object[] results = this.Invoke("GetSitesV2", new object[] {
                        parentSiteID});
            return ((Site[])(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://Lorvator.com/ActionPointOnline/GetSiteInformationV2", RequestNamespace="http://Lorvator.com/ActionPointOnline/", ResponseNamespace="http://Lorvator.com/ActionPointOnline/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public OnlineSite GetSiteInformationV2(System.Guid siteID) {
            object[] results = this.Invoke("GetSiteInformationV2", new object[] {
                        siteID});
            return ((OnlineSite)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://Lorvator.com/ActionPointOnline/UpdateSiteV2", RequestNamespace="http://Lorvator.com/ActionPointOnline/", ResponseNamespace="http://Lorvator.com/ActionPointOnline/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool UpdateSiteV2(OnlineSite site) {
            object[] results = this.Invoke("UpdateSiteV2", new object[] {
                        site});
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://Lorvator.com/ActionPointOnline/RemoveSiteV2", RequestNamespace="http://Lorvator.com/ActionPointOnline/", ResponseNamespace="http://Lorvator.com/ActionPointOnline/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool RemoveSiteV2(System.Guid siteID) {
            object[] results = this.Invoke("RemoveSiteV2", new object[] {
                        siteID});
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://Lorvator.com/ActionPointOnline/DoesUserExistInDynamicDBV2", RequestNamespace="http://Lorvator.com/ActionPointOnline/", ResponseNamespace="http://Lorvator.com/ActionPointOnline/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool DoesUserExistInDynamicDBV2(string username) {
            object[] results = this.Invoke("DoesUserExistInDynamicDBV2", new object[] {
                        username});
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://Lorvator.com/ActionPointOnline/DoesAssignedIDExistsDynamicDBV2", RequestNamespace="http://Lorvator.com/ActionPointOnline/", ResponseNamespace="http://Lorvator.com/ActionPointOnline/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool DoesAssignedIDExistsDynamicDBV2(string assignedID) {
            object[] results = this.Invoke("DoesAssignedIDExistsDynamicDBV2", new object[] {
                        assignedID});
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://Lorvator.com/ActionPointOnline/AddNewUserV2", RequestNamespace="http://Lorvator.com/ActionPointOnline/", ResponseNamespace="http://Lorvator.com/ActionPointOnline/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool AddNewUserV2(OnlineAccount account) {
            object[] results = this.Invoke("AddNewUserV2", new object[] {
                        account});
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://Lorvator.com/ActionPointOnline/AddUserToSiteV2", RequestNamespace="http://Lorvator.com/ActionPointOnline/", ResponseNamespace="http://Lorvator.com/ActionPointOnline/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool AddUserToSiteV2(System.Guid userID, System.Guid siteID) {
            object[] results = this.Invoke("AddUserToSiteV2", new object[] {
                        userID,
                        siteID});
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://Lorvator.com/ActionPointOnline/FindUsersV2", RequestNamespace="http://Lorvator.com/ActionPointOnline/", ResponseNamespace="http://Lorvator.com/ActionPointOnline/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public OnlineAccount[] FindUsersV2(SearchForUserCriteria searchByFilter, string searchCriteria) {
            object[] results = this.Invoke("FindUsersV2", new object[] {
                        searchByFilter,
                        searchCriteria});
            return ((OnlineAccount[])(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://Lorvator.com/ActionPointOnline/RemoveUserV2", RequestNamespace="http://Lorvator.com/ActionPointOnline/", ResponseNamespace="http://Lorvator.com/ActionPointOnline/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool RemoveUserV2(System.Guid onlineUserID) {
            object[] results = this.Invoke("RemoveUserV2", new object[] {
                        onlineUserID});
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://Lorvator.com/ActionPointOnline/UpdateUserV2", RequestNamespace="http://Lorvator.com/ActionPointOnline/", ResponseNamespace="http://Lorvator.com/ActionPointOnline/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool UpdateUserV2(OnlineAccount account) {
            object[] results = this.Invoke("UpdateUserV2", new object[] {
                        account});
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://Lorvator.com/ActionPointOnline/GetUsersOfRoleV2", RequestNamespace="http://Lorvator.com/ActionPointOnline/", ResponseNamespace="http://Lorvator.com/ActionPointOnline/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public OnlineAccount[] GetUsersOfRoleV2(OnlineAccountType role) {
            object[] results = this.Invoke("GetUsersOfRoleV2", new object[] {
                        role});
            return ((OnlineAccount[])(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://Lorvator.com/ActionPointOnline/GetUserInformationV2", RequestNamespace="http://Lorvator.com/ActionPointOnline/", ResponseNamespace="http://Lorvator.com/ActionPointOnline/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public OnlineAccount GetUserInformationV2(string username) {
            object[] results = this.Invoke("GetUserInformationV2", new object[] {
                        username});
            return ((OnlineAccount)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://Lorvator.com/ActionPointOnline/GetUserInformationFromDistrictV2", RequestNamespace="http://Lorvator.com/ActionPointOnline/", ResponseNamespace="http://Lorvator.com/ActionPointOnline/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public OnlineAccount GetUserInformationFromDistrictV2(System.Guid districtID, string username) {
            object[] results = this.Invoke("GetUserInformationFromDistrictV2", new object[] {
                        districtID,
                        username});
            return ((OnlineAccount)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://Lorvator.com/ActionPointOnline/GetUserInformationByAssignedIDV2", RequestNamespace="http://Lorvator.com/ActionPointOnline/", ResponseNamespace="http://Lorvator.com/ActionPointOnline/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public OnlineAccount GetUserInformationByAssignedIDV2(string assignedID) {
            object[] results = this.Invoke("GetUserInformationByAssignedIDV2", new object[] {
                        assignedID});
            return ((OnlineAccount)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://Lorvator.com/ActionPointOnline/GetUserInformationByOnlineIDV2", RequestNamespace="http://Lorvator.com/ActionPointOnline/", ResponseNamespace="http://Lorvator.com/ActionPointOnline/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public OnlineAccount GetUserInformationByOnlineIDV2(System.Guid districtID, System.Guid onlineID) {
            object[] results = this.Invoke("GetUserInformationByOnlineIDV2", new object[] {
                        districtID,
                        onlineID});
            return ((OnlineAccount)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://Lorvator.com/ActionPointOnline/GetUsersRegisteredSiteV2", RequestNamespace="http://Lorvator.com/ActionPointOnline/", ResponseNamespace="http://Lorvator.com/ActionPointOnline/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Guid GetUsersRegisteredSiteV2(System.Guid onlineUserID) {
            object[] results = this.Invoke("GetUsersRegisteredSiteV2", new object[] {
                        onlineUserID});
            return ((System.Guid)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://Lorvator.com/ActionPointOnline/AddNewClassV2", RequestNamespace="http://Lorvator.com/ActionPointOnline/", ResponseNamespace="http://Lorvator.com/ActionPointOnline/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool AddNewClassV2(OnlineClass onlineClass) {
            object[] results = this.Invoke("AddNewClassV2", new object[] {
                        onlineClass});
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://Lorvator.com/ActionPointOnline/GetClassesForDistrict", RequestNamespace="http://Lorvator.com/ActionPointOnline/", ResponseNamespace="http://Lorvator.com/ActionPointOnline/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public OnlineClass[] GetClassesForDistrict() {
            object[] results = this.Invoke("GetClassesForDistrict", new object[0]);
            return ((OnlineClass[])(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://Lorvator.com/ActionPointOnline/GetTeacherClassesV2", RequestNamespace="http://Lorvator.com/ActionPointOnline/", ResponseNamespace="http://Lorvator.com/ActionPointOnline/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public OnlineClass[] GetTeacherClassesV2(System.Guid teacherID) {
            object[] results = this.Invoke("GetTeacherClassesV2", new object[] {
                        teacherID});
            return ((OnlineClass[])(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://Lorvator.com/ActionPointOnline/GetAllRegisteredStatesV2", RequestNamespace="http://Lorvator.com/ActionPointOnline/", ResponseNamespace="http://Lorvator.com/ActionPointOnline/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public OnlineSite[] GetAllRegisteredStatesV2() {
            object[] results = this.Invoke("GetAllRegisteredStatesV2", new object[0]);
            return ((OnlineSite[])(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://Lorvator.com/ActionPointOnline/GetAllDistrictsUnderStateV2", RequestNamespace="http://Lorvator.com/ActionPointOnline/", ResponseNamespace="http://Lorvator.com/ActionPointOnline/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public OnlineSite[] GetAllDistrictsUnderStateV2(System.Guid stateID) {
            object[] results = this.Invoke("GetAllDistrictsUnderStateV2", new object[] {
                        stateID});
            return ((OnlineSite[])(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://Lorvator.com/ActionPointOnline/AddNewDistrictV2", RequestNamespace="http://Lorvator.com/ActionPointOnline/", ResponseNamespace="http://Lorvator.com/ActionPointOnline/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool AddNewDistrictV2(OnlineDistrict district, OnlineAccount districtAdmin) {
            object[] results = this.Invoke("AddNewDistrictV2", new object[] {
                        district,
                        districtAdmin});
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://Lorvator.com/ActionPointOnline/SubmitResultsFileV2", RequestNamespace="http://Lorvator.com/ActionPointOnline/", ResponseNamespace="http://Lorvator.com/ActionPointOnline/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Guid SubmitResultsFileV2(System.Guid districtID, System.Guid userID, System.Xml.XmlNode resultsXML) {
            object[] results = this.Invoke("SubmitResultsFileV2", new object[] {
                        districtID,
                        userID,
                        resultsXML});
            return ((System.Guid)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://Lorvator.com/ActionPointOnline/GetResultsFileStatusV2", RequestNamespace="http://Lorvator.com/ActionPointOnline/", ResponseNamespace="http://Lorvator.com/ActionPointOnline/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ResultsFileStatus GetResultsFileStatusV2(System.Guid submissionID) {
            object[] results = this.Invoke("GetResultsFileStatusV2", new object[] {
                        submissionID});
            return ((ResultsFileStatus)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://Lorvator.com/ActionPointOnline/GetResultsFileErrorDetails", RequestNamespace="http://Lorvator.com/ActionPointOnline/", ResponseNamespace="http://Lorvator.com/ActionPointOnline/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetResultsFileErrorDetails(System.Guid submissionID) {
            object[] results = this.Invoke("GetResultsFileErrorDetails", new object[] {
                        submissionID});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://Lorvator.com/ActionPointOnline/RemoveClassV2", RequestNamespace="http://Lorvator.com/ActionPointOnline/", ResponseNamespace="http://Lorvator.com/ActionPointOnline/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void RemoveClassV2(System.Guid classID) {
            object[] results = this.Invoke("RemoveClassV2", new object[] {
                        classID});
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://Lorvator.com/ActionPointOnline/GetDistrictWideLicensesV2", RequestNamespace="http://Lorvator.com/ActionPointOnline/", ResponseNamespace="http://Lorvator.com/ActionPointOnline/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetDistrictWideLicensesV2(System.Guid districtID) {
            object[] results = this.Invoke("GetDistrictWideLicensesV2", new object[] {
                        districtID});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://Lorvator.com/ActionPointOnline/GetSiteWideLicensesV2", RequestNamespace="http://Lorvator.com/ActionPointOnline/", ResponseNamespace="http://Lorvator.com/ActionPointOnline/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetSiteWideLicensesV2(System.Guid districtID) {
            object[] results = this.Invoke("GetSiteWideLicensesV2", new object[] {
                        districtID});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://Lorvator.com/ActionPointOnline/GetUserWideLicensesV2", RequestNamespace="http://Lorvator.com/ActionPointOnline/", ResponseNamespace="http://Lorvator.com/ActionPointOnline/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetUserWideLicensesV2(System.Guid districtID) {
            object[] results = this.Invoke("GetUserWideLicensesV2", new object[] {
                        districtID});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://Lorvator.com/ActionPointOnline/GetUsersPasswordV2", RequestNamespace="http://Lorvator.com/ActionPointOnline/", ResponseNamespace="http://Lorvator.com/ActionPointOnline/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetUsersPasswordV2(System.Guid districtID, System.Guid onlineID) {
            object[] results = this.Invoke("GetUsersPasswordV2", new object[] {
                        districtID,
                        onlineID});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://Lorvator.com/ActionPointOnline/RemoveLicenseV2", RequestNamespace="http://Lorvator.com/ActionPointOnline/", ResponseNamespace="http://Lorvator.com/ActionPointOnline/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void RemoveLicenseV2(System.Guid districtID, System.Guid licenseID) {
            object[] results = this.Invoke("RemoveLicenseV2", new object[] {
                        districtID,
                        licenseID});
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://Lorvator.com/ActionPointOnline/AddNewLicense", RequestNamespace="http://Lorvator.com/ActionPointOnline/", ResponseNamespace="http://Lorvator.com/ActionPointOnline/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void AddNewLicense(System.Guid districtID, OnlineLicense license) {
            object[] results = this.Invoke("AddNewLicense", new object[] {
                        districtID,
                        license});
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://Lorvator.com/ActionPointOnline/MoveUserToSiteV2", RequestNamespace="http://Lorvator.com/ActionPointOnline/", ResponseNamespace="http://Lorvator.com/ActionPointOnline/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void MoveUserToSiteV2(System.Guid userID, System.Guid newSiteID) {
            object[] results = this.Invoke("MoveUserToSiteV2", new object[] {
                        userID,
                        newSiteID});
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://Lorvator.com/ActionPointOnline/GetClassParticipantsV2", RequestNamespace="http://Lorvator.com/ActionPointOnline/", ResponseNamespace="http://Lorvator.com/ActionPointOnline/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public OnlineAccount[] GetClassParticipantsV2(System.Guid classID) {
            object[] results = this.Invoke("GetClassParticipantsV2", new object[] {
                        classID});
            return ((OnlineAccount[])(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://Lorvator.com/ActionPointOnline/AddStudentToClassV2", RequestNamespace="http://Lorvator.com/ActionPointOnline/", ResponseNamespace="http://Lorvator.com/ActionPointOnline/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void AddStudentToClassV2(System.Guid classID, System.Guid studentID) {
            object[] results = this.Invoke("AddStudentToClassV2", new object[] {
                        classID,
                        studentID});
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://Lorvator.com/ActionPointOnline/RemoveStudentToClassV2", RequestNamespace="http://Lorvator.com/ActionPointOnline/", ResponseNamespace="http://Lorvator.com/ActionPointOnline/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void RemoveStudentToClassV2(System.Guid classID, System.Guid studentID) {
            object[] results = this.Invoke("RemoveStudentToClassV2", new object[] {
                        classID,
                        studentID});
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://Lorvator.com/ActionPointOnline/UpdateClassName", RequestNamespace="http://Lorvator.com/ActionPointOnline/", ResponseNamespace="http://Lorvator.com/ActionPointOnline/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void UpdateClassName(System.Guid classID, string newClassName) {
            object[] results = this.Invoke("UpdateClassName", new object[] {
                        classID,
                        newClassName});
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://Lorvator.com/ActionPointOnline/AddNewDistrictWithoutDatabase", RequestNamespace="http://Lorvator.com/ActionPointOnline/", ResponseNamespace="http://Lorvator.com/ActionPointOnline/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void AddNewDistrictWithoutDatabase(OnlineDistrict district) {
            object[] results = this.Invoke("AddNewDistrictWithoutDatabase", new object[] {
                        district});
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://Lorvator.com/ActionPointOnline/GetTeachersForSiteV2", RequestNamespace="http://Lorvator.com/ActionPointOnline/", ResponseNamespace="http://Lorvator.com/ActionPointOnline/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public OnlineAccount[] GetTeachersForSiteV2(System.Guid siteID) {
            object[] results = this.Invoke("GetTeachersForSiteV2", new object[] {
                        siteID});
            return ((OnlineAccount[])(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://Lorvator.com/ActionPointOnline/GetUserInformationByUsername", RequestNamespace="http://Lorvator.com/ActionPointOnline/", ResponseNamespace="http://Lorvator.com/ActionPointOnline/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public OnlineAccount[] GetUserInformationByUsername(string username) {
            object[] results = this.Invoke("GetUserInformationByUsername", new object[] {
                        username});
            return ((OnlineAccount[])(results[0]));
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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://Lorvator.com/ActionPointOnline/")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://Lorvator.com/ActionPointOnline/", IsNullable=false)]
    public partial class AuthHeader : System.Web.Services.Protocols.SoapHeader {
        
        private string usernameField;
        
        private string passwordField;
        
        /// <remarks/>
        public string Username {
            get {
                return this.usernameField;
            }
            set {
                this.usernameField = value;
            }
        }
        
        /// <remarks/>
        public string Password {
            get {
                return this.passwordField;
            }
            set {
                this.passwordField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://Lorvator.com/ActionPointOnline/")]
    public partial class AuthenticateInfo {
        
        private bool authenticatedField;
        
        private bool mappingSelectionField;
        
        private DistrictMapping[] mappingsField;
        
        private OnlineAccount accountInformationField;
        
        /// <remarks/>
        public bool Authenticated {
            get {
                return this.authenticatedField;
            }
            set {
                this.authenticatedField = value;
            }
        }
        
        /// <remarks/>
        public bool MappingSelection {
            get {
                return this.mappingSelectionField;
            }
            set {
                this.mappingSelectionField = value;
            }
        }
        
        /// <remarks/>
        public DistrictMapping[] Mappings {
            get {
                return this.mappingsField;
            }
            set {
                this.mappingsField = value;
            }
        }
        
        /// <remarks/>
        public OnlineAccount AccountInformation {
            get {
                return this.accountInformationField;
            }
            set {
                this.accountInformationField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://Lorvator.com/ActionPointOnline/")]
    public partial class DistrictMapping {
        
        private string districtNameField;
        
        private System.Guid districtIDField;
        
        /// <remarks/>
        public string DistrictName {
            get {
                return this.districtNameField;
            }
            set {
                this.districtNameField = value;
            }
        }
        
        /// <remarks/>
        public System.Guid DistrictID {
            get {
                return this.districtIDField;
            }
            set {
                this.districtIDField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://Lorvator.com/ActionPointOnline/")]
    public partial class OnlineAccount {
        
        private string districtNameField;
        
        private System.Nullable<System.Guid> districtIDField;
        
        private System.Guid onlineIDField;
        
        private OnlineAccountType typeField;
        
        /// <remarks/>
        public string DistrictName {
            get {
                return this.districtNameField;
            }
            set {
                this.districtNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.Guid> DistrictID {
            get {
                return this.districtIDField;
            }
            set {
                this.districtIDField = value;
            }
        }
        
        /// <remarks/>
        public System.Guid OnlineID {
            get {
                return this.onlineIDField;
            }
            set {
                this.onlineIDField = value;
            }
        }
        
        /// <remarks/>
        public OnlineAccountType Type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://Lorvator.com/ActionPointOnline/")]
    public partial class DistrictInfo {
        
        private string districtIDField;
        
        private string districtNameField;
        
        /// <remarks/>
        public string DistrictID {
            get {
                return this.districtIDField;
            }
            set {
                this.districtIDField = value;
            }
        }
        
        /// <remarks/>
        public string DistrictName {
            get {
                return this.districtNameField;
            }
            set {
                this.districtNameField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://Lorvator.com/ActionPointOnline/")]
    public partial class State {
        
        private string nameField;
        
        private System.Guid stateIDField;
        
        /// <remarks/>
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        /// <remarks/>
        public System.Guid StateID {
            get {
                return this.stateIDField;
            }
            set {
                this.stateIDField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://Lorvator.com/ActionPointOnline/")]
    public partial class Participant {
        
        private string participantIDField;
        
        private string firstNameField;
        
        private string lastNameField;
        
        private string systemIDField;
        
        /// <remarks/>
        public string ParticipantID {
            get {
                return this.participantIDField;
            }
            set {
                this.participantIDField = value;
            }
        }
        
        /// <remarks/>
        public string FirstName {
            get {
                return this.firstNameField;
            }
            set {
                this.firstNameField = value;
            }
        }
        
        /// <remarks/>
        public string LastName {
            get {
                return this.lastNameField;
            }
            set {
                this.lastNameField = value;
            }
        }
        
        /// <remarks/>
        public string SystemID {
            get {
                return this.systemIDField;
            }
            set {
                this.systemIDField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://Lorvator.com/ActionPointOnline/")]
    public partial class OnlineSite {
        
        private System.Nullable<System.Guid> onlineIDField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.Guid> OnlineID {
            get {
                return this.onlineIDField;
            }
            set {
                this.onlineIDField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://Lorvator.com/ActionPointOnline/")]
    public partial class Class {
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://Lorvator.com/ActionPointOnline/")]
    public partial class UserInformation {
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://Lorvator.com/ActionPointOnline/")]
    public partial class Site {
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://Lorvator.com/ActionPointOnline/")]
    public partial class OnlineClass {
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://Lorvator.com/ActionPointOnline/")]
    public partial class OnlineDistrict {
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://Lorvator.com/ActionPointOnline/")]
    public partial class OnlineLicense {
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://Lorvator.com/ActionPointOnline/")]
    public partial class SearchForUserCriteria {
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://Lorvator.com/ActionPointOnline/")]
    public enum OnlineAccountType {
        
        /// <remarks/>
        Student,
        
        /// <remarks/>
        Teacher,
        
        /// <remarks/>
        DistrictAdministrator,
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://Lorvator.com/ActionPointOnline/")]
    public enum ParticipantType {
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://Lorvator.com/ActionPointOnline/")]
    public enum ResultsFileStatus {
        
        /// <remarks/>
        UNKNOWN,
    }
}
