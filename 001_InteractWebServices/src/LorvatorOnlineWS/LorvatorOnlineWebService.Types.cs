namespace Interact.WebServices.LorvatorOnlineWS {
    
    /// <remarks/>
    public delegate void IsUsernameInUseCompletedEventHandler(object sender, IsUsernameInUseCompletedEventArgs e);
    
    /// <remarks/>
    public partial class IsUsernameInUseCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        /// <summary>
        /// Holds the reply values in the order the service sent them. Only element 0 is read, so an
        /// empty array makes Result throw IndexOutOfRangeException.
        /// </summary>
        private object[] results;
        /// <summary>
        /// Being internal, only this assembly can create these args. The exception and cancelled
        /// flags go to the base class. Result checks them first, so a failed call throws
        /// TargetInvocationException and a cancelled call throws InvalidOperationException before
        /// the array is read.
        /// </summary>
        internal IsUsernameInUseCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            // The caller's array is kept as is, not copied, so later changes to it show through
            // Result.
            this.results = results;
        }
        /// <remarks/>
        public bool Result { get { this.RaiseExceptionIfNecessary(); return ((bool)(this.results[0])); } }
    }
    
    /// <remarks/>
    public delegate void IsAliasInUseCompletedEventHandler(object sender, IsAliasInUseCompletedEventArgs e);
    
    /// <remarks/>
    public partial class IsAliasInUseCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        /// <summary>
        /// Same shape as the username reply: a single bool at index 0.
        /// </summary>
        private object[] results;
        internal IsAliasInUseCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            // Result unboxes element 0 straight to bool. A null there throws
            // NullReferenceException instead of reading as false.
            this.results = results;
        }
        /// <remarks/>
        public bool Result { get { this.RaiseExceptionIfNecessary(); return ((bool)(this.results[0])); } }
    }
    
    /// <remarks/>
    public delegate void CreatePendingAccountCompletedEventHandler(object sender, CreatePendingAccountCompletedEventArgs e);
    
    /// <remarks/>
    public partial class CreatePendingAccountCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        /// <summary>
        /// Element 0 is cast to a nullable Guid. A null reply therefore reads as no value rather
        /// than throwing, while a boxed value of any other type throws InvalidCastException.
        /// </summary>
        private object[] results;
        internal CreatePendingAccountCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        /// <remarks/>
        public System.Nullable<System.Guid> Result { get { this.RaiseExceptionIfNecessary(); return ((System.Nullable<System.Guid>)(this.results[0])); } }
    }
    
    /// <remarks/>
    public delegate void GetPendingAccountInformationCompletedEventHandler(object sender, GetPendingAccountInformationCompletedEventArgs e);
    
    /// <remarks/>
    public partial class GetPendingAccountInformationCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        /// <summary>
        /// The string cast passes null through, so a handler gets null, not an empty string, when
        /// the reply carries no text.
        /// </summary>
        private object[] results;
        internal GetPendingAccountInformationCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        /// <remarks/>
        public string Result { get { this.RaiseExceptionIfNecessary(); return ((string)(this.results[0])); } }
    }
    
    /// <remarks/>
    public delegate void RemovePendingAccountInformationCompletedEventHandler(object sender, RemovePendingAccountInformationCompletedEventArgs e);
    
    /// <remarks/>
    public partial class RemovePendingAccountInformationCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        /// <summary>
        /// A bool reply again. It is unboxed without a null check, as in the username reply.
        /// </summary>
        private object[] results;
        internal RemovePendingAccountInformationCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        /// <remarks/>
        public bool Result { get { this.RaiseExceptionIfNecessary(); return ((bool)(this.results[0])); } }
    }
    
    /// <remarks/>
    public delegate void RegisterNewUserCompletedEventHandler(object sender, RegisterNewUserCompletedEventArgs e);
    
    /// <remarks/>
    public partial class RegisterNewUserCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        /// <summary>
        /// Like the pending account reply, a null element 0 gives a Guid? with no value.
        /// </summary>
        private object[] results;
        internal RegisterNewUserCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        /// <remarks/>
        public System.Nullable<System.Guid> Result { get { this.RaiseExceptionIfNecessary(); return ((System.Nullable<System.Guid>)(this.results[0])); } }
    }
    
    /// <remarks/>
    public delegate void CreatePendingTeacherVerificationCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    /// <remarks/>
    public delegate void GetPendingTeacherVerificationsCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    /// <remarks/>
    public delegate void RemovePendingTeacherVerificationCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    /// <remarks/>
    public delegate void MarkPendingTeacherActiveCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    /// <remarks/>
    public delegate void UpdateUserCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    /// <remarks/>
    public delegate void RemoveUserCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    /// <remarks/>
    public delegate void GetAccountInformationCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    /// <remarks/>
    public delegate void GetAccountInformation1CompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    /// <remarks/>
    public delegate void GetAccountInformationSummaryCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    /// <remarks/>
    public delegate void FindAccountsCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    /// <remarks/>
    public delegate void GetAccountPasswordCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    /// <remarks/>
    public delegate void UpdateAccountPasswordCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    /// <remarks/>
    public delegate void DeleteAccountCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    /// <remarks/>
    public delegate void DeleteAccount1CompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    /// <remarks/>
    public delegate void GetLatestProductsXMLCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    /// <remarks/>
    public delegate void AddEmailQueueItemCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    /// <remarks/>
    public delegate void StudentMode_GetCalanderDetailsCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    /// <remarks/>
    public delegate void AuthenticateUserCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    /// <remarks/>
    public delegate void TryLogonCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    /// <remarks/>
    public delegate void GetStatesCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    /// <remarks/>
    public delegate void GetDistrictsForStateCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    /// <remarks/>
    public delegate void CreateNewDistrictCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    /// <remarks/>
    public delegate void GetDistrictInformationCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    /// <remarks/>
    public delegate void UpdateDistrictInformationCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    /// <remarks/>
    public delegate void DeleteDistrictCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    /// <remarks/>
    public delegate void StudentMode_RenameTreeNodeCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    /// <remarks/>
    public delegate void StudentMode_DeleteTreeNodeCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    /// <remarks/>
    public delegate void StudentMode_AddFolderTreeNodeCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    /// <remarks/>
    public delegate void StudentMode_MoveTreeNodeCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    /// <remarks/>
    public delegate void StudentMode_UpdateContentTreeCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    /// <remarks/>
    public delegate void StudentMode_GetContentTreeCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    /// <remarks/>
    public delegate void StudentMode_GetContentTreeNodeInfoCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    /// <remarks/>
    public delegate void StudentMode_GetTreeNodeContentItemCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    /// <remarks/>
    public delegate void PingCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    /// <remarks/>
    public delegate void SubmitResultSetCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    /// <remarks/>
    public delegate void GetReportingLegendCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    /// <remarks/>
    public delegate void SearchForReportingSetsCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    /// <remarks/>
    public delegate void DeleteReportingSetCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    /// <remarks/>
    public delegate void GetTaskStatusCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    /// <remarks/>
    public delegate void GetTasksStatusCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    /// <remarks/>
    public delegate void StudentMode_AddGameCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    /// <remarks/>
    public delegate void StudentMode_EditGameCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    /// <remarks/>
    public delegate void StudentMode_GetGameCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    /// <remarks/>
    public delegate void StudentMode_GetGamesSummaryCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    /// <remarks/>
    public delegate void StudentMode_DeleteGameCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    /// <remarks/>
    public delegate void StudentMode_GetActivitySessionCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    /// <remarks/>
    public delegate void StudentMode_SubmitAnswerCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    /// <remarks/>
    public delegate void StudentMode_SetAssignmentTimerCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    /// <remarks/>
    public delegate void CreateMessageCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    /// <remarks/>
    public delegate void DeleteMessageAsOwnerCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    /// <remarks/>
    public delegate void DeleteMessageAsReceiverCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    /// <remarks/>
    public delegate void GetMessagesCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    /// <remarks/>
    public delegate void GetMessageCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    /// <remarks/>
    public delegate void GetSentMessagesCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    /// <remarks/>
    public delegate void GetDemographicsCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    /// <remarks/>
    public delegate void AddDemographicMemberCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    /// <remarks/>
    public delegate void DeleteDemographicsMemberCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    /// <remarks/>
    public delegate void DeleteCustomDemographicsCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    /// <remarks/>
    public delegate void GetUserLicensesCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    /// <remarks/>
    public delegate void AddLicenseCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    /// <remarks/>
    public delegate void RemoveLicenseCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    /// <remarks/>
    public delegate void GetLicenseDetailsFromProductKeyCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    /// <remarks/>
    public delegate void GetLicensesCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    /// <remarks/>
    public delegate void CreateLicenseKeyCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    /// <remarks/>
    public delegate void StudentMode_GetActiveContentSettingCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    /// <remarks/>
    public delegate void StudentMode_CreateActiveContentSettingsCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    /// <remarks/>
    public delegate void StudentMode_DeleteActiveContentSettingsCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    /// <remarks/>
    public delegate void StudentMode_AddActiveContentRecieverCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    /// <remarks/>
    public delegate void StudentMode_DeleteActiveContentRecieverCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    /// <remarks/>
    public delegate void StudentMode_GetActiveContentRecieversCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    /// <remarks/>
    public delegate void StudentMode_GetContentItemsCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    /// <remarks/>
    public delegate void StudentMode_GetContentItemCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    /// <remarks/>
    public delegate void StudentMode_GetActiveContentSettingStatusCompletedEventHandler(object sender, StudentMode_GetActiveContentSettingStatusCompletedEventArgs e);
    
    /// <remarks/>
    public partial class StudentMode_GetActiveContentSettingStatusCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        /// <summary>
        /// Element 0 is unboxed to AssignmentStatus. A null there throws rather than yielding
        /// Unknown.
        /// </summary>
        private object[] results;
        internal StudentMode_GetActiveContentSettingStatusCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        /// <remarks/>
        public AssignmentStatus Result { get { this.RaiseExceptionIfNecessary(); return ((AssignmentStatus)(this.results[0])); } }
    }
    
    /// <remarks/>
    public delegate void StudentMode_GetActiveContentSettingsCompletedEventHandler(object sender, StudentMode_GetActiveContentSettingsCompletedEventArgs e);
    
    /// <remarks/>
    public partial class StudentMode_GetActiveContentSettingsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        /// <summary>
        /// The array cast lets null through, so handlers must tell a null reply apart from an empty
        /// array.
        /// </summary>
        private object[] results;
        internal StudentMode_GetActiveContentSettingsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        /// <remarks/>
        public ActiveContentSettings[] Result { get { this.RaiseExceptionIfNecessary(); return ((ActiveContentSettings[])(this.results[0])); } }
    }
    
    /// <remarks/>
    public delegate void StudentMode_GetActiveContentSettings1CompletedEventHandler(object sender, StudentMode_GetActiveContentSettings1CompletedEventArgs e);
    
    /// <remarks/>
    public partial class StudentMode_GetActiveContentSettings1CompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        /// <summary>
        /// Same result type as the call without the 1 suffix. A handler written for one reads the
        /// other's Result the same way.
        /// </summary>
        private object[] results;
        internal StudentMode_GetActiveContentSettings1CompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        /// <remarks/>
        public ActiveContentSettings[] Result { get { this.RaiseExceptionIfNecessary(); return ((ActiveContentSettings[])(this.results[0])); } }
    }
    
    /// <remarks/>
    public delegate void StudentMode_DeleteContentItemCompletedEventHandler(object sender, StudentMode_DeleteContentItemCompletedEventArgs e);
    
    /// <remarks/>
    public partial class StudentMode_DeleteContentItemCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        /// <summary>
        /// A bool reply with no null check, so a missing value throws when Result is read.
        /// </summary>
        private object[] results;
        internal StudentMode_DeleteContentItemCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        /// <remarks/>
        public bool Result { get { this.RaiseExceptionIfNecessary(); return ((bool)(this.results[0])); } }
    }
    
    /// <remarks/>
    public delegate void StudentMode_ImportContentItemCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    /// <remarks/>
    public delegate void GetOwnerGroupsCompletedEventHandler(object sender, GetOwnerGroupsCompletedEventArgs e);
    
    /// <remarks/>
    public partial class GetOwnerGroupsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        /// <summary>
        /// Result is the array exactly as the reply held it. It may be null, and handlers share
        /// this one instance.
        /// </summary>
        private object[] results;
        internal GetOwnerGroupsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        /// <remarks/>
        public Group[] Result { get { this.RaiseExceptionIfNecessary(); return ((Group[])(this.results[0])); } }
    }
    
    /// <remarks/>
    public delegate void MirrorLegacyClassesCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    /// <remarks/>
    public delegate void GetMemberGroupsCompletedEventHandler(object sender, GetMemberGroupsCompletedEventArgs e);
    
    /// <remarks/>
    public partial class GetMemberGroupsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        /// <summary>
        /// Same Group array shape as the owner groups reply.
        /// </summary>
        private object[] results;
        internal GetMemberGroupsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        /// <remarks/>
        public Group[] Result { get { this.RaiseExceptionIfNecessary(); return ((Group[])(this.results[0])); } }
    }
    
    /// <remarks/>
    public delegate void GetGroupMembersCompletedEventHandler(object sender, GetGroupMembersCompletedEventArgs e);
    
    /// <remarks/>
    public partial class GetGroupMembersCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        /// <summary>
        /// The array holds UserInformation, not Group. Handlers written for the group lists cannot
        /// reuse the same cast.
        /// </summary>
        private object[] results;
        internal GetGroupMembersCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        /// <remarks/>
        public UserInformation[] Result { get { this.RaiseExceptionIfNecessary(); return ((UserInformation[])(this.results[0])); } }
    }
    
    /// <remarks/>
    public delegate void CreateGroupCompletedEventHandler(object sender, CreateGroupCompletedEventArgs e);
    
    /// <remarks/>
    public partial class CreateGroupCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        /// <summary>
        /// A nullable int reply. Null reads as no value, but a boxed long or short throws
        /// InvalidCastException.
        /// </summary>
        private object[] results;
        internal CreateGroupCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        /// <remarks/>
        public System.Nullable<int> Result { get { this.RaiseExceptionIfNecessary(); return ((System.Nullable<int>)(this.results[0])); } }
    }
    
    /// <remarks/>
    public delegate void DeleteGroupCompletedEventHandler(object sender, DeleteGroupCompletedEventArgs e);
    
    /// <remarks/>
    public partial class DeleteGroupCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        /// <summary>
        /// A nullable int, read exactly like the create group reply.
        /// </summary>
        private object[] results;
        internal DeleteGroupCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        /// <remarks/>
        public System.Nullable<int> Result { get { this.RaiseExceptionIfNecessary(); return ((System.Nullable<int>)(this.results[0])); } }
    }
    
    /// <remarks/>
    public delegate void UpdateGroupCompletedEventHandler(object sender, UpdateGroupCompletedEventArgs e);
    
    /// <remarks/>
    public partial class UpdateGroupCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        /// <summary>
        /// A nullable int, read exactly like the create group reply.
        /// </summary>
        private object[] results;
        internal UpdateGroupCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        /// <remarks/>
        public System.Nullable<int> Result { get { this.RaiseExceptionIfNecessary(); return ((System.Nullable<int>)(this.results[0])); } }
    }
    
    /// <remarks/>
    public delegate void AddGroupMemberCompletedEventHandler(object sender, AddGroupMemberCompletedEventArgs e);
    
    /// <remarks/>
    public partial class AddGroupMemberCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        /// <summary>
        /// A nullable int, read exactly like the create group reply.
        /// </summary>
        private object[] results;
        internal AddGroupMemberCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        /// <remarks/>
        public System.Nullable<int> Result { get { this.RaiseExceptionIfNecessary(); return ((System.Nullable<int>)(this.results[0])); } }
    }
    
    /// <remarks/>
    public delegate void RemoveGroupMemberCompletedEventHandler(object sender, RemoveGroupMemberCompletedEventArgs e);
    
    /// <remarks/>
    public partial class RemoveGroupMemberCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        /// <summary>
        /// A nullable int, read exactly like the create group reply.
        /// </summary>
        private object[] results;
        internal RemoveGroupMemberCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        /// <remarks/>
        public System.Nullable<int> Result { get { this.RaiseExceptionIfNecessary(); return ((System.Nullable<int>)(this.results[0])); } }
    }
    
    /// <remarks/>
    public delegate void GetGroupsCompletedEventHandler(object sender, GetGroupsCompletedEventArgs e);
    
    /// <remarks/>
    public partial class GetGroupsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        /// <summary>
        /// Group array again. It may be null and is not copied.
        /// </summary>
        private object[] results;
        internal GetGroupsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        /// <remarks/>
        public Group[] Result { get { this.RaiseExceptionIfNecessary(); return ((Group[])(this.results[0])); } }
    }
    
    /// <remarks/>
    public delegate void GetGroupCompletedEventHandler(object sender, GetGroupCompletedEventArgs e);
    
    /// <remarks/>
    public partial class GetGroupCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        /// <summary>
        /// A single Group rather than an array. A null element 0 gives a null Result with no
        /// exception.
        /// </summary>
        private object[] results;
        internal GetGroupCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        /// <remarks/>
        public Group Result { get { this.RaiseExceptionIfNecessary(); return ((Group)(this.results[0])); } }
    }
    
    /// <remarks/>
    public delegate void SubmitBulkImportCompletedEventHandler(object sender, SubmitBulkImportCompletedEventArgs e);
    
    /// <remarks/>
    public partial class SubmitBulkImportCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        /// <summary>
        /// A nullable int reply. Null reads as no value instead of throwing.
        /// </summary>
        private object[] results;
        internal SubmitBulkImportCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        /// <remarks/>
        public System.Nullable<int> Result { get { this.RaiseExceptionIfNecessary(); return ((System.Nullable<int>)(this.results[0])); } }
    }
    
    /// <remarks/>
    public delegate void StudentMode_GetTestPrepCompletedEventHandler(object sender, StudentMode_GetTestPrepCompletedEventArgs e);
    
    /// <remarks/>
    public partial class StudentMode_GetTestPrepCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        /// <summary>
        /// A single TestPrep, passed through as is, including null.
        /// </summary>
        private object[] results;
        internal StudentMode_GetTestPrepCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        /// <remarks/>
        public TestPrep Result { get { this.RaiseExceptionIfNecessary(); return ((TestPrep)(this.results[0])); } }
    }
    
    /// <remarks/>
    public delegate void StudentMode_GetAllTestPrepDataCompletedEventHandler(object sender, StudentMode_GetAllTestPrepDataCompletedEventArgs e);
    
    /// <remarks/>
    public partial class StudentMode_GetAllTestPrepDataCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        /// <summary>
        /// Result is an ActiveContentSettings array, not TestPrep objects. Handlers must cast for
        /// that type.
        /// </summary>
        private object[] results;
        internal StudentMode_GetAllTestPrepDataCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        /// <remarks/>
        public ActiveContentSettings[] Result { get { this.RaiseExceptionIfNecessary(); return ((ActiveContentSettings[])(this.results[0])); } }
    }
    
    /// <remarks/>
    public delegate void StudentMode_CreateNewTestPrepCompletedEventHandler(object sender, StudentMode_CreateNewTestPrepCompletedEventArgs e);
    
    /// <remarks/>
    public partial class StudentMode_CreateNewTestPrepCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        /// <summary>
        /// Same single TestPrep shape as the test prep getter.
        /// </summary>
        private object[] results;
        internal StudentMode_CreateNewTestPrepCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        /// <remarks/>
        public TestPrep Result { get { this.RaiseExceptionIfNecessary(); return ((TestPrep)(this.results[0])); } }
    }
    
    /// <remarks/>
    public delegate void StudentMode_SetDefaultTestPrepCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    /// <remarks/>
    public delegate void StudentMode_GetTestPrepSettingsCompletedEventHandler(object sender, StudentMode_GetTestPrepSettingsCompletedEventArgs e);
    
    /// <remarks/>
    public partial class StudentMode_GetTestPrepSettingsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        /// <summary>
        /// An array of TestPrepSetting. It may be null and is handed out without copying.
        /// </summary>
        private object[] results;
        internal StudentMode_GetTestPrepSettingsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        /// <remarks/>
        public TestPrepSetting[] Result { get { this.RaiseExceptionIfNecessary(); return ((TestPrepSetting[])(this.results[0])); } }
    }
    
    /// <remarks/>
    public delegate void StudentMode_GetTestPrepSettings1CompletedEventHandler(object sender, StudentMode_GetTestPrepSettings1CompletedEventArgs e);
    
    /// <remarks/>
    public partial class StudentMode_GetTestPrepSettings1CompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        /// <summary>
        /// Same result type as the call without the 1 suffix.
        /// </summary>
        private object[] results;
        internal StudentMode_GetTestPrepSettings1CompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        /// <remarks/>
        public TestPrepSetting[] Result { get { this.RaiseExceptionIfNecessary(); return ((TestPrepSetting[])(this.results[0])); } }
    }
    
    /// <remarks/>
    public delegate void StudentMode_SetTestPrepSettingsCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    /// <remarks/>
    public delegate void StudentMode_SetTestPrepSettings1CompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    /// <remarks/>
    public delegate void StudentMode_RemoveTestPrepSettingsCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    /// <remarks/>
    public delegate void StudentMode_RemoveTestPrepSettings1CompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://Lorvator.com/LorvatorOnline")]
    public partial class Group {
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://Lorvator.com/LorvatorOnline")]
    public partial class ActiveContentSettings {
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://Lorvator.com/LorvatorOnline")]
    public partial class ContentItem {
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://Lorvator.com/LorvatorOnline")]
    public partial class TestPrep {
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://Lorvator.com/LorvatorOnline")]
    public partial class TestPrepSetting {
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://Lorvator.com/LorvatorOnline")]
    public partial class UserInformation {
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://Lorvator.com/LorvatorOnline")]
    public enum GroupTypes {
        
        /// <remarks/>
        State,
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://Lorvator.com/LorvatorOnline")]
    public enum ActiveContentType {
        
        /// <remarks/>
        Unknown,
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://Lorvator.com/LorvatorOnline")]
    public enum AssignmentStatus {
        
        /// <remarks/>
        Unknown,
    }
}
