namespace Interact.WebServices.DrabeVik {
    
    /// <remarks/>
    public delegate void GetBulkImportZipForTaskCompletedEventHandler(object sender, GetBulkImportZipForTaskCompletedEventArgs e);
    
    /// <remarks/>
    public partial class GetBulkImportZipForTaskCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        /// <summary>
        /// Slot order in this array is the only contract between whoever fills it and the getters.
        /// Result reads slot 0, so the zip bytes must be placed first.
        /// </summary>
        private object[] results;
        /// <summary>
        /// The constructor is internal, so only code in this assembly builds these args and
        /// handlers only read them. The exception and cancelled flags go to the base, which is what
        /// makes Result throw instead of returning slot contents.
        /// </summary>
        internal GetBulkImportZipForTaskCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            // The array reference is stored as given, not copied, so a later write to the caller's
            // array changes what Result returns. Result also returns this byte[] itself, so every
            // handler that reads it shares one buffer.
            this.results = results;
        }
        /// <remarks/>
        public byte[] Result { get { this.RaiseExceptionIfNecessary(); return ((byte[])(this.results[0])); } }
    }
    
    /// <remarks/>
    public delegate void GetBulkImportLogCompletedEventHandler(object sender, GetBulkImportLogCompletedEventArgs e);
    
    /// <remarks/>
    public partial class GetBulkImportLogCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        /// <summary>
        /// Slot 0 holds the log as an XmlElement array. A null there comes back as a null array and
        /// an empty array as zero elements, so handlers see the two cases differently.
        /// </summary>
        private object[] results;
        /// <summary>
        /// Cancellation and errors are recorded only in the base. When either is set, every read of
        /// Result throws before this array is indexed.
        /// </summary>
        internal GetBulkImportLogCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            // Nothing here checks the array, so a null array is stored silently and only fails
            // with NullReferenceException when Result is first read.
            this.results = results;
        }
        /// <remarks/>
        public System.Xml.XmlElement[] Result { get { this.RaiseExceptionIfNecessary(); return ((System.Xml.XmlElement[])(this.results[0])); } }
    }
    
    /// <remarks/>
    public delegate void GetTemplateCompletedEventHandler(object sender, GetTemplateCompletedEventArgs e);
    
    /// <remarks/>
    public partial class GetTemplateCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        /// <summary>
        /// Casting a null slot to TemplateItem yields null rather than throwing, so a reply without
        /// a template reaches the handler as a null Result.
        /// </summary>
        private object[] results;
        /// <summary>
        /// userState goes to the base and comes back as UserState, which lets a handler match this
        /// completion to the call that started it.
        /// </summary>
        internal GetTemplateCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        /// <remarks/>
        public TemplateItem Result { get { this.RaiseExceptionIfNecessary(); return ((TemplateItem)(this.results[0])); } }
    }
    
    /// <remarks/>
    public delegate void GetAuthorizationTokenCompletedEventHandler(object sender, GetAuthorizationTokenCompletedEventArgs e);
    
    /// <remarks/>
    public partial class GetAuthorizationTokenCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        /// <summary>
        /// Only slot 0 is read, so a one-element array is enough. A null token arrives as a null
        /// Result, not an exception.
        /// </summary>
        private object[] results;
        internal GetAuthorizationTokenCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        /// <remarks/>
        public AuthorizationToken Result { get { this.RaiseExceptionIfNecessary(); return ((AuthorizationToken)(this.results[0])); } }
    }
    
    /// <remarks/>
    public delegate void DeleteAuthorizationTokenCompletedEventHandler(object sender, DeleteAuthorizationTokenCompletedEventArgs e);
    
    /// <remarks/>
    public partial class DeleteAuthorizationTokenCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        /// <summary>
        /// This array needs at least two slots: Result reads slot 0 and ResultSpecified reads slot
        /// 1. A one-element array lets Result work but makes ResultSpecified throw
        /// IndexOutOfRangeException.
        /// </summary>
        private object[] results;
        /// <summary>
        /// The two values are read independently. For example, results {true, false} gives Result
        /// true and ResultSpecified false, so a true Result alone does not show the flag was set.
        /// </summary>
        internal DeleteAuthorizationTokenCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            // Unboxing requires slot 0 to hold a boxed bool. A null there makes Result throw
            // NullReferenceException, and a boxed int makes it throw InvalidCastException, since
            // unboxing does not convert between value types.
            this.results = results;
        }
        /// <remarks/>
        public bool Result { get { this.RaiseExceptionIfNecessary(); return ((bool)(this.results[0])); } }

        /// <remarks/>
        public bool ResultSpecified { get { this.RaiseExceptionIfNecessary(); return ((bool)(this.results[1])); } }
    }
    
    /// <remarks/>
    public delegate void ActivateAuthorizationTokenCompletedEventHandler(object sender, ActivateAuthorizationTokenCompletedEventArgs e);
    
    /// <remarks/>
    public partial class ActivateAuthorizationTokenCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal ActivateAuthorizationTokenCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            // When Error is set, reading Result or ResultSpecified throws
            // TargetInvocationException with Error as the inner exception. When only Cancelled is
            // true, it throws InvalidOperationException. Neither path reads this array, so a
            // failed call's array contents never reach a handler.
            this.results = results;
        }
        /// <remarks/>
        public bool Result { get { this.RaiseExceptionIfNecessary(); return ((bool)(this.results[0])); } }

        /// <remarks/>
        public bool ResultSpecified { get { this.RaiseExceptionIfNecessary(); return ((bool)(this.results[1])); } }
    }
    
    /// <remarks/>
    public delegate void CreateAuthorizationTokenCompletedEventHandler(object sender, CreateAuthorizationTokenCompletedEventArgs e);
    
    /// <remarks/>
    public partial class CreateAuthorizationTokenCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        /// <summary>
        /// Unlike the bool-returning token calls, there is no ResultSpecified here, so an absent
        /// token can only show up as null in slot 0.
        /// </summary>
        private object[] results;
        internal CreateAuthorizationTokenCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            // The array is shared with its creator, not copied, so slot 0 must not be replaced
            // after the event is raised.
            this.results = results;
        }
        /// <remarks/>
        public AuthorizationToken Result { get { this.RaiseExceptionIfNecessary(); return ((AuthorizationToken)(this.results[0])); } }
    }
    
    /// <remarks/>
    public delegate void SubmitBulkDataGenerationCompletedEventHandler(object sender, SubmitBulkDataGenerationCompletedEventArgs e);
    
    /// <remarks/>
    public partial class SubmitBulkDataGenerationCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        /// <summary>
        /// Result unboxes slot 0 to a plain int, so that slot must never be null. A boxed 0 is a
        /// real value, and ResultSpecified in slot 1 is the only way to tell it from an absent one.
        /// For example, {0, false} gives Result 0 and ResultSpecified false.
        /// </summary>
        private object[] results;
        internal SubmitBulkDataGenerationCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        /// <remarks/>
        public int Result { get { this.RaiseExceptionIfNecessary(); return ((int)(this.results[0])); } }

        /// <remarks/>
        public bool ResultSpecified { get { this.RaiseExceptionIfNecessary(); return ((bool)(this.results[1])); } }
    }
    
    /// <remarks/>
    public delegate void GetPendingParentalConsentAccountsCompletedEventHandler(object sender, GetPendingParentalConsentAccountsCompletedEventArgs e);
    
    /// <remarks/>
    public partial class GetPendingParentalConsentAccountsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        /// <summary>
        /// The cast returns the same array object, so sorting or editing Result in one handler
        /// changes what the next handler on this event sees.
        /// </summary>
        private object[] results;
        internal GetPendingParentalConsentAccountsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        /// <remarks/>
        public AccountInformation[] Result { get { this.RaiseExceptionIfNecessary(); return ((AccountInformation[])(this.results[0])); } }
    }
    
    /// <remarks/>
    public delegate void GetLatestProductsXMLCompletedEventHandler(object sender, GetLatestProductsXMLCompletedEventArgs e);
    
    /// <remarks/>
    public partial class GetLatestProductsXMLCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        /// <summary>
        /// The products XML comes back as one unparsed string. A null slot gives a null string, and
        /// an empty string passes through unchanged.
        /// </summary>
        private object[] results;
        internal GetLatestProductsXMLCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        /// <remarks/>
        public string Result { get { this.RaiseExceptionIfNecessary(); return ((string)(this.results[0])); } }
    }
    
    /// <remarks/>
    public delegate void GetStandardFilesCompletedEventHandler(object sender, GetStandardFilesCompletedEventArgs e);
    
    /// <remarks/>
    public partial class GetStandardFilesCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        /// <summary>
        /// A null slot yields a null string[]. An empty array yields zero file names, and
        /// individual elements may still be null.
        /// </summary>
        private object[] results;
        internal GetStandardFilesCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        /// <remarks/>
        public string[] Result { get { this.RaiseExceptionIfNecessary(); return ((string[])(this.results[0])); } }
    }
    
    /// <remarks/>
    public delegate void SubmitResultsFileCompletedEventHandler(object sender, SubmitResultsFileCompletedEventArgs e);
    
    /// <remarks/>
    public partial class SubmitResultsFileCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        /// <summary>
        /// As with the other int results, slot 0 must hold a boxed int. For example, {17, true}
        /// gives Result 17 and ResultSpecified true.
        /// </summary>
        private object[] results;
        internal SubmitResultsFileCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        /// <remarks/>
        public int Result { get { this.RaiseExceptionIfNecessary(); return ((int)(this.results[0])); } }

        /// <remarks/>
        public bool ResultSpecified { get { this.RaiseExceptionIfNecessary(); return ((bool)(this.results[1])); } }
    }
    
    /// <remarks/>
    public delegate void GetResultsFileStatusCompletedEventHandler(object sender, GetResultsFileStatusCompletedEventArgs e);
    
    /// <remarks/>
    public partial class GetResultsFileStatusCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        /// <summary>
        /// Casting to an enum does not check that the value is a declared member. A boxed status of
        /// 3 comes back as (TasksQueueItemStatus)3 even though this declaration names only Unknown.
        /// </summary>
        private object[] results;
        /// <summary>
        /// ResultSpecified in slot 1 is the only way to tell a real Unknown from a status that was
        /// never set, since both read as the enum's zero value.
        /// </summary>
        internal GetResultsFileStatusCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        /// <remarks/>
        public TasksQueueItemStatus Result { get { this.RaiseExceptionIfNecessary(); return ((TasksQueueItemStatus)(this.results[0])); } }

        /// <remarks/>
        public bool ResultSpecified { get { this.RaiseExceptionIfNecessary(); return ((bool)(this.results[1])); } }
    }
    
    /// <remarks/>
    public delegate void GetTeacherClassesCompletedEventHandler(object sender, GetTeacherClassesCompletedEventArgs e);
    
    /// <remarks/>
    public partial class GetTeacherClassesCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        /// <summary>
        /// Casting a null slot yields a null Group[], while an empty array means zero classes, so
        /// handlers may see either.
        /// </summary>
        private object[] results;
        internal GetTeacherClassesCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        /// <remarks/>
        public Group[] Result { get { this.RaiseExceptionIfNecessary(); return ((Group[])(this.results[0])); } }
    }
    
    /// <remarks/>
    public delegate void GetIDFromLegacyIDCompletedEventHandler(object sender, GetIDFromLegacyIDCompletedEventArgs e);
    
    /// <remarks/>
    public partial class GetIDFromLegacyIDCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        /// <summary>
        /// A null slot 0 becomes a Nullable&lt;int&gt; with HasValue false, so Result does not
        /// throw on null here, unlike the plain int results. For example, {null, true} gives a null
        /// Result with ResultSpecified true, because the two slots are not tied together.
        /// </summary>
        private object[] results;
        internal GetIDFromLegacyIDCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        /// <remarks/>
        public System.Nullable<int> Result { get { this.RaiseExceptionIfNecessary(); return ((System.Nullable<int>)(this.results[0])); } }

        /// <remarks/>
        public bool ResultSpecified { get { this.RaiseExceptionIfNecessary(); return ((bool)(this.results[1])); } }
    }
    
    /// <remarks/>
    public delegate void GetMatchingEmailDomainsCompletedEventHandler(object sender, GetMatchingEmailDomainsCompletedEventArgs e);
    
    /// <remarks/>
    public partial class GetMatchingEmailDomainsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        /// <summary>
        /// Reading Result never copies the GenericType[], so each read returns the same array
        /// instance.
        /// </summary>
        private object[] results;
        internal GetMatchingEmailDomainsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        /// <remarks/>
        public GenericType[] Result { get { this.RaiseExceptionIfNecessary(); return ((GenericType[])(this.results[0])); } }
    }
    
    /// <remarks/>
    public delegate void UpdateEmailDomainCompletedEventHandler(object sender, UpdateEmailDomainCompletedEventArgs e);
    
    /// <remarks/>
    public partial class UpdateEmailDomainCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        /// <summary>
        /// Result and ResultSpecified each run RaiseExceptionIfNecessary on their own, so after a
        /// failure both getters throw, not just the first one read.
        /// </summary>
        private object[] results;
        internal UpdateEmailDomainCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        /// <remarks/>
        public bool Result { get { this.RaiseExceptionIfNecessary(); return ((bool)(this.results[0])); } }

        /// <remarks/>
        public bool ResultSpecified { get { this.RaiseExceptionIfNecessary(); return ((bool)(this.results[1])); } }
    }
    
    /// <remarks/>
    public delegate void CreateEmailDomainCompletedEventHandler(object sender, CreateEmailDomainCompletedEventArgs e);
    
    /// <remarks/>
    public partial class CreateEmailDomainCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        /// <summary>
        /// A null slot yields a null GenericType. The cast only fails if slot 0 holds an object of
        /// some other type.
        /// </summary>
        private object[] results;
        internal CreateEmailDomainCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        /// <remarks/>
        public GenericType Result { get { this.RaiseExceptionIfNecessary(); return ((GenericType)(this.results[0])); } }
    }
    
    /// <remarks/>
    public delegate void DeleteEmailDomainCompletedEventHandler(object sender, DeleteEmailDomainCompletedEventArgs e);
    
    /// <remarks/>
    public partial class DeleteEmailDomainCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        /// <summary>
        /// Slot 1 must hold a boxed bool too. A null there makes ResultSpecified throw even when
        /// Result reads fine.
        /// </summary>
        private object[] results;
        internal DeleteEmailDomainCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        /// <remarks/>
        public bool Result { get { this.RaiseExceptionIfNecessary(); return ((bool)(this.results[0])); } }

        /// <remarks/>
        public bool ResultSpecified { get { this.RaiseExceptionIfNecessary(); return ((bool)(this.results[1])); } }
    }
    
    /// <remarks/>
    public delegate void GetEmailDomainCompletedEventHandler(object sender, GetEmailDomainCompletedEventArgs e);
    
    /// <remarks/>
    public partial class GetEmailDomainCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        /// <summary>
        /// Only slot 0 is read, so any extra slots in the array are ignored.
        /// </summary>
        private object[] results;
        internal GetEmailDomainCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        /// <remarks/>
        public GenericType Result { get { this.RaiseExceptionIfNecessary(); return ((GenericType)(this.results[0])); } }
    }
    
    /// <remarks/>
    public delegate void ClearWebServicesCacheCompletedEventHandler(object sender, ClearWebServicesCacheCompletedEventArgs e);
    
    /// <remarks/>
    public partial class ClearWebServicesCacheCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        /// <summary>
        /// The same two-slot layout as the other bool results applies: slot 0 is the outcome and
        /// slot 1 is its flag.
        /// </summary>
        private object[] results;
        internal ClearWebServicesCacheCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        /// <remarks/>
        public bool Result { get { this.RaiseExceptionIfNecessary(); return ((bool)(this.results[0])); } }

        /// <remarks/>
        public bool ResultSpecified { get { this.RaiseExceptionIfNecessary(); return ((bool)(this.results[1])); } }
    }
    
    /// <remarks/>
    public delegate void GetVersionCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    /// <remarks/>
    public delegate void PingCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    /// <remarks/>
    public delegate void AuthenticateUserCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    /// <remarks/>
    public delegate void GetDemographicsCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    /// <remarks/>
    public delegate void AddDemographicMemberCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    /// <remarks/>
    public delegate void DeleteDemographicsMemberCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    /// <remarks/>
    public delegate void DeleteCustomDemographicsCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    /// <remarks/>
    public delegate void AddLicenseCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    /// <remarks/>
    public delegate void GetLicenseCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    /// <remarks/>
    public delegate void UpdateLicenseCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    /// <remarks/>
    public delegate void DeleteLicenseCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    /// <remarks/>
    public delegate void GetLicensesForGroupCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    /// <remarks/>
    public delegate void GetLicensesForAccountCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    /// <remarks/>
    public delegate void SubmitConstraintDataRequestCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    /// <remarks/>
    public delegate void FindGroupsCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    /// <remarks/>
    public delegate void GetGroupsSelectionTypeCompletedEventHandler(object sender, GetGroupsSelectionTypeCompletedEventArgs e);
    
    /// <remarks/>
    public partial class GetGroupsSelectionTypeCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        /// <summary>
        /// Group[] is cast without copying, so every read of Result returns the same array
        /// instance.
        /// </summary>
        private object[] results;
        internal GetGroupsSelectionTypeCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        /// <remarks/>
        public Group[] Result { get { this.RaiseExceptionIfNecessary(); return ((Group[])(this.results[0])); } }
    }
    
    /// <remarks/>
    public delegate void GetGroupsSelectionTypeFilterDeletedCompletedEventHandler(object sender, GetGroupsSelectionTypeFilterDeletedCompletedEventArgs e);
    
    /// <remarks/>
    public partial class GetGroupsSelectionTypeFilterDeletedCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        /// <summary>
        /// This has the same layout as GetGroupsSelectionTypeCompletedEventArgs: one slot, read as
        /// Group[].
        /// </summary>
        private object[] results;
        internal GetGroupsSelectionTypeFilterDeletedCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        /// <remarks/>
        public Group[] Result { get { this.RaiseExceptionIfNecessary(); return ((Group[])(this.results[0])); } }
    }
    
    /// <remarks/>
    public delegate void GetGroupsDistrictIDCompletedEventHandler(object sender, GetGroupsDistrictIDCompletedEventArgs e);
    
    /// <remarks/>
    public partial class GetGroupsDistrictIDCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        /// <summary>
        /// A null slot gives a null Group[]. There is no ResultSpecified to separate "none" from
        /// "not sent".
        /// </summary>
        private object[] results;
        internal GetGroupsDistrictIDCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        /// <remarks/>
        public Group[] Result { get { this.RaiseExceptionIfNecessary(); return ((Group[])(this.results[0])); } }
    }
    
    /// <remarks/>
    public delegate void GetQPLForClassCompletedEventHandler(object sender, GetQPLForClassCompletedEventArgs e);
    
    /// <remarks/>
    public partial class GetQPLForClassCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        /// <summary>
        /// The GetQPLForClass result is a single string in slot 0. A null string and an empty
        /// string both pass through unchanged.
        /// </summary>
        private object[] results;
        internal GetQPLForClassCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        /// <remarks/>
        public string Result { get { this.RaiseExceptionIfNecessary(); return ((string)(this.results[0])); } }
    }
    
    /// <remarks/>
    public delegate void GetAccontGroupsCompletedEventHandler(object sender, GetAccontGroupsCompletedEventArgs e);
    
    /// <remarks/>
    public partial class GetAccontGroupsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        /// <summary>
        /// The name GetAccontGroups is kept as it stands, because it has to match the delegate and
        /// the operation it completes.
        /// </summary>
        private object[] results;
        internal GetAccontGroupsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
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
        /// A single Group is read from slot 0. A null slot means Result is null, so handlers must
        /// check before using it.
        /// </summary>
        private object[] results;
        internal GetGroupCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        /// <remarks/>
        public Group Result { get { this.RaiseExceptionIfNecessary(); return ((Group)(this.results[0])); } }
    }
    
    /// <remarks/>
    public delegate void GetGroupMembersCompletedEventHandler(object sender, GetGroupMembersCompletedEventArgs e);
    
    /// <remarks/>
    public partial class GetGroupMembersCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        /// <summary>
        /// The members arrive as one AccountInformation[]. A null slot yields a null array rather
        /// than an empty one.
        /// </summary>
        private object[] results;
        internal GetGroupMembersCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        /// <remarks/>
        public AccountInformation[] Result { get { this.RaiseExceptionIfNecessary(); return ((AccountInformation[])(this.results[0])); } }
    }
    
    /// <remarks/>
    public delegate void GetGroupMembersOfRoleCompletedEventHandler(object sender, GetGroupMembersOfRoleCompletedEventArgs e);
    
    /// <remarks/>
    public partial class GetGroupMembersOfRoleCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        /// <summary>
        /// This is the same shape as GetGroupMembers, so handlers for both can share code that
        /// reads AccountInformation[].
        /// </summary>
        private object[] results;
        internal GetGroupMembersOfRoleCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        /// <remarks/>
        public AccountInformation[] Result { get { this.RaiseExceptionIfNecessary(); return ((AccountInformation[])(this.results[0])); } }
    }
    
    /// <remarks/>
    public delegate void CreateGroupCompletedEventHandler(object sender, CreateGroupCompletedEventArgs e);
    
    /// <remarks/>
    public partial class CreateGroupCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        /// <summary>
        /// The created group ID is a Nullable&lt;int&gt;. A null slot 0 gives a null Result without
        /// throwing, and ResultSpecified in slot 1 is read separately.
        /// </summary>
        private object[] results;
        internal CreateGroupCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        /// <remarks/>
        public System.Nullable<int> Result { get { this.RaiseExceptionIfNecessary(); return ((System.Nullable<int>)(this.results[0])); } }

        /// <remarks/>
        public bool ResultSpecified { get { this.RaiseExceptionIfNecessary(); return ((bool)(this.results[1])); } }
    }
    
    /// <remarks/>
    public delegate void DeleteGroupCompletedEventHandler(object sender, DeleteGroupCompletedEventArgs e);
    
    /// <remarks/>
    public partial class DeleteGroupCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        /// <summary>
        /// Slot 0 is unboxed to bool, so it must hold a boxed bool and not null.
        /// </summary>
        private object[] results;
        internal DeleteGroupCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        /// <remarks/>
        public bool Result { get { this.RaiseExceptionIfNecessary(); return ((bool)(this.results[0])); } }

        /// <remarks/>
        public bool ResultSpecified { get { this.RaiseExceptionIfNecessary(); return ((bool)(this.results[1])); } }
    }
    
    /// <remarks/>
    public delegate void UpdateGroupCompletedEventHandler(object sender, UpdateGroupCompletedEventArgs e);
    
    /// <remarks/>
    public partial class UpdateGroupCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal UpdateGroupCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        /// <remarks/>
        public bool Result { get { this.RaiseExceptionIfNecessary(); return ((bool)(this.results[0])); } }

        /// <remarks/>
        public bool ResultSpecified { get { this.RaiseExceptionIfNecessary(); return ((bool)(this.results[1])); } }
    }
    
    /// <remarks/>
    public delegate void AddAccounAsGroupMemberComplexCompletedEventHandler(object sender, AddAccounAsGroupMemberComplexCompletedEventArgs e);
    
    /// <remarks/>
    public partial class AddAccounAsGroupMemberComplexCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        /// <summary>
        /// The name AddAccounAsGroupMemberComplex is kept as it stands, to match its delegate and
        /// operation.
        /// </summary>
        private object[] results;
        internal AddAccounAsGroupMemberComplexCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        /// <remarks/>
        public bool Result { get { this.RaiseExceptionIfNecessary(); return ((bool)(this.results[0])); } }

        /// <remarks/>
        public bool ResultSpecified { get { this.RaiseExceptionIfNecessary(); return ((bool)(this.results[1])); } }
    }
    
    /// <remarks/>
    public delegate void UpdateGroupMembersCompletedEventHandler(object sender, UpdateGroupMembersCompletedEventArgs e);
    
    /// <remarks/>
    public partial class UpdateGroupMembersCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal UpdateGroupMembersCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        /// <remarks/>
        public bool Result { get { this.RaiseExceptionIfNecessary(); return ((bool)(this.results[0])); } }

        /// <remarks/>
        public bool ResultSpecified { get { this.RaiseExceptionIfNecessary(); return ((bool)(this.results[1])); } }
    }
    
    /// <remarks/>
    public delegate void AddAccountsAsGroupMembersCompletedEventHandler(object sender, AddAccountsAsGroupMembersCompletedEventArgs e);
    
    /// <remarks/>
    public partial class AddAccountsAsGroupMembersCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal AddAccountsAsGroupMembersCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        /// <remarks/>
        public bool Result { get { this.RaiseExceptionIfNecessary(); return ((bool)(this.results[0])); } }

        /// <remarks/>
        public bool ResultSpecified { get { this.RaiseExceptionIfNecessary(); return ((bool)(this.results[1])); } }
    }
    
    /// <remarks/>
    public delegate void RemoveAccounFromGroupMembersComplexCompletedEventHandler(object sender, RemoveAccounFromGroupMembersComplexCompletedEventArgs e);
    
    /// <remarks/>
    public partial class RemoveAccounFromGroupMembersComplexCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        /// <summary>
        /// The name RemoveAccounFromGroupMembersComplex is kept as it stands. Its layout matches
        /// RemoveAccountFromGroupMembers.
        /// </summary>
        private object[] results;
        internal RemoveAccounFromGroupMembersComplexCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        /// <remarks/>
        public bool Result { get { this.RaiseExceptionIfNecessary(); return ((bool)(this.results[0])); } }

        /// <remarks/>
        public bool ResultSpecified { get { this.RaiseExceptionIfNecessary(); return ((bool)(this.results[1])); } }
    }
    
    /// <remarks/>
    public delegate void RemoveAccountFromGroupMembersCompletedEventHandler(object sender, RemoveAccountFromGroupMembersCompletedEventArgs e);
    
    /// <remarks/>
    public partial class RemoveAccountFromGroupMembersCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal RemoveAccountFromGroupMembersCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        /// <remarks/>
        public bool Result { get { this.RaiseExceptionIfNecessary(); return ((bool)(this.results[0])); } }

        /// <remarks/>
        public bool ResultSpecified { get { this.RaiseExceptionIfNecessary(); return ((bool)(this.results[1])); } }
    }
    
    /// <remarks/>
    public delegate void GetStatesCompletedEventHandler(object sender, GetStatesCompletedEventArgs e);
    
    /// <remarks/>
    public partial class GetStatesCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        /// <summary>
        /// State groups come back as Group[]. Null and empty arrays are passed through as they are.
        /// </summary>
        private object[] results;
        internal GetStatesCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        /// <remarks/>
        public Group[] Result { get { this.RaiseExceptionIfNecessary(); return ((Group[])(this.results[0])); } }
    }
    
    /// <remarks/>
    public delegate void GetDistrictsForStateCompletedEventHandler(object sender, GetDistrictsForStateCompletedEventArgs e);
    
    /// <remarks/>
    public partial class GetDistrictsForStateCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetDistrictsForStateCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        /// <remarks/>
        public Group[] Result { get { this.RaiseExceptionIfNecessary(); return ((Group[])(this.results[0])); } }
    }
    
    /// <remarks/>
    public delegate void CreateNewDistrictCompletedEventHandler(object sender, CreateNewDistrictCompletedEventArgs e);
    
    /// <remarks/>
    public partial class CreateNewDistrictCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        /// <summary>
        /// A district ID of null in slot 0 reads as a Nullable&lt;int&gt; with no value. Only slot
        /// 1 says whether it was specified.
        /// </summary>
        private object[] results;
        internal CreateNewDistrictCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        /// <remarks/>
        public System.Nullable<int> Result { get { this.RaiseExceptionIfNecessary(); return ((System.Nullable<int>)(this.results[0])); } }

        /// <remarks/>
        public bool ResultSpecified { get { this.RaiseExceptionIfNecessary(); return ((bool)(this.results[1])); } }
    }
    
    /// <remarks/>
    public delegate void GetDistrictInformationCompletedEventHandler(object sender, GetDistrictInformationCompletedEventArgs e);
    
    /// <remarks/>
    public partial class GetDistrictInformationCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        /// <summary>
        /// Only slot 0 is read, as a single Group. A null there yields a null Result.
        /// </summary>
        private object[] results;
        internal GetDistrictInformationCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        /// <remarks/>
        public Group Result { get { this.RaiseExceptionIfNecessary(); return ((Group)(this.results[0])); } }
    }
    
    /// <remarks/>
    public delegate void UpdateDistrictInformationCompletedEventHandler(object sender, UpdateDistrictInformationCompletedEventArgs e);
    
    /// <remarks/>
    public partial class UpdateDistrictInformationCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal UpdateDistrictInformationCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        /// <remarks/>
        public bool Result { get { this.RaiseExceptionIfNecessary(); return ((bool)(this.results[0])); } }

        /// <remarks/>
        public bool ResultSpecified { get { this.RaiseExceptionIfNecessary(); return ((bool)(this.results[1])); } }
    }
    
    /// <remarks/>
    public delegate void DeleteDistrictCompletedEventHandler(object sender, DeleteDistrictCompletedEventArgs e);
    
    /// <remarks/>
    public partial class DeleteDistrictCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal DeleteDistrictCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        /// <remarks/>
        public bool Result { get { this.RaiseExceptionIfNecessary(); return ((bool)(this.results[0])); } }

        /// <remarks/>
        public bool ResultSpecified { get { this.RaiseExceptionIfNecessary(); return ((bool)(this.results[1])); } }
    }
    
    /// <remarks/>
    public delegate void MergeGroupsCompletedEventHandler(object sender, MergeGroupsCompletedEventArgs e);
    
    /// <remarks/>
    public partial class MergeGroupsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        /// <summary>
        /// The two slots are independent. For example, {false, true} means the flag was set and the
        /// value is false.
        /// </summary>
        private object[] results;
        internal MergeGroupsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        /// <remarks/>
        public bool Result { get { this.RaiseExceptionIfNecessary(); return ((bool)(this.results[0])); } }

        /// <remarks/>
        public bool ResultSpecified { get { this.RaiseExceptionIfNecessary(); return ((bool)(this.results[1])); } }
    }
    
    /// <remarks/>
    public delegate void CreateGroupSubjectCompletedEventHandler(object sender, CreateGroupSubjectCompletedEventArgs e);
    
    /// <remarks/>
    public partial class CreateGroupSubjectCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal CreateGroupSubjectCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        /// <remarks/>
        public bool Result { get { this.RaiseExceptionIfNecessary(); return ((bool)(this.results[0])); } }

        /// <remarks/>
        public bool ResultSpecified { get { this.RaiseExceptionIfNecessary(); return ((bool)(this.results[1])); } }
    }
    
    /// <remarks/>
    public delegate void GetGroupSubjectsCompletedEventHandler(object sender, GetGroupSubjectsCompletedEventArgs e);
    
    /// <remarks/>
    public partial class GetGroupSubjectsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        /// <summary>
        /// GroupSubject[] is returned by reference, so changes to its elements are visible to every
        /// reader of Result.
        /// </summary>
        private object[] results;
        internal GetGroupSubjectsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        /// <remarks/>
        public GroupSubject[] Result { get { this.RaiseExceptionIfNecessary(); return ((GroupSubject[])(this.results[0])); } }
    }
    
    /// <remarks/>
    public delegate void UpdateGroupSubjectCompletedEventHandler(object sender, UpdateGroupSubjectCompletedEventArgs e);
    
    /// <remarks/>
    public partial class UpdateGroupSubjectCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal UpdateGroupSubjectCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        /// <remarks/>
        public bool Result { get { this.RaiseExceptionIfNecessary(); return ((bool)(this.results[0])); } }

        /// <remarks/>
        public bool ResultSpecified { get { this.RaiseExceptionIfNecessary(); return ((bool)(this.results[1])); } }
    }
    
    /// <remarks/>
    public delegate void DeleteGroupSubjectCompletedEventHandler(object sender, DeleteGroupSubjectCompletedEventArgs e);
    
    /// <remarks/>
    public partial class DeleteGroupSubjectCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal DeleteGroupSubjectCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        /// <remarks/>
        public bool Result { get { this.RaiseExceptionIfNecessary(); return ((bool)(this.results[0])); } }

        /// <remarks/>
        public bool ResultSpecified { get { this.RaiseExceptionIfNecessary(); return ((bool)(this.results[1])); } }
    }
    
    /// <remarks/>
    public delegate void IsUniqueSiteIDCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    /// <remarks/>
    public delegate void IsUniqueGroupNameCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    /// <remarks/>
    public delegate void GetAuditLogsCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    /// <remarks/>
    public delegate void GetVerifiedTeachersCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    /// <remarks/>
    public delegate void GetActivatedAccountsCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    /// <remarks/>
    public delegate void IsUsernameInUseCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    /// <remarks/>
    public delegate void IsAliasInUseCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    /// <remarks/>
    public delegate void CreatePendingAccountCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    /// <remarks/>
    public delegate void ActivePendingAccountCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    /// <remarks/>
    public delegate void GetPendingAccountInformationCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    /// <remarks/>
    public delegate void DeletePendingAccountCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    /// <remarks/>
    public delegate void GetPendingAccountsCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    /// <remarks/>
    public delegate void GetPendingTeacherVerificationsCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    /// <remarks/>
    public delegate void ValidateCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    /// <remarks/>
    public delegate void SetPendingTeacherAsTeacherCompletedEventHandler(object sender, SetPendingTeacherAsTeacherCompletedEventArgs e);
    
    /// <remarks/>
    public partial class SetPendingTeacherAsTeacherCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        /// <summary>
        /// Slot 0 and slot 1 must both hold boxed bools, or the matching getter throws.
        /// </summary>
        private object[] results;
        internal SetPendingTeacherAsTeacherCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        /// <remarks/>
        public bool Result { get { this.RaiseExceptionIfNecessary(); return ((bool)(this.results[0])); } }

        /// <remarks/>
        public bool ResultSpecified { get { this.RaiseExceptionIfNecessary(); return ((bool)(this.results[1])); } }
    }
    
    /// <remarks/>
    public delegate void SetPendingStudentAsStudentCompletedEventHandler(object sender, SetPendingStudentAsStudentCompletedEventArgs e);
    
    /// <remarks/>
    public partial class SetPendingStudentAsStudentCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal SetPendingStudentAsStudentCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        /// <remarks/>
        public bool Result { get { this.RaiseExceptionIfNecessary(); return ((bool)(this.results[0])); } }

        /// <remarks/>
        public bool ResultSpecified { get { this.RaiseExceptionIfNecessary(); return ((bool)(this.results[1])); } }
    }
    
    /// <remarks/>
    public delegate void SetStudentAccountToPendingStudentCompletedEventHandler(object sender, SetStudentAccountToPendingStudentCompletedEventArgs e);
    
    /// <remarks/>
    public partial class SetStudentAccountToPendingStudentCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal SetStudentAccountToPendingStudentCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        /// <remarks/>
        public bool Result { get { this.RaiseExceptionIfNecessary(); return ((bool)(this.results[0])); } }

        /// <remarks/>
        public bool ResultSpecified { get { this.RaiseExceptionIfNecessary(); return ((bool)(this.results[1])); } }
    }
    
    /// <remarks/>
    public delegate void DenyPendingTeacherAccountCompletedEventHandler(object sender, DenyPendingTeacherAccountCompletedEventArgs e);
    
    /// <remarks/>
    public partial class DenyPendingTeacherAccountCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal DenyPendingTeacherAccountCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        /// <remarks/>
        public bool Result { get { this.RaiseExceptionIfNecessary(); return ((bool)(this.results[0])); } }

        /// <remarks/>
        public bool ResultSpecified { get { this.RaiseExceptionIfNecessary(); return ((bool)(this.results[1])); } }
    }
    
    /// <remarks/>
    public delegate void CreateAccountCompletedEventHandler(object sender, CreateAccountCompletedEventArgs e);
    
    /// <remarks/>
    public partial class CreateAccountCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        /// <summary>
        /// The new account ID is a Nullable&lt;int&gt;. For example, {null, false} gives a null
        /// Result and ResultSpecified false, and neither getter throws.
        /// </summary>
        private object[] results;
        internal CreateAccountCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        /// <remarks/>
        public System.Nullable<int> Result { get { this.RaiseExceptionIfNecessary(); return ((System.Nullable<int>)(this.results[0])); } }

        /// <remarks/>
        public bool ResultSpecified { get { this.RaiseExceptionIfNecessary(); return ((bool)(this.results[1])); } }
    }
    
    /// <remarks/>
    public delegate void UpdateAccountCompletedEventHandler(object sender, UpdateAccountCompletedEventArgs e);
    
    /// <remarks/>
    public partial class UpdateAccountCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal UpdateAccountCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        /// <remarks/>
        public bool Result { get { this.RaiseExceptionIfNecessary(); return ((bool)(this.results[0])); } }

        /// <remarks/>
        public bool ResultSpecified { get { this.RaiseExceptionIfNecessary(); return ((bool)(this.results[1])); } }
    }
    
    /// <remarks/>
    public delegate void GetAccountInformationByAccountIDCompletedEventHandler(object sender, GetAccountInformationByAccountIDCompletedEventArgs e);
    
    /// <remarks/>
    public partial class GetAccountInformationByAccountIDCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        /// <summary>
        /// A single AccountInformation is read from slot 0. A null slot yields null, not an
        /// exception.
        /// </summary>
        private object[] results;
        internal GetAccountInformationByAccountIDCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        /// <remarks/>
        public AccountInformation Result { get { this.RaiseExceptionIfNecessary(); return ((AccountInformation)(this.results[0])); } }
    }
    
    /// <remarks/>
    public delegate void FindAccountsCompletedEventHandler(object sender, FindAccountsCompletedEventArgs e);
    
    /// <remarks/>
    public partial class FindAccountsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        /// <summary>
        /// SearchResultOfAccountInformationpH8c0t0I is used under its name as declared. The cast
        /// fails only if slot 0 holds some other type.
        /// </summary>
        private object[] results;
        internal FindAccountsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        /// <remarks/>
        public SearchResultOfAccountInformationpH8c0t0I Result { get { this.RaiseExceptionIfNecessary(); return ((SearchResultOfAccountInformationpH8c0t0I)(this.results[0])); } }
    }
    
    /// <remarks/>
    public delegate void GetAccountPasswordCompletedEventHandler(object sender, GetAccountPasswordCompletedEventArgs e);
    
    /// <remarks/>
    public partial class GetAccountPasswordCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        /// <summary>
        /// The password comes back as a plain string in slot 0, so handlers receive it as it was
        /// placed in the array.
        /// </summary>
        private object[] results;
        internal GetAccountPasswordCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        /// <remarks/>
        public string Result { get { this.RaiseExceptionIfNecessary(); return ((string)(this.results[0])); } }
    }
    
    /// <remarks/>
    public delegate void RetrieveForgottenPasswordCompletedEventHandler(object sender, RetrieveForgottenPasswordCompletedEventArgs e);
    
    /// <remarks/>
    public partial class RetrieveForgottenPasswordCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        /// <summary>
        /// A null slot yields a null PasswordRetrievalResult, so handlers must check it before
        /// reading members.
        /// </summary>
        private object[] results;
        internal RetrieveForgottenPasswordCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        /// <remarks/>
        public PasswordRetrievalResult Result { get { this.RaiseExceptionIfNecessary(); return ((PasswordRetrievalResult)(this.results[0])); } }
    }
    
    /// <remarks/>
    public delegate void SubmitPasswordRetrievalEmailToTaskQueueCompletedEventHandler(object sender, SubmitPasswordRetrievalEmailToTaskQueueCompletedEventArgs e);
    
    /// <remarks/>
    public partial class SubmitPasswordRetrievalEmailToTaskQueueCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        /// <summary>
        /// Slot 1 must be present, because ResultSpecified indexes it directly with no length
        /// check.
        /// </summary>
        private object[] results;
        internal SubmitPasswordRetrievalEmailToTaskQueueCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        /// <remarks/>
        public bool Result { get { this.RaiseExceptionIfNecessary(); return ((bool)(this.results[0])); } }

        /// <remarks/>
        public bool ResultSpecified { get { this.RaiseExceptionIfNecessary(); return ((bool)(this.results[1])); } }
    }
    
    /// <remarks/>
    public delegate void SubmitPasswordRetrievalEmailToTaskQueueWithPartnerCompletedEventHandler(object sender, SubmitPasswordRetrievalEmailToTaskQueueWithPartnerCompletedEventArgs e);
    
    /// <remarks/>
    public partial class SubmitPasswordRetrievalEmailToTaskQueueWithPartnerCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal SubmitPasswordRetrievalEmailToTaskQueueWithPartnerCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        /// <remarks/>
        public bool Result { get { this.RaiseExceptionIfNecessary(); return ((bool)(this.results[0])); } }

        /// <remarks/>
        public bool ResultSpecified { get { this.RaiseExceptionIfNecessary(); return ((bool)(this.results[1])); } }
    }
    
    /// <remarks/>
    public delegate void DeleteAccountCompletedEventHandler(object sender, DeleteAccountCompletedEventArgs e);
    
    /// <remarks/>
    public partial class DeleteAccountCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal DeleteAccountCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        /// <remarks/>
        public bool Result { get { this.RaiseExceptionIfNecessary(); return ((bool)(this.results[0])); } }

        /// <remarks/>
        public bool ResultSpecified { get { this.RaiseExceptionIfNecessary(); return ((bool)(this.results[1])); } }
    }
    
    /// <remarks/>
    public delegate void IsUniqueAccountAssignedIDCompletedEventHandler(object sender, IsUniqueAccountAssignedIDCompletedEventArgs e);
    
    /// <remarks/>
    public partial class IsUniqueAccountAssignedIDCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        /// <summary>
        /// Result is a bool unboxed from slot 0, so a boxed int such as 1 there throws
        /// InvalidCastException instead of reading as true.
        /// </summary>
        private object[] results;
        internal IsUniqueAccountAssignedIDCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        /// <remarks/>
        public bool Result { get { this.RaiseExceptionIfNecessary(); return ((bool)(this.results[0])); } }

        /// <remarks/>
        public bool ResultSpecified { get { this.RaiseExceptionIfNecessary(); return ((bool)(this.results[1])); } }
    }
    
    /// <remarks/>
    public delegate void IsUniqueUsernameCompletedEventHandler(object sender, IsUniqueUsernameCompletedEventArgs e);
    
    /// <remarks/>
    public partial class IsUniqueUsernameCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal IsUniqueUsernameCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        /// <remarks/>
        public bool Result { get { this.RaiseExceptionIfNecessary(); return ((bool)(this.results[0])); } }

        /// <remarks/>
        public bool ResultSpecified { get { this.RaiseExceptionIfNecessary(); return ((bool)(this.results[1])); } }
    }
    
    /// <remarks/>
    public delegate void SubmitEmailToTasksQueueCompletedEventHandler(object sender, SubmitEmailToTasksQueueCompletedEventArgs e);
    
    /// <remarks/>
    public partial class SubmitEmailToTasksQueueCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        /// <summary>
        /// The queued item ID is a Nullable&lt;int&gt;. A null slot gives no value, and slot 1
        /// carries the specified flag on its own.
        /// </summary>
        private object[] results;
        internal SubmitEmailToTasksQueueCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        /// <remarks/>
        public System.Nullable<int> Result { get { this.RaiseExceptionIfNecessary(); return ((System.Nullable<int>)(this.results[0])); } }

        /// <remarks/>
        public bool ResultSpecified { get { this.RaiseExceptionIfNecessary(); return ((bool)(this.results[1])); } }
    }
    
    /// <remarks/>
    public delegate void GetTaskStatusCompletedEventHandler(object sender, GetTaskStatusCompletedEventArgs e);
    
    /// <remarks/>
    public partial class GetTaskStatusCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        /// <summary>
        /// A single TasksQueueItemResult is read from slot 0. A null there yields a null Result.
        /// </summary>
        private object[] results;
        internal GetTaskStatusCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        /// <remarks/>
        public TasksQueueItemResult Result { get { this.RaiseExceptionIfNecessary(); return ((TasksQueueItemResult)(this.results[0])); } }
    }
    
    /// <remarks/>
    public delegate void GetTasksStatusCompletedEventHandler(object sender, GetTasksStatusCompletedEventArgs e);
    
    /// <remarks/>
    public partial class GetTasksStatusCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        /// <summary>
        /// This is the array form of GetTaskStatus. Null and empty arrays stay distinct when passed
        /// to the handler.
        /// </summary>
        private object[] results;
        internal GetTasksStatusCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        /// <remarks/>
        public TasksQueueItemResult[] Result { get { this.RaiseExceptionIfNecessary(); return ((TasksQueueItemResult[])(this.results[0])); } }
    }
    
    /// <remarks/>
    public delegate void GetOwnerTasksCompletedEventHandler(object sender, GetOwnerTasksCompletedEventArgs e);
    
    /// <remarks/>
    public partial class GetOwnerTasksCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        /// <summary>
        /// Task here resolves to the class declared in this namespace, not
        /// System.Threading.Tasks.Task, because types in the enclosing namespace are found before
        /// imported ones.
        /// </summary>
        private object[] results;
        internal GetOwnerTasksCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        /// <remarks/>
        public Task[] Result { get { this.RaiseExceptionIfNecessary(); return ((Task[])(this.results[0])); } }
    }
    
    /// <remarks/>
    public delegate void GetDistrictTasksCompletedEventHandler(object sender, GetDistrictTasksCompletedEventArgs e);
    
    /// <remarks/>
    public partial class GetDistrictTasksCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        /// <summary>
        /// As with GetOwnerTasks, Task is the class declared in this namespace, and the array is
        /// returned without copying.
        /// </summary>
        private object[] results;
        internal GetDistrictTasksCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        /// <remarks/>
        public Task[] Result { get { this.RaiseExceptionIfNecessary(); return ((Task[])(this.results[0])); } }
    }
    
    /// <remarks/>
    public delegate void GetReportingDataCompletedEventHandler(object sender, GetReportingDataCompletedEventArgs e);
    
    /// <remarks/>
    public partial class GetReportingDataCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        /// <summary>
        /// ReportingData is read from slot 0 by a cast. A null slot gives null, and any other type
        /// throws InvalidCastException.
        /// </summary>
        private object[] results;
        internal GetReportingDataCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        /// <remarks/>
        public ReportingData Result { get { this.RaiseExceptionIfNecessary(); return ((ReportingData)(this.results[0])); } }
    }
    
    /// <remarks/>
    public delegate void GetReportingLegendCompletedEventHandler(object sender, GetReportingLegendCompletedEventArgs e);
    
    /// <remarks/>
    public partial class GetReportingLegendCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        /// <summary>
        /// Only slot 0 is read, so a legend reply needs a one-element array at least.
        /// </summary>
        private object[] results;
        internal GetReportingLegendCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        /// <remarks/>
        public ReportingLegend Result { get { this.RaiseExceptionIfNecessary(); return ((ReportingLegend)(this.results[0])); } }
    }
    
    /// <remarks/>
    public delegate void GetStandardsReportingDataCompletedEventHandler(object sender, GetStandardsReportingDataCompletedEventArgs e);
    
    /// <remarks/>
    public partial class GetStandardsReportingDataCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        /// <summary>
        /// StandardsReportingData is returned by reference, so every handler reads the same
        /// instance.
        /// </summary>
        private object[] results;
        internal GetStandardsReportingDataCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        /// <remarks/>
        public StandardsReportingData Result { get { this.RaiseExceptionIfNecessary(); return ((StandardsReportingData)(this.results[0])); } }
    }
    
    /// <remarks/>
    public delegate void DeleteReportingDataCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    /// <remarks/>
    public delegate void GetReportingSetByAssignmentIDCompletedEventHandler(object sender, GetReportingSetByAssignmentIDCompletedEventArgs e);
    
    /// <remarks/>
    public partial class GetReportingSetByAssignmentIDCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        /// <summary>
        /// This returns the same ReportingData type as GetReportingData, and a null slot gives a
        /// null Result in the same way.
        /// </summary>
        private object[] results;
        internal GetReportingSetByAssignmentIDCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        /// <remarks/>
        public ReportingData Result { get { this.RaiseExceptionIfNecessary(); return ((ReportingData)(this.results[0])); } }
    }
    
    /// <remarks/>
    public delegate void GetQuickMarkGridReportingDataCompletedEventHandler(object sender, GetQuickMarkGridReportingDataCompletedEventArgs e);
    
    /// <remarks/>
    public partial class GetQuickMarkGridReportingDataCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        /// <summary>
        /// ReportingSetData is cast from slot 0. There is no ResultSpecified, so an absent result
        /// can only appear as null.
        /// </summary>
        private object[] results;
        internal GetQuickMarkGridReportingDataCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        /// <remarks/>
        public ReportingSetData Result { get { this.RaiseExceptionIfNecessary(); return ((ReportingSetData)(this.results[0])); } }
    }
    
    /// <remarks/>
    public delegate void SubmitAnswersFromQuickMarkGridCompletedEventHandler(object sender, SubmitAnswersFromQuickMarkGridCompletedEventArgs e);
    
    /// <remarks/>
    public partial class SubmitAnswersFromQuickMarkGridCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        /// <summary>
        /// This has the same shape as GetQuickMarkGridReportingData: one slot, read as
        /// ReportingSetData.
        /// </summary>
        private object[] results;
        internal SubmitAnswersFromQuickMarkGridCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        /// <remarks/>
        public ReportingSetData Result { get { this.RaiseExceptionIfNecessary(); return ((ReportingSetData)(this.results[0])); } }
    }
    
    /// <remarks/>
    public delegate void SubmitBulkImportCompletedEventHandler(object sender, SubmitBulkImportCompletedEventArgs e);
    
    /// <remarks/>
    public partial class SubmitBulkImportCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        /// <summary>
        /// int? is the same type as the Nullable&lt;int&gt; spelled out in the other args classes,
        /// so the cast and the null handling match them exactly.
        /// </summary>
        private object[] results;
        internal SubmitBulkImportCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        /// <remarks/>
        public int? Result { get { this.RaiseExceptionIfNecessary(); return ((int?)(this.results[0])); } }

        /// <remarks/>
        public bool ResultSpecified { get { this.RaiseExceptionIfNecessary(); return ((bool)(this.results[1])); } }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/LorvatorDTO")]
    public partial class AccountInformation {
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/LorvatorDTO")]
    public partial class AuthorizationToken {
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/LorvatorDTO")]
    public partial class ClearCacheOptions {
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/LorvatorDTO")]
    public partial class GenericType {
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/LorvatorDTO")]
    public partial class Group {
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/LorvatorDTO")]
    public partial class GroupSubject {
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/LorvatorDTO")]
    public partial class PasswordRetrievalResult {
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/LorvatorDTO")]
    public partial class ReportingData {
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/LorvatorDTO")]
    public partial class ReportingLegend {
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/LorvatorDTO")]
    public partial class ReportingSetData {
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/LorvatorDTO")]
    public partial class SearchResultOfAccountInformationpH8c0t0I {
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/LorvatorDTO")]
    public partial class StandardsReportingData {
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/LorvatorDTO.TasksQueue")]
    public partial class Task {
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/LorvatorDTO.TasksQueue")]
    public partial class TasksQueueItemResult {
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/LorvatorDTO")]
    public partial class TemplateItem {
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/LorvatorDTO")]
    public enum GroupTypes {
        
        /// <remarks/>
        State,
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/LorvatorDTO")]
    public enum GroupSelectionType {
        
        /// <remarks/>
        Unknown,
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/LorvatorDTO")]
    public enum AccountRoles {
        
        /// <remarks/>
        Student,
        
        /// <remarks/>
        Teacher,
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/LorvatorDTO")]
    public enum AuditLogActionType {
        
        /// <remarks/>
        Unknown,
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/LorvatorDTO")]
    public enum EmailTemplates {
        
        /// <remarks/>
        Unknown,
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/LorvatorDTO.TasksQueue")]
    public enum TasksQueueType {
        
        /// <remarks/>
        Unknown,
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/LorvatorDTO.TasksQueue")]
    public enum TasksQueueItemStatus {
        
        /// <remarks/>
        Unknown,
    }
}
