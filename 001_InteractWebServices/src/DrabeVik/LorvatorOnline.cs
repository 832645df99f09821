/*
 * Wraps a SOAP web service as a client object built on SoapHttpClientProtocol, and offers each
 * remote operation both as a blocking call and as an event-based asynchronous call. A blocking
 * method packs its arguments into an object array, sends them through Invoke under the operation
 * name, and casts the returned object array back to typed results. Each Async method creates its
 * own SendOrPostCallback on first use and starts InvokeAsync with it. On completion, the matching
 * private On...OperationCompleted method raises the public ...Completed event with typed event
 * args. The constructor and the Url and UseDefaultCredentials properties share one flag that
 * decides whether a change of URL may switch off default credentials.
 */
namespace Interact.WebServices.DrabeVik
{
    /// <remarks/>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3761.0")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.Web.Services.WebServiceBindingAttribute(Name="BasicHttpBinding_ILorvatorOnlineService", Namespace="http://tempuri.org/")]
    public partial class LorvatorOnline : global::System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <summary>
        /// Holds the completion callback for GetBulkImportZipForTaskAsync. It stays null until that
        /// method's first call, which binds it to OnGetBulkImportZipForTaskOperationCompleted, and
        /// every later async call of that operation reuses the same delegate instead of allocating
        /// a new one.
        /// </summary>
        private global::System.Threading.SendOrPostCallback GetBulkImportZipForTaskOperationCompleted;
        
        /// <summary>
        /// Each operation has its own callback field, so every completion is routed to its own
        /// On...OperationCompleted method and its own event; no two operations share a delegate.
        /// </summary>
        private global::System.Threading.SendOrPostCallback GetBulkImportLogOperationCompleted;
        
        private global::System.Threading.SendOrPostCallback GetTemplateOperationCompleted;
        
        private global::System.Threading.SendOrPostCallback GetAuthorizationTokenOperationCompleted;
        
        private global::System.Threading.SendOrPostCallback DeleteAuthorizationTokenOperationCompleted;
        
        private global::System.Threading.SendOrPostCallback ActivateAuthorizationTokenOperationCompleted;
        
        private global::System.Threading.SendOrPostCallback CreateAuthorizationTokenOperationCompleted;
        
        private global::System.Threading.SendOrPostCallback SubmitBulkDataGenerationOperationCompleted;
        
        private global::System.Threading.SendOrPostCallback GetPendingParentalConsentAccountsOperationCompleted;
        
        private global::System.Threading.SendOrPostCallback GetLatestProductsXMLOperationCompleted;
        
        private global::System.Threading.SendOrPostCallback GetStandardFilesOperationCompleted;
        
        private global::System.Threading.SendOrPostCallback SubmitResultsFileOperationCompleted;
        
        private global::System.Threading.SendOrPostCallback GetResultsFileStatusOperationCompleted;
        
        private global::System.Threading.SendOrPostCallback GetTeacherClassesOperationCompleted;
        
        private global::System.Threading.SendOrPostCallback GetIDFromLegacyIDOperationCompleted;
        
        private global::System.Threading.SendOrPostCallback GetMatchingEmailDomainsOperationCompleted;
        
        private global::System.Threading.SendOrPostCallback UpdateEmailDomainOperationCompleted;
        
        private global::System.Threading.SendOrPostCallback CreateEmailDomainOperationCompleted;
        
        private global::System.Threading.SendOrPostCallback DeleteEmailDomainOperationCompleted;
        
        private global::System.Threading.SendOrPostCallback GetEmailDomainOperationCompleted;
        
        private global::System.Threading.SendOrPostCallback ClearWebServicesCacheOperationCompleted;
        
        private global::System.Threading.SendOrPostCallback GetVersionOperationCompleted;
        
        private global::System.Threading.SendOrPostCallback PingOperationCompleted;
        
        private global::System.Threading.SendOrPostCallback AuthenticateUserOperationCompleted;
        
        private global::System.Threading.SendOrPostCallback GetDemographicsOperationCompleted;
        
        private global::System.Threading.SendOrPostCallback AddDemographicMemberOperationCompleted;
        
        private global::System.Threading.SendOrPostCallback DeleteDemographicsMemberOperationCompleted;
        
        private global::System.Threading.SendOrPostCallback DeleteCustomDemographicsOperationCompleted;
        
        private global::System.Threading.SendOrPostCallback AddLicenseOperationCompleted;
        
        private global::System.Threading.SendOrPostCallback GetLicenseOperationCompleted;
        
        private global::System.Threading.SendOrPostCallback UpdateLicenseOperationCompleted;
        
        private global::System.Threading.SendOrPostCallback DeleteLicenseOperationCompleted;
        
        private global::System.Threading.SendOrPostCallback GetLicensesForGroupOperationCompleted;
        
        private global::System.Threading.SendOrPostCallback GetLicensesForAccountOperationCompleted;
        
        private global::System.Threading.SendOrPostCallback SubmitConstraintDataRequestOperationCompleted;
        
        private global::System.Threading.SendOrPostCallback FindGroupsOperationCompleted;
        
        private global::System.Threading.SendOrPostCallback GetGroupsSelectionTypeOperationCompleted;
        
        private global::System.Threading.SendOrPostCallback GetGroupsSelectionTypeFilterDeletedOperationCompleted;
        
        private global::System.Threading.SendOrPostCallback GetGroupsDistrictIDOperationCompleted;
        
        private global::System.Threading.SendOrPostCallback GetQPLForClassOperationCompleted;
        
        private global::System.Threading.SendOrPostCallback GetAccontGroupsOperationCompleted;
        
        private global::System.Threading.SendOrPostCallback GetGroupOperationCompleted;
        
        private global::System.Threading.SendOrPostCallback GetGroupMembersOperationCompleted;
        
        private global::System.Threading.SendOrPostCallback GetGroupMembersOfRoleOperationCompleted;
        
        private global::System.Threading.SendOrPostCallback CreateGroupOperationCompleted;
        
        private global::System.Threading.SendOrPostCallback DeleteGroupOperationCompleted;
        
        private global::System.Threading.SendOrPostCallback UpdateGroupOperationCompleted;
        
        private global::System.Threading.SendOrPostCallback AddAccounAsGroupMemberComplexOperationCompleted;
        
        private global::System.Threading.SendOrPostCallback UpdateGroupMembersOperationCompleted;
        
        private global::System.Threading.SendOrPostCallback AddAccountsAsGroupMembersOperationCompleted;
        
        private global::System.Threading.SendOrPostCallback RemoveAccounFromGroupMembersComplexOperationCompleted;
        
        private global::System.Threading.SendOrPostCallback RemoveAccountFromGroupMembersOperationCompleted;
        
        private global::System.Threading.SendOrPostCallback GetStatesOperationCompleted;
        
        private global::System.Threading.SendOrPostCallback GetDistrictsForStateOperationCompleted;
        
        private global::System.Threading.SendOrPostCallback CreateNewDistrictOperationCompleted;
        
        private global::System.Threading.SendOrPostCallback GetDistrictInformationOperationCompleted;
        
        private global::System.Threading.SendOrPostCallback UpdateDistrictInformationOperationCompleted;
        
        private global::System.Threading.SendOrPostCallback DeleteDistrictOperationCompleted;
        
        private global::System.Threading.SendOrPostCallback MergeGroupsOperationCompleted;
        
        private global::System.Threading.SendOrPostCallback CreateGroupSubjectOperationCompleted;
        
        private global::System.Threading.SendOrPostCallback GetGroupSubjectsOperationCompleted;
        
        private global::System.Threading.SendOrPostCallback UpdateGroupSubjectOperationCompleted;
        
        private global::System.Threading.SendOrPostCallback DeleteGroupSubjectOperationCompleted;
        
        private global::System.Threading.SendOrPostCallback IsUniqueSiteIDOperationCompleted;
        
        private global::System.Threading.SendOrPostCallback IsUniqueGroupNameOperationCompleted;
        
        private global::System.Threading.SendOrPostCallback GetAuditLogsOperationCompleted;
        
        private global::System.Threading.SendOrPostCallback GetVerifiedTeachersOperationCompleted;
        
        private global::System.Threading.SendOrPostCallback GetActivatedAccountsOperationCompleted;
        
        private global::System.Threading.SendOrPostCallback IsUsernameInUseOperationCompleted;
        
        private global::System.Threading.SendOrPostCallback IsAliasInUseOperationCompleted;
        
        private global::System.Threading.SendOrPostCallback CreatePendingAccountOperationCompleted;
        
        private global::System.Threading.SendOrPostCallback ActivePendingAccountOperationCompleted;
        
        private global::System.Threading.SendOrPostCallback GetPendingAccountInformationOperationCompleted;
        
        private global::System.Threading.SendOrPostCallback DeletePendingAccountOperationCompleted;
        
        private global::System.Threading.SendOrPostCallback GetPendingAccountsOperationCompleted;
        
        private global::System.Threading.SendOrPostCallback GetPendingTeacherVerificationsOperationCompleted;
        
        private global::System.Threading.SendOrPostCallback ValidateOperationCompleted;
        
        private global::System.Threading.SendOrPostCallback SetPendingTeacherAsTeacherOperationCompleted;
        
        private global::System.Threading.SendOrPostCallback SetPendingStudentAsStudentOperationCompleted;
        
        private global::System.Threading.SendOrPostCallback SetStudentAccountToPendingStudentOperationCompleted;
        
        private global::System.Threading.SendOrPostCallback DenyPendingTeacherAccountOperationCompleted;
        
        private global::System.Threading.SendOrPostCallback CreateAccountOperationCompleted;
        
        private global::System.Threading.SendOrPostCallback UpdateAccountOperationCompleted;
        
        private global::System.Threading.SendOrPostCallback GetAccountInformationByAccountIDOperationCompleted;
        
        private global::System.Threading.SendOrPostCallback FindAccountsOperationCompleted;
        
        private global::System.Threading.SendOrPostCallback GetAccountPasswordOperationCompleted;
        
        private global::System.Threading.SendOrPostCallback RetrieveForgottenPasswordOperationCompleted;
        
        private global::System.Threading.SendOrPostCallback SubmitPasswordRetrievalEmailToTaskQueueOperationCompleted;
        
        private global::System.Threading.SendOrPostCallback SubmitPasswordRetrievalEmailToTaskQueueWithPartnerOperationCompleted;
        
        private global::System.Threading.SendOrPostCallback DeleteAccountOperationCompleted;
        
        private global::System.Threading.SendOrPostCallback IsUniqueAccountAssignedIDOperationCompleted;
        
        private global::System.Threading.SendOrPostCallback IsUniqueUsernameOperationCompleted;
        
        private global::System.Threading.SendOrPostCallback SubmitEmailToTasksQueueOperationCompleted;
        
        private global::System.Threading.SendOrPostCallback GetTaskStatusOperationCompleted;
        
        private global::System.Threading.SendOrPostCallback GetTasksStatusOperationCompleted;
        
        private global::System.Threading.SendOrPostCallback GetOwnerTasksOperationCompleted;
        
        private global::System.Threading.SendOrPostCallback GetDistrictTasksOperationCompleted;
        
        private global::System.Threading.SendOrPostCallback GetReportingDataOperationCompleted;
        
        private global::System.Threading.SendOrPostCallback GetReportingLegendOperationCompleted;
        
        private global::System.Threading.SendOrPostCallback GetStandardsReportingDataOperationCompleted;
        
        private global::System.Threading.SendOrPostCallback DeleteReportingDataOperationCompleted;
        
        private global::System.Threading.SendOrPostCallback GetReportingSetByAssignmentIDOperationCompleted;
        
        private global::System.Threading.SendOrPostCallback GetQuickMarkGridReportingDataOperationCompleted;
        
        private global::System.Threading.SendOrPostCallback SubmitAnswersFromQuickMarkGridOperationCompleted;
        
        /// <summary>
        /// Like every callback field above, this stays null for the life of the object if the
        /// matching async method is never called.
        /// </summary>
        private global::System.Threading.SendOrPostCallback SubmitBulkImportOperationCompleted;
        
        /// <summary>
        /// Records whether UseDefaultCredentials was chosen by a caller or by a non-local starting
        /// URL. It is false only when the constructor saw a local file system URL and no caller has
        /// since assigned UseDefaultCredentials. In that state the Url setter may still switch
        /// default credentials off.
        /// </summary>
        private bool useDefaultCredentialsSetExplicitly;
        
        /// <remarks/>
        public LorvatorOnline() {
            // The endpoint address is read from the application settings default instance, so each
            // new instance targets whatever that settings entry holds; a caller can still point a
            // single instance elsewhere through Url.
            this.Url = global::Interact.WebServices.Properties.Settings.Default.Interact_WebServices_com_drabevik_services_LorvatorOnline;
            // In the local-address case, default credentials are switched on but recorded as not
            // explicit, so that a later move to a non-local URL can undo them.
            if ((this.IsLocalFileSystemWebService(this.Url) == true)) {
                this.UseDefaultCredentials = true;
                // The order here matters. Assigning through this.UseDefaultCredentials runs the
                // overriding setter below, which sets the flag to true, so this reset must come
                // after it. Without it, the Url setter would treat the credentials as
                // caller-chosen and never drop them.
                this.useDefaultCredentialsSetExplicitly = false;
            }
            else {
                // For a non-local URL the credentials stay at the base default and the flag is set
                // to true, so later Url assignments never change UseDefaultCredentials.
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }
        
        /// <remarks/>
        public new string Url {
            get {
                // The getter adds nothing to the base value; only the setter carries extra
                // behavior.
                return base.Url;
            }
            set {
                // All three conditions must hold: the URL being replaced (base.Url, read before
                // the assignment below) is local, the credentials were set by the constructor
                // rather than a caller, and the new value is not local. Example: constructed with
                // a local URL, then Url set to a remote one, default credentials go off. Setting
                // another local URL instead leaves them on. After the first remote switch,
                // base.Url is remote, so later changes skip this branch.
                if ((((this.IsLocalFileSystemWebService(base.Url) == true) 
                            && (this.useDefaultCredentialsSetExplicitly == false)) 
                            && (this.IsLocalFileSystemWebService(value) == false))) {
                    // Writes base.UseDefaultCredentials directly so the flag stays false. Going
                    // through this class's setter would mark the choice as explicit and block the
                    // rule above from acting again.
                    base.UseDefaultCredentials = false;
                }
                // The assignment comes after the check because the check must see the old URL.
                // Swapping the two would make the first and third conditions test the same value
                // against opposite results, so the branch could never run.
                base.Url = value;
            }
        }
        
        /// <remarks/>
        public new bool UseDefaultCredentials {
            get {
                // Returns the base value; the flag plays no part in reading.
                return base.UseDefaultCredentials;
            }
            set {
                // Any assignment, even of the value already in effect, marks the credentials as
                // caller-chosen. From then on the Url setter never changes them, whatever URLs are
                // assigned.
                base.UseDefaultCredentials = value;
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }
        
        /// <remarks/>
        public event GetBulkImportZipForTaskCompletedEventHandler GetBulkImportZipForTaskCompleted;
        
        /// <remarks/>
        public event GetBulkImportLogCompletedEventHandler GetBulkImportLogCompleted;
        
        /// <remarks/>
        public event GetTemplateCompletedEventHandler GetTemplateCompleted;
        
        /// <remarks/>
        public event GetAuthorizationTokenCompletedEventHandler GetAuthorizationTokenCompleted;
        
        /// <remarks/>
        public event DeleteAuthorizationTokenCompletedEventHandler DeleteAuthorizationTokenCompleted;
        
        /// <remarks/>
        public event ActivateAuthorizationTokenCompletedEventHandler ActivateAuthorizationTokenCompleted;
        
        /// <remarks/>
        public event CreateAuthorizationTokenCompletedEventHandler CreateAuthorizationTokenCompleted;
        
        /// <remarks/>
        public event SubmitBulkDataGenerationCompletedEventHandler SubmitBulkDataGenerationCompleted;
        
        /// <remarks/>
        public event GetPendingParentalConsentAccountsCompletedEventHandler GetPendingParentalConsentAccountsCompleted;
        
        /// <remarks/>
        public event GetLatestProductsXMLCompletedEventHandler GetLatestProductsXMLCompleted;
        
        /// <remarks/>
        public event GetStandardFilesCompletedEventHandler GetStandardFilesCompleted;
        
        /// <remarks/>
        public event SubmitResultsFileCompletedEventHandler SubmitResultsFileCompleted;
        
        /// <remarks/>
        public event GetResultsFileStatusCompletedEventHandler GetResultsFileStatusCompleted;
        
        /// <remarks/>
        public event GetTeacherClassesCompletedEventHandler GetTeacherClassesCompleted;
        
        /// <remarks/>
        public event GetIDFromLegacyIDCompletedEventHandler GetIDFromLegacyIDCompleted;
        
        /// <remarks/>
        public event GetMatchingEmailDomainsCompletedEventHandler GetMatchingEmailDomainsCompleted;
        
        /// <remarks/>
        public event UpdateEmailDomainCompletedEventHandler UpdateEmailDomainCompleted;
        
        /// <remarks/>
        public event CreateEmailDomainCompletedEventHandler CreateEmailDomainCompleted;
        
        /// <remarks/>
        public event DeleteEmailDomainCompletedEventHandler DeleteEmailDomainCompleted;
        
        /// <remarks/>
        public event GetEmailDomainCompletedEventHandler GetEmailDomainCompleted;
        
        /// <remarks/>
        public event ClearWebServicesCacheCompletedEventHandler ClearWebServicesCacheCompleted;
        
        /// <remarks/>
        public event GetVersionCompletedEventHandler GetVersionCompleted;
        
        /// <remarks/>
        public event PingCompletedEventHandler PingCompleted;
        
        /// <remarks/>
        public event AuthenticateUserCompletedEventHandler AuthenticateUserCompleted;
        
        /// <remarks/>
        public event GetDemographicsCompletedEventHandler GetDemographicsCompleted;
        
        /// <remarks/>
        public event AddDemographicMemberCompletedEventHandler AddDemographicMemberCompleted;
        
        /// <remarks/>
        public event DeleteDemographicsMemberCompletedEventHandler DeleteDemographicsMemberCompleted;
        
        /// <remarks/>
        public event DeleteCustomDemographicsCompletedEventHandler DeleteCustomDemographicsCompleted;
        
        /// <remarks/>
        public event AddLicenseCompletedEventHandler AddLicenseCompleted;
        
        /// <remarks/>
        public event GetLicenseCompletedEventHandler GetLicenseCompleted;
        
        /// <remarks/>
        public event UpdateLicenseCompletedEventHandler UpdateLicenseCompleted;
        
        /// <remarks/>
        public event DeleteLicenseCompletedEventHandler DeleteLicenseCompleted;
        
        /// <remarks/>
        public event GetLicensesForGroupCompletedEventHandler GetLicensesForGroupCompleted;
        
        /// <remarks/>
        public event GetLicensesForAccountCompletedEventHandler GetLicensesForAccountCompleted;
        
        /// <remarks/>
        public event SubmitConstraintDataRequestCompletedEventHandler SubmitConstraintDataRequestCompleted;
        
        /// <remarks/>
        public event FindGroupsCompletedEventHandler FindGroupsCompleted;
        
        /// <remarks/>
        public event GetGroupsSelectionTypeCompletedEventHandler GetGroupsSelectionTypeCompleted;
        
        /// <remarks/>
        public event GetGroupsSelectionTypeFilterDeletedCompletedEventHandler GetGroupsSelectionTypeFilterDeletedCompleted;
        
        /// <remarks/>
        public event GetGroupsDistrictIDCompletedEventHandler GetGroupsDistrictIDCompleted;
        
        /// <remarks/>
        public event GetQPLForClassCompletedEventHandler GetQPLForClassCompleted;
        
        /// <remarks/>
        public event GetAccontGroupsCompletedEventHandler GetAccontGroupsCompleted;
        
        /// <remarks/>
        public event GetGroupCompletedEventHandler GetGroupCompleted;
        
        /// <remarks/>
        public event GetGroupMembersCompletedEventHandler GetGroupMembersCompleted;
        
        /// <remarks/>
        public event GetGroupMembersOfRoleCompletedEventHandler GetGroupMembersOfRoleCompleted;
        
        /// <remarks/>
        public event CreateGroupCompletedEventHandler CreateGroupCompleted;
        
        /// <remarks/>
        public event DeleteGroupCompletedEventHandler DeleteGroupCompleted;
        
        /// <remarks/>
        public event UpdateGroupCompletedEventHandler UpdateGroupCompleted;
        
        /// <remarks/>
        public event AddAccounAsGroupMemberComplexCompletedEventHandler AddAccounAsGroupMemberComplexCompleted;
        
        /// <remarks/>
        public event UpdateGroupMembersCompletedEventHandler UpdateGroupMembersCompleted;
        
        /// <remarks/>
        public event AddAccountsAsGroupMembersCompletedEventHandler AddAccountsAsGroupMembersCompleted;
        
        /// <remarks/>
        public event RemoveAccounFromGroupMembersComplexCompletedEventHandler RemoveAccounFromGroupMembersComplexCompleted;
        
        /// <remarks/>
        public event RemoveAccountFromGroupMembersCompletedEventHandler RemoveAccountFromGroupMembersCompleted;
        
        /// <remarks/>
        public event GetStatesCompletedEventHandler GetStatesCompleted;
        
        /// <remarks/>
        public event GetDistrictsForStateCompletedEventHandler GetDistrictsForStateCompleted;
        
        /// <remarks/>
        public event CreateNewDistrictCompletedEventHandler CreateNewDistrictCompleted;
        
        /// <remarks/>
        public event GetDistrictInformationCompletedEventHandler GetDistrictInformationCompleted;
        
        /// <remarks/>
        public event UpdateDistrictInformationCompletedEventHandler UpdateDistrictInformationCompleted;
        
        /// <remarks/>
        public event DeleteDistrictCompletedEventHandler DeleteDistrictCompleted;
        
        /// <remarks/>
        public event MergeGroupsCompletedEventHandler MergeGroupsCompleted;
        
        /// <remarks/>
        public event CreateGroupSubjectCompletedEventHandler CreateGroupSubjectCompleted;
        
        /// <remarks/>
        public event GetGroupSubjectsCompletedEventHandler GetGroupSubjectsCompleted;
        
        /// <remarks/>
        public event UpdateGroupSubjectCompletedEventHandler UpdateGroupSubjectCompleted;
        
        /// <remarks/>
        public event DeleteGroupSubjectCompletedEventHandler DeleteGroupSubjectCompleted;
        
        /// <remarks/>
        public event IsUniqueSiteIDCompletedEventHandler IsUniqueSiteIDCompleted;
        
        /// <remarks/>
        public event IsUniqueGroupNameCompletedEventHandler IsUniqueGroupNameCompleted;
        
        /// <remarks/>
        public event GetAuditLogsCompletedEventHandler GetAuditLogsCompleted;
        
        /// <remarks/>
        public event GetVerifiedTeachersCompletedEventHandler GetVerifiedTeachersCompleted;
        
        /// <remarks/>
        public event GetActivatedAccountsCompletedEventHandler GetActivatedAccountsCompleted;
        
        /// <remarks/>
        public event IsUsernameInUseCompletedEventHandler IsUsernameInUseCompleted;
        
        /// <remarks/>
        public event IsAliasInUseCompletedEventHandler IsAliasInUseCompleted;
        
        /// <remarks/>
        public event CreatePendingAccountCompletedEventHandler CreatePendingAccountCompleted;
        
        /// <remarks/>
        public event ActivePendingAccountCompletedEventHandler ActivePendingAccountCompleted;
        
        /// <remarks/>
        public event GetPendingAccountInformationCompletedEventHandler GetPendingAccountInformationCompleted;
        
        /// <remarks/>
        public event DeletePendingAccountCompletedEventHandler DeletePendingAccountCompleted;
        
        /// <remarks/>
        public event GetPendingAccountsCompletedEventHandler GetPendingAccountsCompleted;
        
        /// <remarks/>
        public event GetPendingTeacherVerificationsCompletedEventHandler GetPendingTeacherVerificationsCompleted;
        
        /// <remarks/>
        public event ValidateCompletedEventHandler ValidateCompleted;
        
        /// <remarks/>
        public event SetPendingTeacherAsTeacherCompletedEventHandler SetPendingTeacherAsTeacherCompleted;
        
        /// <remarks/>
        public event SetPendingStudentAsStudentCompletedEventHandler SetPendingStudentAsStudentCompleted;
        
        /// <remarks/>
        public event SetStudentAccountToPendingStudentCompletedEventHandler SetStudentAccountToPendingStudentCompleted;
        
        /// <remarks/>
        public event DenyPendingTeacherAccountCompletedEventHandler DenyPendingTeacherAccountCompleted;
        
        /// <remarks/>
        public event CreateAccountCompletedEventHandler CreateAccountCompleted;
        
        /// <remarks/>
        public event UpdateAccountCompletedEventHandler UpdateAccountCompleted;
        
        /// <remarks/>
        public event GetAccountInformationByAccountIDCompletedEventHandler GetAccountInformationByAccountIDCompleted;
        
        /// <remarks/>
        public event FindAccountsCompletedEventHandler FindAccountsCompleted;
        
        /// <remarks/>
        public event GetAccountPasswordCompletedEventHandler GetAccountPasswordCompleted;
        
        /// <remarks/>
        public event RetrieveForgottenPasswordCompletedEventHandler RetrieveForgottenPasswordCompleted;
        
        /// <remarks/>
        public event SubmitPasswordRetrievalEmailToTaskQueueCompletedEventHandler SubmitPasswordRetrievalEmailToTaskQueueCompleted;
        
        /// <remarks/>
        public event SubmitPasswordRetrievalEmailToTaskQueueWithPartnerCompletedEventHandler SubmitPasswordRetrievalEmailToTaskQueueWithPartnerCompleted;
        
        /// <remarks/>
        public event DeleteAccountCompletedEventHandler DeleteAccountCompleted;
        
        /// <remarks/>
        public event IsUniqueAccountAssignedIDCompletedEventHandler IsUniqueAccountAssignedIDCompleted;
        
        /// <remarks/>
        public event IsUniqueUsernameCompletedEventHandler IsUniqueUsernameCompleted;
        
        /// <remarks/>
        public event SubmitEmailToTasksQueueCompletedEventHandler SubmitEmailToTasksQueueCompleted;
        
        /// <remarks/>
        public event GetTaskStatusCompletedEventHandler GetTaskStatusCompleted;
        
        /// <remarks/>
        public event GetTasksStatusCompletedEventHandler GetTasksStatusCompleted;
        
        /// <remarks/>
        public event GetOwnerTasksCompletedEventHandler GetOwnerTasksCompleted;
        
        /// <remarks/>
        public event GetDistrictTasksCompletedEventHandler GetDistrictTasksCompleted;
        
        /// <remarks/>
        public event GetReportingDataCompletedEventHandler GetReportingDataCompleted;
        
        /// <remarks/>
        public event GetReportingLegendCompletedEventHandler GetReportingLegendCompleted;
        
        /// <remarks/>
        public event GetStandardsReportingDataCompletedEventHandler GetStandardsReportingDataCompleted;
        
        /// <remarks/>
        public event DeleteReportingDataCompletedEventHandler DeleteReportingDataCompleted;
        
        /// <remarks/>
        public event GetReportingSetByAssignmentIDCompletedEventHandler GetReportingSetByAssignmentIDCompleted;
        
        /// <remarks/>
        public event GetQuickMarkGridReportingDataCompletedEventHandler GetQuickMarkGridReportingDataCompleted;
        
        /// <remarks/>
        public event SubmitAnswersFromQuickMarkGridCompletedEventHandler SubmitAnswersFromQuickMarkGridCompleted;
        
        /// <remarks/>
        public event SubmitBulkImportCompletedEventHandler SubmitBulkImportCompleted;
        
        /// <remarks/>
        [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.drabevik.com/LorvatorOnline/LorvatorOnlineService/GetBulkImportZipFor" +
            "Task", RequestNamespace="http://services.drabevik.com/LorvatorOnline", ResponseNamespace="http://services.drabevik.com/LorvatorOnline", Use=global::System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=global::System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: global::System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary", IsNullable=true)]
        public byte[] GetBulkImportZipForTask(int taskID, [global::System.Xml.Serialization.XmlIgnoreAttribute()] bool taskIDSpecified) {
            // Arguments go in wire-parameter order. taskIDSpecified is marked XmlIgnore and acts
            // as the serializer's Specified companion for taskID, so when it is false the taskID
            // element is left out of the request whatever its value: (0, false) sends no task ID,
            // while (0, true) sends 0. Invoke blocks until the response arrives, and a SOAP fault
            // from the server surfaces as an exception rather than a null result.
            object[] results = this.Invoke("GetBulkImportZipForTask", new object[] {
                        taskID,
                        taskIDSpecified});
            // results[0] is the deserialized response element. The return is declared as nullable
            // base64Binary, so a nil element yields null rather than an empty array, and callers
            // must check for null before reading bytes.
            return ((byte[])(results[0]));
        }
        
        /// <remarks/>
        public void GetBulkImportZipForTaskAsync(int taskID, bool taskIDSpecified) {
            // This convenience overload passes a null userState. Use the three-argument form to
            // get a value back in the event args that tells overlapping calls apart.
            this.GetBulkImportZipForTaskAsync(taskID, taskIDSpecified, null);
        }
        
        /// <remarks/>
        public void GetBulkImportZipForTaskAsync(int taskID, bool taskIDSpecified, object userState) {
            // Only the first async call of this operation creates the callback; later calls find
            // it set and reuse it.
            if ((this.GetBulkImportZipForTaskOperationCompleted == null)) {
                this.GetBulkImportZipForTaskOperationCompleted = new global::System.Threading.SendOrPostCallback(this.OnGetBulkImportZipForTaskOperationCompleted);
            }
            // InvokeAsync starts the request and returns without waiting, so the result and any
            // error reach the caller only through GetBulkImportZipForTaskCompleted, never as a
            // return value. The Specified flag is sent along just as in the blocking call.
            // Completion is delivered through the synchronization context captured when the call
            // starts, so in a UI application the handler runs on the thread that began the call.
            this.InvokeAsync("GetBulkImportZipForTask", new object[] {
                        taskID,
                        taskIDSpecified}, this.GetBulkImportZipForTaskOperationCompleted, userState);
        }
        
        /// <summary>
        /// SendOrPostCallback takes a single object argument, so the InvokeCompletedEventArgs
        /// arrives untyped and is cast back before its parts are read.
        /// </summary>
        private void OnGetBulkImportZipForTaskOperationCompleted(object arg) {
            // With no subscriber, the outcome is dropped silently, including any error. Attach the
            // handler before starting the async call, or the result of that call is lost.
            if ((this.GetBulkImportZipForTaskCompleted != null)) {
                global::System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((global::System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results, Error, Cancelled and UserState are copied into the typed args. A
                // handler should check Error and Cancelled before using the result, since a failed
                // or cancelled call has no valid result to read.
                this.GetBulkImportZipForTaskCompleted(this, new GetBulkImportZipForTaskCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.drabevik.com/LorvatorOnline/LorvatorOnlineService/GetBulkImportLog", RequestNamespace="http://services.drabevik.com/LorvatorOnline", ResponseNamespace="http://services.drabevik.com/LorvatorOnline", Use=global::System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=global::System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: global::System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        [return: global::System.Xml.Serialization.XmlArrayItemAttribute("XElement", Namespace="http://schemas.datacontract.org/2004/07/System.Xml.Linq")]
        public System.Xml.XmlElement[] GetBulkImportLog(int taskID, [global::System.Xml.Serialization.XmlIgnoreAttribute()] bool taskIDSpecified) {
            // Uses the same taskID and taskIDSpecified pairing as GetBulkImportZipForTask. The
            // response is declared as an array of XElement items in the data contract Linq
            // namespace, and each item is handed back as a raw XmlElement node for the caller to
            // inspect.
            object[] results = this.Invoke("GetBulkImportLog", new object[] {
                        taskID,
                        taskIDSpecified});
            // The array is marked nullable, so a nil response comes back as null, which differs
            // from an empty array with zero items; callers need to handle both.
            return ((System.Xml.XmlElement[])(results[0]));
        }
        
        /// <remarks/>
        public void GetBulkImportLogAsync(int taskID, bool taskIDSpecified) {
            // The null userState passed here reappears as the UserState of the completed event
            // args.
            this.GetBulkImportLogAsync(taskID, taskIDSpecified, null);
        }
        
        /// <remarks/>
        public void GetBulkImportLogAsync(int taskID, bool taskIDSpecified, object userState) {
            if ((this.GetBulkImportLogOperationCompleted == null)) {
                this.GetBulkImportLogOperationCompleted = new global::System.Threading.SendOrPostCallback(this.OnGetBulkImportLogOperationCompleted);
            }
            // As with the other operations, the outcome is delivered only to
            // GetBulkImportLogCompleted, carrying the same XmlElement array that the blocking call
            // returns.
            this.InvokeAsync("GetBulkImportLog", new object[] {
                        taskID,
                        taskIDSpecified}, this.GetBulkImportLogOperationCompleted, userState);
        }
        
        private void OnGetBulkImportLogOperationCompleted(object arg) {
            if ((this.GetBulkImportLogCompleted != null)) {
                global::System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((global::System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Wraps the raw completion data in GetBulkImportLogCompletedEventArgs; nothing is
                // raised if no handler is attached.
                this.GetBulkImportLogCompleted(this, new GetBulkImportLogCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.drabevik.com/LorvatorOnline/LorvatorOnlineService/GetTemplate", RequestNamespace="http://services.drabevik.com/LorvatorOnline", ResponseNamespace="http://services.drabevik.com/LorvatorOnline", Use=global::System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=global::System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: global::System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public TemplateItem GetTemplate([global::System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string templateName) {
            // templateName is marked IsNullable, so passing null sends an explicit nil element
            // rather than omitting it. There is no Specified flag because a string reference can
            // already express absence.
            object[] results = this.Invoke("GetTemplate", new object[] {
                        templateName});
            // The TemplateItem return is nullable, so a nil response element yields null; check it
            // before dereferencing.
            return ((TemplateItem)(results[0]));
        }
        
        /// <remarks/>
        public void GetTemplateAsync(string templateName) {
            // Forwards with a null userState, so the handler cannot tell this call apart from
            // other pending GetTemplate calls by state.
            this.GetTemplateAsync(templateName, null);
        }
        
        /// <remarks/>
        public void GetTemplateAsync(string templateName, object userState) {
            if ((this.GetTemplateOperationCompleted == null)) {
                this.GetTemplateOperationCompleted = new global::System.Threading.SendOrPostCallback(this.OnGetTemplateOperationCompleted);
            }
            // The single string argument travels in the same array shape as the blocking call, and
            // the reply arrives through GetTemplateCompleted.
            this.InvokeAsync("GetTemplate", new object[] {
                        templateName}, this.GetTemplateOperationCompleted, userState);
        }
        
        private void OnGetTemplateOperationCompleted(object arg) {
            if ((this.GetTemplateCompleted != null)) {
                global::System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((global::System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The handler receives the TemplateItem only through the typed args, after the
                // same null check on the event as every other operation.
                this.GetTemplateCompleted(this, new GetTemplateCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.drabevik.com/LorvatorOnline/LorvatorOnlineService/GetAuthorizationToken", RequestNamespace="http://services.drabevik.com/LorvatorOnline", ResponseNamespace="http://services.drabevik.com/LorvatorOnline", Use=global::System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=global::System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: global::System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public AuthorizationToken GetAuthorizationToken(
                    [global::System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string token) {
            // token is sent like templateName: null becomes an explicit nil element.
            object[] results = this.Invoke("GetAuthorizationToken", new object[] {
                        token});
            // AuthorizationToken is nullable on the wire, so a missing token comes back as null
            // rather than as an exception.
            return ((AuthorizationToken)(results[0]));
        }
        
        /// <remarks/>
        public void GetAuthorizationTokenAsync(string token) {
            this.GetAuthorizationTokenAsync(token, null);
        }
        
        /// <remarks/>
        public void GetAuthorizationTokenAsync(string token, object userState) {
            if ((this.GetAuthorizationTokenOperationCompleted == null)) {
                this.GetAuthorizationTokenOperationCompleted = new global::System.Threading.SendOrPostCallback(this.OnGetAuthorizationTokenOperationCompleted);
            }
            // The reply, possibly null, reaches the caller only through
            // GetAuthorizationTokenCompleted.
            this.InvokeAsync("GetAuthorizationToken", new object[] {
                        token}, this.GetAuthorizationTokenOperationCompleted, userState);
        }
        
        private void OnGetAuthorizationTokenOperationCompleted(object arg) {
            if ((this.GetAuthorizationTokenCompleted != null)) {
                global::System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((global::System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The state passed to GetAuthorizationTokenAsync comes back here as UserState.
                this.GetAuthorizationTokenCompleted(this, new GetAuthorizationTokenCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.drabevik.com/LorvatorOnline/LorvatorOnlineService/DeleteAuthorizatio" +
            "nToken", RequestNamespace="http://services.drabevik.com/LorvatorOnline", ResponseNamespace="http://services.drabevik.com/LorvatorOnline", Use=global::System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=global::System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void DeleteAuthorizationToken(
                    [global::System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string token, 
                    out bool DeleteAuthorizationTokenResult, 
                    [global::System.Xml.Serialization.XmlIgnoreAttribute()] out bool DeleteAuthorizationTokenResultSpecified) {
            // This operation returns through out parameters instead of a return value. The
            // response carries a bool plus its Specified companion, and Invoke returns them in
            // that order, so results[0] is the value and results[1] tells whether the response
            // contained it.
            object[] results = this.Invoke("DeleteAuthorizationToken", new object[] {
                        token});
            // Example: a response holding a true result element gives (true, true). A response
            // without the element gives Specified false, and the bool then holds false, which
            // cannot be told apart from a real false without checking the flag.
            DeleteAuthorizationTokenResult = ((bool)(results[0]));
            DeleteAuthorizationTokenResultSpecified = ((bool)(results[1]));
        }
        
        /// <remarks/>
        public void DeleteAuthorizationTokenAsync(string token) {
            // The async form cannot use out parameters, so both values come back through
            // DeleteAuthorizationTokenCompletedEventArgs instead.
            this.DeleteAuthorizationTokenAsync(token, null);
        }
        
        /// <remarks/>
        public void DeleteAuthorizationTokenAsync(string token, object userState) {
            if ((this.DeleteAuthorizationTokenOperationCompleted == null)) {
                this.DeleteAuthorizationTokenOperationCompleted = new global::System.Threading.SendOrPostCallback(this.OnDeleteAuthorizationTokenOperationCompleted);
            }
            // Only the token is sent; the result and its Specified flag exist only in the
            // response.
            this.InvokeAsync("DeleteAuthorizationToken", new object[] {
                        token}, this.DeleteAuthorizationTokenOperationCompleted, userState);
        }
        
        private void OnDeleteAuthorizationTokenOperationCompleted(object arg) {
            if ((this.DeleteAuthorizationTokenCompleted != null)) {
                global::System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((global::System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The Results array handed to the typed args holds the same two values, in the
                // same order, that the blocking call unpacks into its out parameters.
                this.DeleteAuthorizationTokenCompleted(this, new DeleteAuthorizationTokenCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.drabevik.com/LorvatorOnline/LorvatorOnlineService/ActivateAuthoriz" +
            "ationToken", RequestNamespace="http://services.drabevik.com/LorvatorOnline", ResponseNamespace="http://services.drabevik.com/LorvatorOnline", Use=global::System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=global::System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void ActivateAuthorizationToken(
                    [global::System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string token, 
                    bool deleteAuthorizationRowOnActivation, 
                    [global::System.Xml.Serialization.XmlIgnoreAttribute()] bool deleteAuthorizationRowOnActivationSpecified, 
                    out bool ActivateAuthorizationTokenResult, 
                    [global::System.Xml.Serialization.XmlIgnoreAttribute()] out bool ActivateAuthorizationTokenResultSpecified) {
            // Both directions use Specified flags. deleteAuthorizationRowOnActivationSpecified
            // controls whether the boolean request element is sent at all: (token, true, false)
            // sends no deletion flag, so the server sees no value, while (token, false, true)
            // sends an explicit false.
            object[] results = this.Invoke("ActivateAuthorizationToken", new object[] {
                        token,
                        deleteAuthorizationRowOnActivation,
                        deleteAuthorizationRowOnActivationSpecified});
            // As in DeleteAuthorizationToken, results[0] is the response value and results[1] its
            // Specified flag. A false flag means the response carried no result element.
            ActivateAuthorizationTokenResult = ((bool)(results[0]));
            ActivateAuthorizationTokenResultSpecified = ((bool)(results[1]));
        }
        
        /// <remarks/>
        public void ActivateAuthorizationTokenAsync(string token, bool deleteAuthorizationRowOnActivation, bool deleteAuthorizationRowOnActivationSpecified) {
            // Forwards all three request values with a null userState. The Specified flag must be
            // passed on the async path too, or the boolean goes unsent.
            this.ActivateAuthorizationTokenAsync(token, deleteAuthorizationRowOnActivation, deleteAuthorizationRowOnActivationSpecified, null);
        }
        
        /// <remarks/>
        public void ActivateAuthorizationTokenAsync(string token, bool deleteAuthorizationRowOnActivation, bool deleteAuthorizationRowOnActivationSpecified, object userState) {
            // Creates the callback on the first asynchronous activation and reuses it for every
            // later one.
            if ((this.ActivateAuthorizationTokenOperationCompleted == null)) {
                this.ActivateAuthorizationTokenOperationCompleted = new global::System.Threading.SendOrPostCallback(this.OnActivateAuthorizationTokenOperationCompleted);
            }
            // The three request values go out in the same order as in the blocking call, and the
            // two-part result arrives through ActivateAuthorizationTokenCompleted.
            this.InvokeAsync("ActivateAuthorizationToken", new object[] {
                        token,
                        deleteAuthorizationRowOnActivation,
                        deleteAuthorizationRowOnActivationSpecified}, this.ActivateAuthorizationTokenOperationCompleted, userState);
        }
    }
}
