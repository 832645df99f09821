/*
 * Exposes the remote SOAP operations for content settings, content items, groups, group membership
 * and bulk import as methods on the proxy class. Each operation has three forms. The blocking form
 * calls Invoke and casts the first slot of the returned array to the declared type. The short
 * Async form forwards with a null user state. The long Async form lazily builds a
 * SendOrPostCallback, keeps it in that operation's own field and passes the packed arguments to
 * InvokeAsync. When a call finishes, the operation's private On...OperationCompleted method
 * unpacks InvokeCompletedEventArgs and raises the matching Completed event, but only if it has a
 * subscriber. The string given to Invoke or InvokeAsync must match the method name or its
 * MessageName, and the object array must list arguments in parameter order.
 */
namespace Interact.WebServices.LorvatorOnlineWS {
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System;
    using System.Xml.Serialization;

    /// <remarks/>
    public partial class LorvatorOnlineWebService : System.Web.Services.Protocols.SoapHttpClientProtocol {

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://Lorvator.com/LorvatorOnline/StudentMode_GetActiveContentSettingStatus", RequestNamespace="http://Lorvator.com/LorvatorOnline", ResponseNamespace="http://Lorvator.com/LorvatorOnline", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public AssignmentStatus StudentMode_GetActiveContentSettingStatus(System.Guid userID, int contentID) {
            // Blocks until the response arrives or the call fails. Invoke serializes the array
            // elements in the order of this method's parameters, so reordering the array would
            // send each value under the wrong element name. A SOAP fault from the service surfaces
            // here as an exception, not as a return value.
            object[] results = this.Invoke("StudentMode_GetActiveContentSettingStatus", new object[] {
                        userID,
                        contentID});
            // results holds the deserialized return value and any out parameters. This operation
            // has only a return value, so slot 0 is the whole answer.
            return ((AssignmentStatus)(results[0]));
        }
        
        /// <remarks/>
        public void StudentMode_GetActiveContentSettingStatusAsync(System.Guid userID, int contentID) {
            // A null user state means a Completed handler cannot tell this call apart from other
            // pending calls of the same operation. Use the longer overload when several calls may
            // overlap.
            this.StudentMode_GetActiveContentSettingStatusAsync(userID, contentID, null);
        }
        
        /// <remarks/>
        public void StudentMode_GetActiveContentSettingStatusAsync(System.Guid userID, int contentID, object userState) {
            // The delegate is created on the first async call and stored in the field. Every later
            // call reuses the same callback instead of allocating a new one.
            if ((this.StudentMode_GetActiveContentSettingStatusOperationCompleted == null)) {
                this.StudentMode_GetActiveContentSettingStatusOperationCompleted = new System.Threading.SendOrPostCallback(this.OnStudentMode_GetActiveContentSettingStatusOperationCompleted);
            }
            // Returns at once. The finished call is posted back through the callback on the
            // synchronization context captured here, so a UI thread that starts the call also
            // receives the event.
            this.InvokeAsync("StudentMode_GetActiveContentSettingStatus", new object[] {
                        userID,
                        contentID}, this.StudentMode_GetActiveContentSettingStatusOperationCompleted, userState);
        }
        
        /// <summary>
        /// Handles every outcome of the async call: success, error and cancellation all arrive here
        /// and are told apart only by the Error and Cancelled members.
        /// </summary>
        private void OnStudentMode_GetActiveContentSettingStatusOperationCompleted(object arg) {
            // With no subscriber the outcome is dropped, and any error from the call goes
            // unreported.
            if ((this.StudentMode_GetActiveContentSettingStatusCompleted != null)) {
                // arg is the InvokeCompletedEventArgs produced by InvokeAsync for this operation.
                // It carries the raw results array together with the status fields.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The raw Results array, Error, Cancelled and UserState go into the operation's
                // typed event args, so handlers can read the status of the call there.
                this.StudentMode_GetActiveContentSettingStatusCompleted(this, new StudentMode_GetActiveContentSettingStatusCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://Lorvator.com/LorvatorOnline/Get Based on ID", RequestElementName="Get Based on ID", RequestNamespace="http://Lorvator.com/LorvatorOnline", ResponseElementName="Get Based on IDResponse", ResponseNamespace="http://Lorvator.com/LorvatorOnline", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlArrayAttribute("Get Based on IDResult")]
        public ActiveContentSettings[] StudentMode_GetActiveContentSettings(int contentItemID) {
            // This overload invokes by its plain method name, while the five-argument overload
            // declares MessageName StudentMode_GetActiveContentSettings1. The two distinct names
            // let Invoke find the right method metadata even though both C# methods share a name.
            // The attribute maps this one to the Get Based on ID request element.
            object[] results = this.Invoke("StudentMode_GetActiveContentSettings", new object[] {
                        contentItemID});
            // The serializer yields an empty array for an empty result element and null when the
            // element is absent or nil, so callers should handle both.
            return ((ActiveContentSettings[])(results[0]));
        }
        
        /// <remarks/>
        public void StudentMode_GetActiveContentSettingsAsync(int contentItemID) {
            // Forwards with a null user state, as in the other short Async forms.
            this.StudentMode_GetActiveContentSettingsAsync(contentItemID, null);
        }
        
        /// <remarks/>
        public void StudentMode_GetActiveContentSettingsAsync(int contentItemID, object userState) {
            // This overload has its own callback field and Completed event, so its results never
            // reach handlers of the five-argument overload.
            if ((this.StudentMode_GetActiveContentSettingsOperationCompleted == null)) {
                this.StudentMode_GetActiveContentSettingsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnStudentMode_GetActiveContentSettingsOperationCompleted);
            }
            // The unsuffixed name selects the single-argument request. The suffixed name belongs
            // to the five-argument method and would not match this one-element array.
            this.InvokeAsync("StudentMode_GetActiveContentSettings", new object[] {
                        contentItemID}, this.StudentMode_GetActiveContentSettingsOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion path for the contentItemID overload only.
        /// </summary>
        private void OnStudentMode_GetActiveContentSettingsOperationCompleted(object arg) {
            if ((this.StudentMode_GetActiveContentSettingsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The event args receive the raw results array. The settings array sits in its
                // first slot, as in the blocking form.
                this.StudentMode_GetActiveContentSettingsCompleted(this, new StudentMode_GetActiveContentSettingsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://Lorvator.com/LorvatorOnline/Get All", RequestElementName="Get All", RequestNamespace="http://Lorvator.com/LorvatorOnline", ResponseElementName="Get AllResponse", ResponseNamespace="http://Lorvator.com/LorvatorOnline", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [System.Web.Services.WebMethodAttribute(MessageName="StudentMode_GetActiveContentSettings1")]
        [return: System.Xml.Serialization.XmlArrayAttribute("Get AllResult")]
        public ActiveContentSettings[] StudentMode_GetActiveContentSettings(System.Guid userID, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<int> classID, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<System.DateTime> startDate, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<System.DateTime> endDate, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<ActiveContentType> type) {
            // Arguments marked IsNullable are written as nil elements, not left out. Example: with
            // classID null, startDate set, endDate null and type null, the request has a nil
            // classID, a startDate value, a nil endDate and a nil type, and userID always has a
            // value.
            object[] results = this.Invoke("StudentMode_GetActiveContentSettings1", new object[] {
                        userID,
                        classID,
                        startDate,
                        endDate,
                        type});
            // The array cast follows the same empty-versus-null rules as the single-argument
            // overload.
            return ((ActiveContentSettings[])(results[0]));
        }

        /// <remarks/>
        public void StudentMode_GetActiveContentSettings1Async(System.Guid userID, System.Nullable<int> classID, System.Nullable<System.DateTime> startDate, System.Nullable<System.DateTime> endDate, System.Nullable<ActiveContentType> type) {
            // The Async name follows the MessageName, which keeps this form, its callback field
            // and its Completed event apart from the single-argument overload's.
            this.StudentMode_GetActiveContentSettings1Async(userID, classID, startDate, endDate, type, null);
        }

        /// <remarks/>
        public void StudentMode_GetActiveContentSettings1Async(System.Guid userID, System.Nullable<int> classID, System.Nullable<System.DateTime> startDate, System.Nullable<System.DateTime> endDate, System.Nullable<ActiveContentType> type, object userState) {
            // Lazily created callback for the suffixed operation, independent of the unsuffixed
            // one.
            if ((this.StudentMode_GetActiveContentSettings1OperationCompleted == null)) {
                this.StudentMode_GetActiveContentSettings1OperationCompleted = new System.Threading.SendOrPostCallback(this.OnStudentMode_GetActiveContentSettings1OperationCompleted);
            }
            // The suffixed name here must stay in step with the MessageName on the blocking
            // method, or InvokeAsync would not find the method.
            this.InvokeAsync("StudentMode_GetActiveContentSettings1", new object[] {
                        userID,
                        classID,
                        startDate,
                        endDate,
                        type}, this.StudentMode_GetActiveContentSettings1OperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion path for the five-argument overload, raising the event whose name carries the
        /// 1 suffix.
        /// </summary>
        private void OnStudentMode_GetActiveContentSettings1OperationCompleted(object arg) {
            if ((this.StudentMode_GetActiveContentSettings1Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Forwards the raw outcome to the typed event args for this overload.
                this.StudentMode_GetActiveContentSettings1Completed(this, new StudentMode_GetActiveContentSettings1CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://Lorvator.com/LorvatorOnline/StudentMode_DeleteContentItem", RequestNamespace="http://Lorvator.com/LorvatorOnline", ResponseNamespace="http://Lorvator.com/LorvatorOnline", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool StudentMode_DeleteContentItem(int contentItemID) {
            // The result is unboxed to a non-nullable bool, so the response must carry a value. A
            // null slot cannot become a bool and would throw on the cast.
            object[] results = this.Invoke("StudentMode_DeleteContentItem", new object[] {
                        contentItemID});
            // The bool comes from the service's response element; this method only converts it.
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void StudentMode_DeleteContentItemAsync(int contentItemID) {
            // Forwards with a null user state.
            this.StudentMode_DeleteContentItemAsync(contentItemID, null);
        }
        
        /// <remarks/>
        public void StudentMode_DeleteContentItemAsync(int contentItemID, object userState) {
            // Creates the delete callback once and keeps it for every later call.
            if ((this.StudentMode_DeleteContentItemOperationCompleted == null)) {
                this.StudentMode_DeleteContentItemOperationCompleted = new System.Threading.SendOrPostCallback(this.OnStudentMode_DeleteContentItemOperationCompleted);
            }
            // Only the item identifier is sent; nothing else about the item is needed for the
            // request.
            this.InvokeAsync("StudentMode_DeleteContentItem", new object[] {
                        contentItemID}, this.StudentMode_DeleteContentItemOperationCompleted, userState);
        }
        
        /// <summary>
        /// Runs after the async delete finishes, on the context captured when it started.
        /// </summary>
        private void OnStudentMode_DeleteContentItemOperationCompleted(object arg) {
            if ((this.StudentMode_DeleteContentItemCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The bool outcome stays inside the results array passed to the event args.
                this.StudentMode_DeleteContentItemCompleted(this, new StudentMode_DeleteContentItemCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://Lorvator.com/LorvatorOnline/StudentMode_ImportContentItem", RequestNamespace="http://Lorvator.com/LorvatorOnline", ResponseNamespace="http://Lorvator.com/LorvatorOnline", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void StudentMode_ImportContentItem(System.Guid ownerID, ContentItem contentItem) {
            // There is no return value and the results array is discarded. Success is signalled
            // only by Invoke returning without throwing.
            this.Invoke("StudentMode_ImportContentItem", new object[] {
                        ownerID,
                        contentItem});
        }
        
        /// <remarks/>
        public void StudentMode_ImportContentItemAsync(System.Guid ownerID, ContentItem contentItem) {
            // Forwards with a null user state.
            this.StudentMode_ImportContentItemAsync(ownerID, contentItem, null);
        }
        
        /// <remarks/>
        public void StudentMode_ImportContentItemAsync(System.Guid ownerID, ContentItem contentItem, object userState) {
            // Builds the import callback once on first use.
            if ((this.StudentMode_ImportContentItemOperationCompleted == null)) {
                this.StudentMode_ImportContentItemOperationCompleted = new System.Threading.SendOrPostCallback(this.OnStudentMode_ImportContentItemOperationCompleted);
            }
            // The whole ContentItem graph is serialized into the request body next to ownerID.
            this.InvokeAsync("StudentMode_ImportContentItem", new object[] {
                        ownerID,
                        contentItem}, this.StudentMode_ImportContentItemOperationCompleted, userState);
        }
        
        /// <summary>
        /// Runs when the async import finishes.
        /// </summary>
        private void OnStudentMode_ImportContentItemOperationCompleted(object arg) {
            if ((this.StudentMode_ImportContentItemCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // A plain AsyncCompletedEventArgs is raised, carrying only Error, Cancelled and
                // UserState, because a void operation has no results to expose.
                this.StudentMode_ImportContentItemCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://Lorvator.com/LorvatorOnline/GetOwnerGroups", RequestNamespace="http://Lorvator.com/LorvatorOnline", ResponseNamespace="http://Lorvator.com/LorvatorOnline", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Group[] GetOwnerGroups(System.Guid ownerID, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<GroupTypes> type) {
            // A null type is sent as a nil element, so the request always has the type element.
            // The service decides how to treat it.
            object[] results = this.Invoke("GetOwnerGroups", new object[] {
                        ownerID,
                        type});
            // The groups array is null or empty under the same rules as the other array results.
            return ((Group[])(results[0]));
        }
        
        /// <remarks/>
        public void GetOwnerGroupsAsync(System.Guid ownerID, System.Nullable<GroupTypes> type) {
            // Forwards with a null user state.
            this.GetOwnerGroupsAsync(ownerID, type, null);
        }
        
        /// <remarks/>
        public void GetOwnerGroupsAsync(System.Guid ownerID, System.Nullable<GroupTypes> type, object userState) {
            // Builds the owner-groups callback once on first use.
            if ((this.GetOwnerGroupsOperationCompleted == null)) {
                this.GetOwnerGroupsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetOwnerGroupsOperationCompleted);
            }
            // The arguments keep the blocking form's order, ownerID first and then type.
            this.InvokeAsync("GetOwnerGroups", new object[] {
                        ownerID,
                        type}, this.GetOwnerGroupsOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion path for the owner lookup, kept apart from the member lookup's.
        /// </summary>
        private void OnGetOwnerGroupsOperationCompleted(object arg) {
            if ((this.GetOwnerGroupsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The event args hold the raw results. The Group array sits in the first slot.
                this.GetOwnerGroupsCompleted(this, new GetOwnerGroupsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://Lorvator.com/LorvatorOnline/MirrorLegacyClasses", RequestNamespace="http://Lorvator.com/LorvatorOnline", ResponseNamespace="http://Lorvator.com/LorvatorOnline", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void MirrorLegacyClasses(string username, string password, System.Guid userID, System.Guid districtID) {
            // The four arguments go in this order as elements of the SOAP body, username and
            // password as string elements beside the two GUIDs. Nothing is returned, so completing
            // without an exception is the only sign of success.
            this.Invoke("MirrorLegacyClasses", new object[] {
                        username,
                        password,
                        userID,
                        districtID});
        }
        
        /// <remarks/>
        public void MirrorLegacyClassesAsync(string username, string password, System.Guid userID, System.Guid districtID) {
            // Forwards with a null user state.
            this.MirrorLegacyClassesAsync(username, password, userID, districtID, null);
        }
        
        /// <remarks/>
        public void MirrorLegacyClassesAsync(string username, string password, System.Guid userID, System.Guid districtID, object userState) {
            // Builds the mirror callback once on first use.
            if ((this.MirrorLegacyClassesOperationCompleted == null)) {
                this.MirrorLegacyClassesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnMirrorLegacyClassesOperationCompleted);
            }
            // Uses the same argument order as the blocking form.
            this.InvokeAsync("MirrorLegacyClasses", new object[] {
                        username,
                        password,
                        userID,
                        districtID}, this.MirrorLegacyClassesOperationCompleted, userState);
        }
        
        /// <summary>
        /// Runs when the async mirror call finishes.
        /// </summary>
        private void OnMirrorLegacyClassesOperationCompleted(object arg) {
            if ((this.MirrorLegacyClassesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Like the import operation, this is a void call, so the event carries only status
                // and the caller's state.
                this.MirrorLegacyClassesCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://Lorvator.com/LorvatorOnline/GetMemberGroups", RequestNamespace="http://Lorvator.com/LorvatorOnline", ResponseNamespace="http://Lorvator.com/LorvatorOnline", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Group[] GetMemberGroups(System.Guid memberID, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<GroupTypes> type) {
            // The request has the same shape as GetOwnerGroups, but the GUID goes under the
            // memberID element. Calling the wrong one sends the same identifier under a different
            // element.
            object[] results = this.Invoke("GetMemberGroups", new object[] {
                        memberID,
                        type});
            // Result handling matches the other Group array operations.
            return ((Group[])(results[0]));
        }
        
        /// <remarks/>
        public void GetMemberGroupsAsync(System.Guid memberID, System.Nullable<GroupTypes> type) {
            // Forwards with a null user state.
            this.GetMemberGroupsAsync(memberID, type, null);
        }
        
        /// <remarks/>
        public void GetMemberGroupsAsync(System.Guid memberID, System.Nullable<GroupTypes> type, object userState) {
            // Builds the member-groups callback once on first use.
            if ((this.GetMemberGroupsOperationCompleted == null)) {
                this.GetMemberGroupsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetMemberGroupsOperationCompleted);
            }
            // memberID first, then the optional type, the same order as the blocking form.
            this.InvokeAsync("GetMemberGroups", new object[] {
                        memberID,
                        type}, this.GetMemberGroupsOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion path for the member lookup.
        /// </summary>
        private void OnGetMemberGroupsOperationCompleted(object arg) {
            if ((this.GetMemberGroupsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetMemberGroupsCompleted(this, new GetMemberGroupsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://Lorvator.com/LorvatorOnline/GetGroupMembers", RequestNamespace="http://Lorvator.com/LorvatorOnline", ResponseNamespace="http://Lorvator.com/LorvatorOnline", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public UserInformation[] GetGroupMembers(int groupID) {
            // Only the group number is sent. The reply is an array of UserInformation, not Group.
            object[] results = this.Invoke("GetGroupMembers", new object[] {
                        groupID});
            // The cast gives null when the response has no result element.
            return ((UserInformation[])(results[0]));
        }
        
        /// <remarks/>
        public void GetGroupMembersAsync(int groupID) {
            // Forwards with a null user state.
            this.GetGroupMembersAsync(groupID, null);
        }
        
        /// <remarks/>
        public void GetGroupMembersAsync(int groupID, object userState) {
            // Builds the group-members callback once on first use.
            if ((this.GetGroupMembersOperationCompleted == null)) {
                this.GetGroupMembersOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetGroupMembersOperationCompleted);
            }
            // The single argument array must match the blocking form.
            this.InvokeAsync("GetGroupMembers", new object[] {
                        groupID}, this.GetGroupMembersOperationCompleted, userState);
        }
        
        /// <summary>
        /// Runs when the async member listing finishes.
        /// </summary>
        private void OnGetGroupMembersOperationCompleted(object arg) {
            if ((this.GetGroupMembersCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetGroupMembersCompleted(this, new GetGroupMembersCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://Lorvator.com/LorvatorOnline/CreateGroup", RequestNamespace="http://Lorvator.com/LorvatorOnline", ResponseNamespace="http://Lorvator.com/LorvatorOnline", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> CreateGroup(Group newGroup) {
            // The whole Group object is serialized into the request. The return element is
            // nullable, so slot 0 may hold null instead of a number.
            object[] results = this.Invoke("CreateGroup", new object[] {
                        newGroup});
            // Casting to int? turns a nil response into null rather than throwing, so the caller
            // must check HasValue before reading the number.
            return ((System.Nullable<int>)(results[0]));
        }
        
        /// <remarks/>
        public void CreateGroupAsync(Group newGroup) {
            // Forwards with a null user state.
            this.CreateGroupAsync(newGroup, null);
        }
        
        /// <remarks/>
        public void CreateGroupAsync(Group newGroup, object userState) {
            // Builds the create callback once on first use.
            if ((this.CreateGroupOperationCompleted == null)) {
                this.CreateGroupOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCreateGroupOperationCompleted);
            }
            // Only the new group travels in the request; its number comes back in the result.
            this.InvokeAsync("CreateGroup", new object[] {
                        newGroup}, this.CreateGroupOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion path for creation. The nullable result stays in the raw results array given
        /// to the event args.
        /// </summary>
        private void OnCreateGroupOperationCompleted(object arg) {
            if ((this.CreateGroupCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CreateGroupCompleted(this, new CreateGroupCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://Lorvator.com/LorvatorOnline/DeleteGroup", RequestNamespace="http://Lorvator.com/LorvatorOnline", ResponseNamespace="http://Lorvator.com/LorvatorOnline", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> DeleteGroup(int groupID, System.Guid ownerID) {
            // Both the group number and ownerID are sent, in that order. The result is a nullable
            // int, handled like CreateGroup's.
            object[] results = this.Invoke("DeleteGroup", new object[] {
                        groupID,
                        ownerID});
            // A nil response element gives null, so null must be handled apart from any number.
            return ((System.Nullable<int>)(results[0]));
        }
        
        /// <remarks/>
        public void DeleteGroupAsync(int groupID, System.Guid ownerID) {
            // Forwards with a null user state.
            this.DeleteGroupAsync(groupID, ownerID, null);
        }
        
        /// <remarks/>
        public void DeleteGroupAsync(int groupID, System.Guid ownerID, object userState) {
            // Builds the delete-group callback once on first use.
            if ((this.DeleteGroupOperationCompleted == null)) {
                this.DeleteGroupOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDeleteGroupOperationCompleted);
            }
            // Argument order matches the blocking form: groupID, then ownerID.
            this.InvokeAsync("DeleteGroup", new object[] {
                        groupID,
                        ownerID}, this.DeleteGroupOperationCompleted, userState);
        }
        
        /// <summary>
        /// Runs when the async group deletion finishes.
        /// </summary>
        private void OnDeleteGroupOperationCompleted(object arg) {
            if ((this.DeleteGroupCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.DeleteGroupCompleted(this, new DeleteGroupCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://Lorvator.com/LorvatorOnline/UpdateGroup", RequestNamespace="http://Lorvator.com/LorvatorOnline", ResponseNamespace="http://Lorvator.com/LorvatorOnline", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> UpdateGroup(int groupID, Group existingGroup) {
            // groupID is sent apart from existingGroup, so the request carries both even if the
            // object holds its own identifier. The service receives each value as given.
            object[] results = this.Invoke("UpdateGroup", new object[] {
                        groupID,
                        existingGroup});
            // Same nullable-int conversion as the other group mutations.
            return ((System.Nullable<int>)(results[0]));
        }
        
        /// <remarks/>
        public void UpdateGroupAsync(int groupID, Group existingGroup) {
            // Forwards with a null user state.
            this.UpdateGroupAsync(groupID, existingGroup, null);
        }
        
        /// <remarks/>
        public void UpdateGroupAsync(int groupID, Group existingGroup, object userState) {
            // Builds the update callback once on first use.
            if ((this.UpdateGroupOperationCompleted == null)) {
                this.UpdateGroupOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdateGroupOperationCompleted);
            }
            // groupID comes before the group object, matching the blocking form.
            this.InvokeAsync("UpdateGroup", new object[] {
                        groupID,
                        existingGroup}, this.UpdateGroupOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion path for the group update.
        /// </summary>
        private void OnUpdateGroupOperationCompleted(object arg) {
            if ((this.UpdateGroupCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.UpdateGroupCompleted(this, new UpdateGroupCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://Lorvator.com/LorvatorOnline/AddGroupMember", RequestNamespace="http://Lorvator.com/LorvatorOnline", ResponseNamespace="http://Lorvator.com/LorvatorOnline", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> AddGroupMember(int groupID, System.Guid ownerID, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<System.Guid> registeredUserID, string assignedUserID, string firstName, string lastName) {
            // A null registeredUserID is sent as a nil element because it is marked IsNullable.
            // The string arguments have no such marking, so a null string is left out of the
            // request instead. Example: registeredUserID null with firstName set sends a nil
            // registeredUserID and a firstName element.
            object[] results = this.Invoke("AddGroupMember", new object[] {
                        groupID,
                        ownerID,
                        registeredUserID,
                        assignedUserID,
                        firstName,
                        lastName});
            // The nullable int in slot 0 is converted the same way as in the other group
            // operations.
            return ((System.Nullable<int>)(results[0]));
        }
        
        /// <remarks/>
        public void AddGroupMemberAsync(int groupID, System.Guid ownerID, System.Nullable<System.Guid> registeredUserID, string assignedUserID, string firstName, string lastName) {
            // Forwards all six arguments with a null user state.
            this.AddGroupMemberAsync(groupID, ownerID, registeredUserID, assignedUserID, firstName, lastName, null);
        }
        
        /// <remarks/>
        public void AddGroupMemberAsync(int groupID, System.Guid ownerID, System.Nullable<System.Guid> registeredUserID, string assignedUserID, string firstName, string lastName, object userState) {
            // Builds the add-member callback once on first use.
            if ((this.AddGroupMemberOperationCompleted == null)) {
                this.AddGroupMemberOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAddGroupMemberOperationCompleted);
            }
            // All six values keep the blocking form's order, and each lands under its own element
            // name.
            this.InvokeAsync("AddGroupMember", new object[] {
                        groupID,
                        ownerID,
                        registeredUserID,
                        assignedUserID,
                        firstName,
                        lastName}, this.AddGroupMemberOperationCompleted, userState);
        }
        
        /// <summary>
        /// Runs when the async add finishes.
        /// </summary>
        private void OnAddGroupMemberOperationCompleted(object arg) {
            if ((this.AddGroupMemberCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.AddGroupMemberCompleted(this, new AddGroupMemberCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://Lorvator.com/LorvatorOnline/RemoveGroupMember", RequestNamespace="http://Lorvator.com/LorvatorOnline", ResponseNamespace="http://Lorvator.com/LorvatorOnline", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> RemoveGroupMember(int groupID, System.Guid ownerID, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<System.Guid> registeredUserID, string assignedUserID, string firstName, string lastName) {
            // The parameter list mirrors AddGroupMember exactly, including nil handling for
            // registeredUserID and omission of null strings.
            object[] results = this.Invoke("RemoveGroupMember", new object[] {
                        groupID,
                        ownerID,
                        registeredUserID,
                        assignedUserID,
                        firstName,
                        lastName});
            // Same nullable-int conversion as AddGroupMember.
            return ((System.Nullable<int>)(results[0]));
        }
        
        /// <remarks/>
        public void RemoveGroupMemberAsync(int groupID, System.Guid ownerID, System.Nullable<System.Guid> registeredUserID, string assignedUserID, string firstName, string lastName) {
            // Forwards with a null user state.
            this.RemoveGroupMemberAsync(groupID, ownerID, registeredUserID, assignedUserID, firstName, lastName, null);
        }
        
        /// <remarks/>
        public void RemoveGroupMemberAsync(int groupID, System.Guid ownerID, System.Nullable<System.Guid> registeredUserID, string assignedUserID, string firstName, string lastName, object userState) {
            // Builds the remove-member callback once on first use, separate from the add callback.
            if ((this.RemoveGroupMemberOperationCompleted == null)) {
                this.RemoveGroupMemberOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRemoveGroupMemberOperationCompleted);
            }
            // Argument order must match AddGroupMember's, element for element.
            this.InvokeAsync("RemoveGroupMember", new object[] {
                        groupID,
                        ownerID,
                        registeredUserID,
                        assignedUserID,
                        firstName,
                        lastName}, this.RemoveGroupMemberOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion path for removal, raising its own event.
        /// </summary>
        private void OnRemoveGroupMemberOperationCompleted(object arg) {
            if ((this.RemoveGroupMemberCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.RemoveGroupMemberCompleted(this, new RemoveGroupMemberCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://Lorvator.com/LorvatorOnline/GetGroups", RequestNamespace="http://Lorvator.com/LorvatorOnline", ResponseNamespace="http://Lorvator.com/LorvatorOnline", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Group[] GetGroups(System.Guid districtID, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<GroupTypes> type) {
            // Lists groups by district, with the optional type sent as nil when null, the same as
            // the owner and member lookups.
            object[] results = this.Invoke("GetGroups", new object[] {
                        districtID,
                        type});
            // Array result with the same null and empty cases as the other lookups.
            return ((Group[])(results[0]));
        }
        
        /// <remarks/>
        public void GetGroupsAsync(System.Guid districtID, System.Nullable<GroupTypes> type) {
            // Forwards with a null user state.
            this.GetGroupsAsync(districtID, type, null);
        }
        
        /// <remarks/>
        public void GetGroupsAsync(System.Guid districtID, System.Nullable<GroupTypes> type, object userState) {
            // Builds the district-groups callback once on first use.
            if ((this.GetGroupsOperationCompleted == null)) {
                this.GetGroupsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetGroupsOperationCompleted);
            }
            // districtID first, then type.
            this.InvokeAsync("GetGroups", new object[] {
                        districtID,
                        type}, this.GetGroupsOperationCompleted, userState);
        }
        
        /// <summary>
        /// Runs when the async district listing finishes.
        /// </summary>
        private void OnGetGroupsOperationCompleted(object arg) {
            if ((this.GetGroupsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetGroupsCompleted(this, new GetGroupsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://Lorvator.com/LorvatorOnline/GetGroup", RequestNamespace="http://Lorvator.com/LorvatorOnline", ResponseNamespace="http://Lorvator.com/LorvatorOnline", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Group GetGroup(int groupID) {
            // Returns a single Group rather than an array. A nil or absent response element casts
            // to null.
            object[] results = this.Invoke("GetGroup", new object[] {
                        groupID});
            // The reference cast passes null through unchanged.
            return ((Group)(results[0]));
        }
        
        /// <remarks/>
        public void GetGroupAsync(int groupID) {
            // Forwards with a null user state.
            this.GetGroupAsync(groupID, null);
        }
        
        /// <remarks/>
        public void GetGroupAsync(int groupID, object userState) {
            // Builds the single-group callback once on first use.
            if ((this.GetGroupOperationCompleted == null)) {
                this.GetGroupOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetGroupOperationCompleted);
            }
            // Only the group number is sent.
            this.InvokeAsync("GetGroup", new object[] {
                        groupID}, this.GetGroupOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion path for the single-group fetch.
        /// </summary>
        private void OnGetGroupOperationCompleted(object arg) {
            if ((this.GetGroupCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetGroupCompleted(this, new GetGroupCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://Lorvator.com/LorvatorOnline/SubmitBulkImport", RequestNamespace="http://Lorvator.com/LorvatorOnline", ResponseNamespace="http://Lorvator.com/LorvatorOnline", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> SubmitBulkImport(System.Guid districtID, System.Guid ownerID, System.Xml.XmlElement bulkData) {
            // bulkData is an XmlElement, so it goes into the request as raw XML under the bulkData
            // element rather than being serialized from an object graph. The two GUIDs come first,
            // in this order.
            object[] results = this.Invoke("SubmitBulkImport", new object[] {
                        districtID,
                        ownerID,
                        bulkData});
            // The nullable int result is converted like the group operations', so a nil response
            // gives null.
            return ((System.Nullable<int>)(results[0]));
        }
        
        /// <remarks/>
        public void SubmitBulkImportAsync(System.Guid districtID, System.Guid ownerID, System.Xml.XmlElement bulkData) {
            // Forwards with a null user state.
            this.SubmitBulkImportAsync(districtID, ownerID, bulkData, null);
        }
        
        /// <remarks/>
        public void SubmitBulkImportAsync(System.Guid districtID, System.Guid ownerID, System.Xml.XmlElement bulkData, object userState) {
            // Builds the bulk-import callback once on first use and reuses it afterwards.
            if ((this.SubmitBulkImportOperationCompleted == null)) {
                this.SubmitBulkImportOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSubmitBulkImportOperationCompleted);
            }
            // The same three arguments, in the same order as the blocking form, go to InvokeAsync.
            this.InvokeAsync("SubmitBulkImport", new object[] {
                        districtID,
                        ownerID,
                        bulkData}, this.SubmitBulkImportOperationCompleted, userState);
        }
    }
}
