namespace Interact.WebServices.LorvatorOnlineWS {
    using System;
    using System.Web.Services;
    using System.Diagnostics;
    using System.Web.Services.Protocols;
    using System.ComponentModel;
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3761.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="LorvatorOnlineWebServiceSoap", Namespace="http://Lorvator.com/LorvatorOnline")]
    public partial class LorvatorOnlineWebService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private System.Threading.SendOrPostCallback IsUsernameInUseOperationCompleted;
        
        private System.Threading.SendOrPostCallback IsAliasInUseOperationCompleted;
        
        private System.Threading.SendOrPostCallback CreatePendingAccountOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetPendingAccountInformationOperationCompleted;
        
        private System.Threading.SendOrPostCallback RemovePendingAccountInformationOperationCompleted;
        
        private System.Threading.SendOrPostCallback RegisterNewUserOperationCompleted;
        
        private System.Threading.SendOrPostCallback CreatePendingTeacherVerificationOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetPendingTeacherVerificationsOperationCompleted;
        
        private System.Threading.SendOrPostCallback RemovePendingTeacherVerificationOperationCompleted;
        
        private System.Threading.SendOrPostCallback MarkPendingTeacherActiveOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateUserOperationCompleted;
        
        private System.Threading.SendOrPostCallback RemoveUserOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetAccountInformationOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetAccountInformation1OperationCompleted;
        
        private System.Threading.SendOrPostCallback GetAccountInformationSummaryOperationCompleted;
        
        private System.Threading.SendOrPostCallback FindAccountsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetAccountPasswordOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateAccountPasswordOperationCompleted;
        
        private System.Threading.SendOrPostCallback DeleteAccountOperationCompleted;
        
        private System.Threading.SendOrPostCallback DeleteAccount1OperationCompleted;
        
        private System.Threading.SendOrPostCallback GetLatestProductsXMLOperationCompleted;
        
        private System.Threading.SendOrPostCallback AddEmailQueueItemOperationCompleted;
        
        private System.Threading.SendOrPostCallback StudentMode_GetCalanderDetailsOperationCompleted;
        
        private System.Threading.SendOrPostCallback AuthenticateUserOperationCompleted;
        
        private System.Threading.SendOrPostCallback TryLogonOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetStatesOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetDistrictsForStateOperationCompleted;
        
        private System.Threading.SendOrPostCallback CreateNewDistrictOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetDistrictInformationOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateDistrictInformationOperationCompleted;
        
        private System.Threading.SendOrPostCallback DeleteDistrictOperationCompleted;
        
        private System.Threading.SendOrPostCallback StudentMode_RenameTreeNodeOperationCompleted;
        
        private System.Threading.SendOrPostCallback StudentMode_DeleteTreeNodeOperationCompleted;
        
        private System.Threading.SendOrPostCallback StudentMode_AddFolderTreeNodeOperationCompleted;
        
        private System.Threading.SendOrPostCallback StudentMode_MoveTreeNodeOperationCompleted;
        
        private System.Threading.SendOrPostCallback StudentMode_UpdateContentTreeOperationCompleted;
        
        private System.Threading.SendOrPostCallback StudentMode_GetContentTreeOperationCompleted;
        
        private System.Threading.SendOrPostCallback StudentMode_GetContentTreeNodeInfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback StudentMode_GetTreeNodeContentItemOperationCompleted;
        
        private System.Threading.SendOrPostCallback PingOperationCompleted;
        
        private System.Threading.SendOrPostCallback SubmitResultSetOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetReportingLegendOperationCompleted;
        
        private System.Threading.SendOrPostCallback SearchForReportingSetsOperationCompleted;
        
        private System.Threading.SendOrPostCallback DeleteReportingSetOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetTaskStatusOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetTasksStatusOperationCompleted;
        
        private System.Threading.SendOrPostCallback StudentMode_AddGameOperationCompleted;
        
        private System.Threading.SendOrPostCallback StudentMode_EditGameOperationCompleted;
        
        private System.Threading.SendOrPostCallback StudentMode_GetGameOperationCompleted;
        
        private System.Threading.SendOrPostCallback StudentMode_GetGamesSummaryOperationCompleted;
        
        private System.Threading.SendOrPostCallback StudentMode_DeleteGameOperationCompleted;
        
        private System.Threading.SendOrPostCallback StudentMode_GetActivitySessionOperationCompleted;
        
        private System.Threading.SendOrPostCallback StudentMode_SubmitAnswerOperationCompleted;
        
        private System.Threading.SendOrPostCallback StudentMode_SetAssignmentTimerOperationCompleted;
        
        private System.Threading.SendOrPostCallback CreateMessageOperationCompleted;
        
        private System.Threading.SendOrPostCallback DeleteMessageAsOwnerOperationCompleted;
        
        private System.Threading.SendOrPostCallback DeleteMessageAsReceiverOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetMessagesOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetMessageOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetSentMessagesOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetDemographicsOperationCompleted;
        
        private System.Threading.SendOrPostCallback AddDemographicMemberOperationCompleted;
        
        private System.Threading.SendOrPostCallback DeleteDemographicsMemberOperationCompleted;
        
        private System.Threading.SendOrPostCallback DeleteCustomDemographicsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetUserLicensesOperationCompleted;
        
        private System.Threading.SendOrPostCallback AddLicenseOperationCompleted;
        
        private System.Threading.SendOrPostCallback RemoveLicenseOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetLicenseDetailsFromProductKeyOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetLicensesOperationCompleted;
        
        private System.Threading.SendOrPostCallback CreateLicenseKeyOperationCompleted;
        
        private System.Threading.SendOrPostCallback StudentMode_GetActiveContentSettingOperationCompleted;
        
        private System.Threading.SendOrPostCallback StudentMode_CreateActiveContentSettingsOperationCompleted;
        
        private System.Threading.SendOrPostCallback StudentMode_DeleteActiveContentSettingsOperationCompleted;
        
        private System.Threading.SendOrPostCallback StudentMode_AddActiveContentRecieverOperationCompleted;
        
        private System.Threading.SendOrPostCallback StudentMode_DeleteActiveContentRecieverOperationCompleted;
        
        private System.Threading.SendOrPostCallback StudentMode_GetActiveContentRecieversOperationCompleted;
        
        private System.Threading.SendOrPostCallback StudentMode_GetContentItemsOperationCompleted;
        
        private System.Threading.SendOrPostCallback StudentMode_GetContentItemOperationCompleted;
        
        private System.Threading.SendOrPostCallback StudentMode_GetActiveContentSettingStatusOperationCompleted;
        
        private System.Threading.SendOrPostCallback StudentMode_GetActiveContentSettingsOperationCompleted;
        
        private System.Threading.SendOrPostCallback StudentMode_GetActiveContentSettings1OperationCompleted;
        
        private System.Threading.SendOrPostCallback StudentMode_DeleteContentItemOperationCompleted;
        
        private System.Threading.SendOrPostCallback StudentMode_ImportContentItemOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetOwnerGroupsOperationCompleted;
        
        private System.Threading.SendOrPostCallback MirrorLegacyClassesOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetMemberGroupsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetGroupMembersOperationCompleted;
        
        private System.Threading.SendOrPostCallback CreateGroupOperationCompleted;
        
        private System.Threading.SendOrPostCallback DeleteGroupOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateGroupOperationCompleted;
        
        private System.Threading.SendOrPostCallback AddGroupMemberOperationCompleted;
        
        private System.Threading.SendOrPostCallback RemoveGroupMemberOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetGroupsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetGroupOperationCompleted;
        
        private System.Threading.SendOrPostCallback SubmitBulkImportOperationCompleted;
        
        private System.Threading.SendOrPostCallback StudentMode_GetTestPrepOperationCompleted;
        
        private System.Threading.SendOrPostCallback StudentMode_GetAllTestPrepDataOperationCompleted;
        
        private System.Threading.SendOrPostCallback StudentMode_CreateNewTestPrepOperationCompleted;
        
        private System.Threading.SendOrPostCallback StudentMode_SetDefaultTestPrepOperationCompleted;
        
        private System.Threading.SendOrPostCallback StudentMode_GetTestPrepSettingsOperationCompleted;
        
        private System.Threading.SendOrPostCallback StudentMode_GetTestPrepSettings1OperationCompleted;
        
        private System.Threading.SendOrPostCallback StudentMode_SetTestPrepSettingsOperationCompleted;
        
        private System.Threading.SendOrPostCallback StudentMode_SetTestPrepSettings1OperationCompleted;
        
        private System.Threading.SendOrPostCallback StudentMode_RemoveTestPrepSettingsOperationCompleted;
        
        private System.Threading.SendOrPostCallback StudentMode_RemoveTestPrepSettings1OperationCompleted;
        
        private bool useDefaultCredentialsSetExplicitly;
        
        public LorvatorOnlineWebService() {
            this.Url = global::Interact.WebServices.Properties.Settings.Default.Interact_WebServices_LorvatorOnlineWS_LorvatorOnlineWebService;
            if ((this.IsLocalFileSystemWebService(this.Url) == true)) {
                this.UseDefaultCredentials = true;
                this.useDefaultCredentialsSetExplicitly = false;
            }
            else {
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }
        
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
        
        public new bool UseDefaultCredentials {
            get {
                return base.UseDefaultCredentials;
            }
            set {
                base.UseDefaultCredentials = value;
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }
        
        public event IsUsernameInUseCompletedEventHandler IsUsernameInUseCompleted;
        
        public event IsAliasInUseCompletedEventHandler IsAliasInUseCompleted;
        
        public event CreatePendingAccountCompletedEventHandler CreatePendingAccountCompleted;
        
        public event GetPendingAccountInformationCompletedEventHandler GetPendingAccountInformationCompleted;
        
        public event RemovePendingAccountInformationCompletedEventHandler RemovePendingAccountInformationCompleted;
        
        public event RegisterNewUserCompletedEventHandler RegisterNewUserCompleted;
        
        public event CreatePendingTeacherVerificationCompletedEventHandler CreatePendingTeacherVerificationCompleted;
        
        public event GetPendingTeacherVerificationsCompletedEventHandler GetPendingTeacherVerificationsCompleted;
        
        public event RemovePendingTeacherVerificationCompletedEventHandler RemovePendingTeacherVerificationCompleted;
        
        public event MarkPendingTeacherActiveCompletedEventHandler MarkPendingTeacherActiveCompleted;
        
        public event UpdateUserCompletedEventHandler UpdateUserCompleted;
        
        public event RemoveUserCompletedEventHandler RemoveUserCompleted;
        
        public event GetAccountInformationCompletedEventHandler GetAccountInformationCompleted;
        
        public event GetAccountInformation1CompletedEventHandler GetAccountInformation1Completed;
        
        public event GetAccountInformationSummaryCompletedEventHandler GetAccountInformationSummaryCompleted;
        
        public event FindAccountsCompletedEventHandler FindAccountsCompleted;
        
        public event GetAccountPasswordCompletedEventHandler GetAccountPasswordCompleted;
        
        public event UpdateAccountPasswordCompletedEventHandler UpdateAccountPasswordCompleted;
        
        public event DeleteAccountCompletedEventHandler DeleteAccountCompleted;
        
        public event DeleteAccount1CompletedEventHandler DeleteAccount1Completed;
        
        public event GetLatestProductsXMLCompletedEventHandler GetLatestProductsXMLCompleted;
        
        public event AddEmailQueueItemCompletedEventHandler AddEmailQueueItemCompleted;
        
        public event StudentMode_GetCalanderDetailsCompletedEventHandler StudentMode_GetCalanderDetailsCompleted;
        
        public event AuthenticateUserCompletedEventHandler AuthenticateUserCompleted;
        
        public event TryLogonCompletedEventHandler TryLogonCompleted;
        
        public event GetStatesCompletedEventHandler GetStatesCompleted;
        
        public event GetDistrictsForStateCompletedEventHandler GetDistrictsForStateCompleted;
        
        public event CreateNewDistrictCompletedEventHandler CreateNewDistrictCompleted;
        
        public event GetDistrictInformationCompletedEventHandler GetDistrictInformationCompleted;
        
        public event UpdateDistrictInformationCompletedEventHandler UpdateDistrictInformationCompleted;
        
        public event DeleteDistrictCompletedEventHandler DeleteDistrictCompleted;
        
        public event StudentMode_RenameTreeNodeCompletedEventHandler StudentMode_RenameTreeNodeCompleted;
        
        public event StudentMode_DeleteTreeNodeCompletedEventHandler StudentMode_DeleteTreeNodeCompleted;
        
        public event StudentMode_AddFolderTreeNodeCompletedEventHandler StudentMode_AddFolderTreeNodeCompleted;
        
        public event StudentMode_MoveTreeNodeCompletedEventHandler StudentMode_MoveTreeNodeCompleted;
        
        public event StudentMode_UpdateContentTreeCompletedEventHandler StudentMode_UpdateContentTreeCompleted;
        
        public event StudentMode_GetContentTreeCompletedEventHandler StudentMode_GetContentTreeCompleted;
        
        public event StudentMode_GetContentTreeNodeInfoCompletedEventHandler StudentMode_GetContentTreeNodeInfoCompleted;
        
        public event StudentMode_GetTreeNodeContentItemCompletedEventHandler StudentMode_GetTreeNodeContentItemCompleted;
        
        public event PingCompletedEventHandler PingCompleted;
        
        public event SubmitResultSetCompletedEventHandler SubmitResultSetCompleted;
        
        public event GetReportingLegendCompletedEventHandler GetReportingLegendCompleted;
        
        public event SearchForReportingSetsCompletedEventHandler SearchForReportingSetsCompleted;
        
        public event DeleteReportingSetCompletedEventHandler DeleteReportingSetCompleted;
        
        public event GetTaskStatusCompletedEventHandler GetTaskStatusCompleted;
        
        public event GetTasksStatusCompletedEventHandler GetTasksStatusCompleted;
        
        public event StudentMode_AddGameCompletedEventHandler StudentMode_AddGameCompleted;
        
        public event StudentMode_EditGameCompletedEventHandler StudentMode_EditGameCompleted;
        
        public event StudentMode_GetGameCompletedEventHandler StudentMode_GetGameCompleted;
        
        public event StudentMode_GetGamesSummaryCompletedEventHandler StudentMode_GetGamesSummaryCompleted;
        
        public event StudentMode_DeleteGameCompletedEventHandler StudentMode_DeleteGameCompleted;
        
        public event StudentMode_GetActivitySessionCompletedEventHandler StudentMode_GetActivitySessionCompleted;
        
        public event StudentMode_SubmitAnswerCompletedEventHandler StudentMode_SubmitAnswerCompleted;
        
        public event StudentMode_SetAssignmentTimerCompletedEventHandler StudentMode_SetAssignmentTimerCompleted;
        
        public event CreateMessageCompletedEventHandler CreateMessageCompleted;
        
        public event DeleteMessageAsOwnerCompletedEventHandler DeleteMessageAsOwnerCompleted;
        
        public event DeleteMessageAsReceiverCompletedEventHandler DeleteMessageAsReceiverCompleted;
        
        public event GetMessagesCompletedEventHandler GetMessagesCompleted;
        
        public event GetMessageCompletedEventHandler GetMessageCompleted;
        
        public event GetSentMessagesCompletedEventHandler GetSentMessagesCompleted;
        
        public event GetDemographicsCompletedEventHandler GetDemographicsCompleted;
        
        public event AddDemographicMemberCompletedEventHandler AddDemographicMemberCompleted;
        
        public event DeleteDemographicsMemberCompletedEventHandler DeleteDemographicsMemberCompleted;
        
        public event DeleteCustomDemographicsCompletedEventHandler DeleteCustomDemographicsCompleted;
        
        public event GetUserLicensesCompletedEventHandler GetUserLicensesCompleted;
        
        public event AddLicenseCompletedEventHandler AddLicenseCompleted;
        
        public event RemoveLicenseCompletedEventHandler RemoveLicenseCompleted;
        
        public event GetLicenseDetailsFromProductKeyCompletedEventHandler GetLicenseDetailsFromProductKeyCompleted;
        
        public event GetLicensesCompletedEventHandler GetLicensesCompleted;
        
        public event CreateLicenseKeyCompletedEventHandler CreateLicenseKeyCompleted;
        
        public event StudentMode_GetActiveContentSettingCompletedEventHandler StudentMode_GetActiveContentSettingCompleted;
        
        public event StudentMode_CreateActiveContentSettingsCompletedEventHandler StudentMode_CreateActiveContentSettingsCompleted;
        
        public event StudentMode_DeleteActiveContentSettingsCompletedEventHandler StudentMode_DeleteActiveContentSettingsCompleted;
        
        public event StudentMode_AddActiveContentRecieverCompletedEventHandler StudentMode_AddActiveContentRecieverCompleted;
        
        public event StudentMode_DeleteActiveContentRecieverCompletedEventHandler StudentMode_DeleteActiveContentRecieverCompleted;
        
        public event StudentMode_GetActiveContentRecieversCompletedEventHandler StudentMode_GetActiveContentRecieversCompleted;
        
        public event StudentMode_GetContentItemsCompletedEventHandler StudentMode_GetContentItemsCompleted;
        
        public event StudentMode_GetContentItemCompletedEventHandler StudentMode_GetContentItemCompleted;
        
        public event StudentMode_GetActiveContentSettingStatusCompletedEventHandler StudentMode_GetActiveContentSettingStatusCompleted;
        
        public event StudentMode_GetActiveContentSettingsCompletedEventHandler StudentMode_GetActiveContentSettingsCompleted;
        
        public event StudentMode_GetActiveContentSettings1CompletedEventHandler StudentMode_GetActiveContentSettings1Completed;
        
        public event StudentMode_DeleteContentItemCompletedEventHandler StudentMode_DeleteContentItemCompleted;
        
        public event StudentMode_ImportContentItemCompletedEventHandler StudentMode_ImportContentItemCompleted;
        
        public event GetOwnerGroupsCompletedEventHandler GetOwnerGroupsCompleted;
        
        public event MirrorLegacyClassesCompletedEventHandler MirrorLegacyClassesCompleted;
        
        public event GetMemberGroupsCompletedEventHandler GetMemberGroupsCompleted;
        
        public event GetGroupMembersCompletedEventHandler GetGroupMembersCompleted;
        
        public event CreateGroupCompletedEventHandler CreateGroupCompleted;
        
        public event DeleteGroupCompletedEventHandler DeleteGroupCompleted;
        
        public event UpdateGroupCompletedEventHandler UpdateGroupCompleted;
        
        public event AddGroupMemberCompletedEventHandler AddGroupMemberCompleted;
        
        public event RemoveGroupMemberCompletedEventHandler RemoveGroupMemberCompleted;
        
        public event GetGroupsCompletedEventHandler GetGroupsCompleted;
        
        public event GetGroupCompletedEventHandler GetGroupCompleted;
        
        public event SubmitBulkImportCompletedEventHandler SubmitBulkImportCompleted;
        
        public event StudentMode_GetTestPrepCompletedEventHandler StudentMode_GetTestPrepCompleted;
        
        public event StudentMode_GetAllTestPrepDataCompletedEventHandler StudentMode_GetAllTestPrepDataCompleted;
        
        public event StudentMode_CreateNewTestPrepCompletedEventHandler StudentMode_CreateNewTestPrepCompleted;
        
        public event StudentMode_SetDefaultTestPrepCompletedEventHandler StudentMode_SetDefaultTestPrepCompleted;
        
        public event StudentMode_GetTestPrepSettingsCompletedEventHandler StudentMode_GetTestPrepSettingsCompleted;
        
        public event StudentMode_GetTestPrepSettings1CompletedEventHandler StudentMode_GetTestPrepSettings1Completed;
        
        public event StudentMode_SetTestPrepSettingsCompletedEventHandler StudentMode_SetTestPrepSettingsCompleted;
        
        public event StudentMode_SetTestPrepSettings1CompletedEventHandler StudentMode_SetTestPrepSettings1Completed;
        
        public event StudentMode_RemoveTestPrepSettingsCompletedEventHandler StudentMode_RemoveTestPrepSettingsCompleted;
        
        public event StudentMode_RemoveTestPrepSettings1CompletedEventHandler StudentMode_RemoveTestPrepSettings1Completed;
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://Lorvator.com/LorvatorOnline/IsUsernameInUse", RequestNamespace="http://Lorvator.com/LorvatorOnline", ResponseNamespace="http://Lorvator.com/LorvatorOnline", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool IsUsernameInUse(string username) {
            object[] results = this.Invoke("IsUsernameInUse", new object[] {
                        username});
            return ((bool)(results[0]));
        }
        
        public void IsUsernameInUseAsync(string username) {
            this.IsUsernameInUseAsync(username, null);
        }
        
        public void IsUsernameInUseAsync(string username, object userState) {
            if ((this.IsUsernameInUseOperationCompleted == null)) {
                this.IsUsernameInUseOperationCompleted = new System.Threading.SendOrPostCallback(this.OnIsUsernameInUseOperationCompleted);
            }
            this.InvokeAsync("IsUsernameInUse", new object[] {
                        username}, this.IsUsernameInUseOperationCompleted, userState);
        }
        
        private void OnIsUsernameInUseOperationCompleted(object arg) {
            if ((this.IsUsernameInUseCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.IsUsernameInUseCompleted(this, new IsUsernameInUseCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://Lorvator.com/LorvatorOnline/IsAliasInUse", RequestNamespace="http://Lorvator.com/LorvatorOnline", ResponseNamespace="http://Lorvator.com/LorvatorOnline", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool IsAliasInUse(string alias) {
            object[] results = this.Invoke("IsAliasInUse", new object[] {
                        alias});
            return ((bool)(results[0]));
        }
        
        public void IsAliasInUseAsync(string alias) {
            this.IsAliasInUseAsync(alias, null);
        }
        
        public void IsAliasInUseAsync(string alias, object userState) {
            if ((this.IsAliasInUseOperationCompleted == null)) {
                this.IsAliasInUseOperationCompleted = new System.Threading.SendOrPostCallback(this.OnIsAliasInUseOperationCompleted);
            }
            this.InvokeAsync("IsAliasInUse", new object[] {
                        alias}, this.IsAliasInUseOperationCompleted, userState);
        }
        
        private void OnIsAliasInUseOperationCompleted(object arg) {
            if ((this.IsAliasInUseCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.IsAliasInUseCompleted(this, new IsAliasInUseCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://Lorvator.com/LorvatorOnline/CreatePendingAccount", RequestNamespace="http://Lorvator.com/LorvatorOnline", ResponseNamespace="http://Lorvator.com/LorvatorOnline", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.Guid> CreatePendingAccount([System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<System.Guid> districtID, UserInformation userInfo) {
            object[] results = this.Invoke("CreatePendingAccount", new object[] {
                        districtID,
                        userInfo});
            return ((System.Nullable<System.Guid>)(results[0]));
        }
        
        public void CreatePendingAccountAsync(System.Nullable<System.Guid> districtID, UserInformation userInfo) {
            this.CreatePendingAccountAsync(districtID, userInfo, null);
        }
        
        public void CreatePendingAccountAsync(System.Nullable<System.Guid> districtID, UserInformation userInfo, object userState) {
            if ((this.CreatePendingAccountOperationCompleted == null)) {
                this.CreatePendingAccountOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCreatePendingAccountOperationCompleted);
            }
            this.InvokeAsync("CreatePendingAccount", new object[] {
                        districtID,
                        userInfo}, this.CreatePendingAccountOperationCompleted, userState);
        }
        
        private void OnCreatePendingAccountOperationCompleted(object arg) {
            if ((this.CreatePendingAccountCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CreatePendingAccountCompleted(this, new CreatePendingAccountCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://Lorvator.com/LorvatorOnline/GetPendingAccountInformation", RequestNamespace="http://Lorvator.com/LorvatorOnline", ResponseNamespace="http://Lorvator.com/LorvatorOnline", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetPendingAccountInformation(System.Guid pendingAccountID) {
            object[] results = this.Invoke("GetPendingAccountInformation", new object[] {
                        pendingAccountID});
            return ((string)(results[0]));
        }
        
        public void GetPendingAccountInformationAsync(System.Guid pendingAccountID) {
            this.GetPendingAccountInformationAsync(pendingAccountID, null);
        }
        
        public void GetPendingAccountInformationAsync(System.Guid pendingAccountID, object userState) {
            if ((this.GetPendingAccountInformationOperationCompleted == null)) {
                this.GetPendingAccountInformationOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetPendingAccountInformationOperationCompleted);
            }
            this.InvokeAsync("GetPendingAccountInformation", new object[] {
                        pendingAccountID}, this.GetPendingAccountInformationOperationCompleted, userState);
        }
        
        private void OnGetPendingAccountInformationOperationCompleted(object arg) {
            if ((this.GetPendingAccountInformationCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetPendingAccountInformationCompleted(this, new GetPendingAccountInformationCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://Lorvator.com/LorvatorOnline/RemovePendingAccountInformation", RequestNamespace="http://Lorvator.com/LorvatorOnline", ResponseNamespace="http://Lorvator.com/LorvatorOnline", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool RemovePendingAccountInformation(System.Guid pendingAccountID) {
            object[] results = this.Invoke("RemovePendingAccountInformation", new object[] {
                        pendingAccountID});
            return ((bool)(results[0]));
        }
        
        public void RemovePendingAccountInformationAsync(System.Guid pendingAccountID) {
            this.RemovePendingAccountInformationAsync(pendingAccountID, null);
        }
        
        public void RemovePendingAccountInformationAsync(System.Guid pendingAccountID, object userState) {
            if ((this.RemovePendingAccountInformationOperationCompleted == null)) {
                this.RemovePendingAccountInformationOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRemovePendingAccountInformationOperationCompleted);
            }
            this.InvokeAsync("RemovePendingAccountInformation", new object[] {
                        pendingAccountID}, this.RemovePendingAccountInformationOperationCompleted, userState);
        }
        
        private void OnRemovePendingAccountInformationOperationCompleted(object arg) {
            if ((this.RemovePendingAccountInformationCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.RemovePendingAccountInformationCompleted(this, new RemovePendingAccountInformationCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://Lorvator.com/LorvatorOnline/RegisterNewUser", RequestNamespace="http://Lorvator.com/LorvatorOnline", ResponseNamespace="http://Lorvator.com/LorvatorOnline", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.Guid> RegisterNewUser([System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<System.Guid> districtID, UserInformation userInfo) {
            object[] results = this.Invoke("RegisterNewUser", new object[] {
                        districtID,
                        userInfo});
            return ((System.Nullable<System.Guid>)(results[0]));
        }
        
        public void RegisterNewUserAsync(System.Nullable<System.Guid> districtID, UserInformation userInfo) {
            this.RegisterNewUserAsync(districtID, userInfo, null);
        }
        
        public void RegisterNewUserAsync(System.Nullable<System.Guid> districtID, UserInformation userInfo, object userState) {
            if ((this.RegisterNewUserOperationCompleted == null)) {
                this.RegisterNewUserOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRegisterNewUserOperationCompleted);
            }
            this.InvokeAsync("RegisterNewUser", new object[] {
                        districtID,
                        userInfo}, this.RegisterNewUserOperationCompleted, userState);
        }
        
        private void OnRegisterNewUserOperationCompleted(object arg) {
            if ((this.RegisterNewUserCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.RegisterNewUserCompleted(this, new RegisterNewUserCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
    }
}
