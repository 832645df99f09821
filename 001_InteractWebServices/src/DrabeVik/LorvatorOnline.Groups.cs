/*
 * Client-side calls to a remote SOAP service for groups and their members: listing groups by
 * selection, district or account, reading one group, its members or the members holding a role,
 * creating, deleting and updating groups, adding members and replacing a member list, plus one
 * call returning a string for a class id. Each operation has a blocking form, which hands its
 * arguments to the base class Invoke and casts the returned object array, and async forms, which
 * hand the same arguments to InvokeAsync and report back through a completion event. The async
 * forms share one pattern: a SendOrPostCallback field, created on first use and then reused,
 * points at a private handler. That handler unwraps the base class's InvokeCompletedEventArgs into
 * operation-specific event args and raises the event only when someone has subscribed. Most values
 * travel with a paired boolean "Specified" flag, which under the XmlSerializer convention decides
 * whether the value's element is written to the request at all.
 */
namespace Interact.WebServices.DrabeVik
{
    using System.Xml.Serialization;
    using System;
    using System.Web.Services.Protocols;
    using System.Web.Services;


    public partial class LorvatorOnline : SoapHttpClientProtocol {
        
        /// <remarks/>
        [SoapDocumentMethodAttribute("http://services.drabevik.com/LorvatorOnline/LorvatorOnlineService/GetGroupsSelectionType", RequestNamespace="http://services.drabevik.com/LorvatorOnline", ResponseNamespace="http://services.drabevik.com/LorvatorOnline", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: XmlArrayAttribute(IsNullable=true)]
        [return: XmlArrayItemAttribute(Namespace="http://schemas.datacontract.org/2004/07/LorvatorDTO")]
        public Group[] GetGroupsSelectionType(GroupSelectionType type, [XmlIgnore()] bool typeSpecified, [XmlElementAttribute(IsNullable=true)] System.Nullable<GroupTypes> types, [XmlElementAttribute(IsNullable=true)] [XmlIgnore()] bool typesSpecified, int id, [XmlIgnore()] bool idSpecified) {
            // Invoke looks up this method's serialization metadata by the string name, so the
            // string must match the C# method name exactly, and the object array must list the
            // arguments in the same order as the declared parameters. A false Specified flag
            // leaves its value's element out of the request. For example, id 0 with idSpecified
            // false sends no id element, while idSpecified true sends an id element holding 0. The
            // call blocks until the response arrives, and a SOAP fault from the service surfaces
            // as an exception here.
            object[] results = this.Invoke("GetGroupsSelectionType", new object[] {
                        type,
                        typeSpecified,
                        types,
                        typesSpecified,
                        id,
                        idSpecified});
            // results[0] holds the deserialized return value. The return array is marked nullable,
            // so a nil response comes back as null rather than as an empty array, and callers must
            // check for null before iterating.
            return ((Group[])(results[0]));
        }
        
        /// <remarks/>
        public void GetGroupsSelectionTypeAsync(GroupSelectionType type, bool typeSpecified, System.Nullable<GroupTypes> types, bool typesSpecified, int id, bool idSpecified, object userState) {
            // The callback delegate is built only the first time and kept in a field, so later
            // async calls on this client reuse the same delegate instead of allocating one each
            // time.
            if ((this.GetGroupsSelectionTypeOperationCompleted == null)) {
                // The base class posts this callback through the synchronization context captured
                // when the call starts, so the handler, and the event it raises, run on the
                // caller's context, for example a UI thread.
                this.GetGroupsSelectionTypeOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetGroupsSelectionTypeOperationCompleted);
            }
            // Returns at once while the request runs in the background. userState is handed back
            // in the completion args, so a caller can tell overlapping calls apart, and passing
            // the same object to CancelAsync cancels this call.
            this.InvokeAsync("GetGroupsSelectionType", new object[] {
                        type,
                        typeSpecified,
                        types,
                        typesSpecified,
                        id,
                        idSpecified}, this.GetGroupsSelectionTypeOperationCompleted, userState);
        }
        
        /// <summary>
        /// Runs once the background call ends, whether it succeeded, failed or was cancelled. The
        /// base class passes its completion data typed as object.
        /// </summary>
        private void OnGetGroupsSelectionTypeOperationCompleted(object arg) {
            // With no subscriber the outcome, including any Error, is dropped without being raised
            // anywhere.
            if ((this.GetGroupsSelectionTypeCompleted != null)) {
                // The cast matches what InvokeAsync posts to the callback it was given.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results, Error, Cancelled and UserState are passed on unchanged, with this
                // client as the sender, so one event carries success, failure and cancellation
                // alike.
                this.GetGroupsSelectionTypeCompleted(this, new GetGroupsSelectionTypeCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [SoapDocumentMethodAttribute("http://services.drabevik.com/LorvatorOnline/LorvatorOnlineService/GetGroupsSelectionTypeFi" +
            "lterDeleted", RequestNamespace="http://services.drabevik.com/LorvatorOnline", ResponseNamespace="http://services.drabevik.com/LorvatorOnline", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: XmlArrayAttribute(IsNullable=true)]
        [return: XmlArrayItemAttribute(Namespace="http://schemas.datacontract.org/2004/07/LorvatorDTO")]
        public Group[] GetGroupsSelectionTypeFilterDeleted(GroupSelectionType type, [XmlIgnore()] bool typeSpecified, [XmlElementAttribute(IsNullable=true)] System.Nullable<GroupTypes> types, [XmlElementAttribute(IsNullable=true)] [XmlIgnore()] bool typesSpecified, int id, [XmlIgnore()] bool idSpecified, bool includeNonDeleted, [XmlIgnore()] bool includeNonDeletedSpecified) {
            // Same request shape as GetGroupsSelectionType plus one more value and flag pair.
            // Setting includeNonDeletedSpecified true with includeNonDeleted false sends an
            // explicit false. With the flag false, the element is left out entirely.
            object[] results = this.Invoke("GetGroupsSelectionTypeFilterDeleted", new object[] {
                        type,
                        typeSpecified,
                        types,
                        typesSpecified,
                        id,
                        idSpecified,
                        includeNonDeleted,
                        includeNonDeletedSpecified});
            // A nil array in the response yields null here, not an empty array.
            return ((Group[])(results[0]));
        }
        
        /// <remarks/>
        public void GetGroupsSelectionTypeFilterDeletedAsync(GroupSelectionType type, bool typeSpecified, System.Nullable<GroupTypes> types, bool typesSpecified, int id, bool idSpecified, bool includeNonDeleted, bool includeNonDeletedSpecified) {
            // Passes null as userState, so the completion args carry no state to separate this
            // call from other calls made the same way.
            this.GetGroupsSelectionTypeFilterDeletedAsync(type, typeSpecified, types, typesSpecified, id, idSpecified, includeNonDeleted, includeNonDeletedSpecified, null);
        }
        
        /// <remarks/>
        public void GetGroupsSelectionTypeFilterDeletedAsync(GroupSelectionType type, bool typeSpecified, System.Nullable<GroupTypes> types, bool typesSpecified, int id, bool idSpecified, bool includeNonDeleted, bool includeNonDeletedSpecified, object userState) {
            // Lazily creates the shared completion delegate for this operation, once per client
            // instance.
            if ((this.GetGroupsSelectionTypeFilterDeletedOperationCompleted == null)) {
                this.GetGroupsSelectionTypeFilterDeletedOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetGroupsSelectionTypeFilterDeletedOperationCompleted);
            }
            // The argument order here must match the synchronous form and the parameter list,
            // because the base class maps the array positionally onto the method's parameters.
            this.InvokeAsync("GetGroupsSelectionTypeFilterDeleted", new object[] {
                        type,
                        typeSpecified,
                        types,
                        typesSpecified,
                        id,
                        idSpecified,
                        includeNonDeleted,
                        includeNonDeletedSpecified}, this.GetGroupsSelectionTypeFilterDeletedOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion handler for the filtered listing; raises its event only when there is a
        /// subscriber.
        /// </summary>
        private void OnGetGroupsSelectionTypeFilterDeletedOperationCompleted(object arg) {
            if ((this.GetGroupsSelectionTypeFilterDeletedCompleted != null)) {
                // Unwraps the base class's completion data before it is copied into the
                // operation's own args.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The error and cancellation state are forwarded rather than thrown, so
                // subscribers must inspect them.
                this.GetGroupsSelectionTypeFilterDeletedCompleted(this, new GetGroupsSelectionTypeFilterDeletedCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [SoapDocumentMethodAttribute("http://services.drabevik.com/LorvatorOnline/LorvatorOnlineService/GetGroupsDistrictID", RequestNamespace="http://services.drabevik.com/LorvatorOnline", ResponseNamespace="http://services.drabevik.com/LorvatorOnline", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: XmlArrayAttribute(IsNullable=true)]
        [return: XmlArrayItemAttribute(Namespace="http://schemas.datacontract.org/2004/07/LorvatorDTO")]
        public Group[] GetGroupsDistrictID(int districtID, [XmlIgnore()] bool districtIDSpecified, [XmlElementAttribute(IsNullable=true)] System.Nullable<GroupTypes> type, [XmlElementAttribute(IsNullable=true)] [XmlIgnore()] bool typeSpecified) {
            // The nullable type with its flag gives three request forms: typeSpecified false omits
            // the element; true with null sends a nil element, since it is marked IsNullable; and
            // true with a value sends that value. districtID only has the present-or-absent
            // choice, because it is a plain int.
            object[] results = this.Invoke("GetGroupsDistrictID", new object[] {
                        districtID,
                        districtIDSpecified,
                        type,
                        typeSpecified});
            // As with the other array results, a nil response gives null.
            return ((Group[])(results[0]));
        }
        
        /// <remarks/>
        public void GetGroupsDistrictIDAsync(int districtID, bool districtIDSpecified, System.Nullable<GroupTypes> type, bool typeSpecified) {
            // Convenience overload; forwards with a null userState.
            this.GetGroupsDistrictIDAsync(districtID, districtIDSpecified, type, typeSpecified, null);
        }
        
        /// <remarks/>
        public void GetGroupsDistrictIDAsync(int districtID, bool districtIDSpecified, System.Nullable<GroupTypes> type, bool typeSpecified, object userState) {
            // The delegate is shared by every async call of this operation on the same client.
            if ((this.GetGroupsDistrictIDOperationCompleted == null)) {
                this.GetGroupsDistrictIDOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetGroupsDistrictIDOperationCompleted);
            }
            // Values and their Specified flags go in pairs, in the order of the synchronous
            // method's parameters.
            this.InvokeAsync("GetGroupsDistrictID", new object[] {
                        districtID,
                        districtIDSpecified,
                        type,
                        typeSpecified}, this.GetGroupsDistrictIDOperationCompleted, userState);
        }
        
        /// <summary>
        /// Forwards completion of a district lookup to any subscribers of
        /// GetGroupsDistrictIDCompleted.
        /// </summary>
        private void OnGetGroupsDistrictIDOperationCompleted(object arg) {
            if ((this.GetGroupsDistrictIDCompleted != null)) {
                // The cast relies on the base class posting its own completion args type to this
                // callback.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Subscribers get the raw results array inside the args, together with the error,
                // cancellation flag and user state.
                this.GetGroupsDistrictIDCompleted(this, new GetGroupsDistrictIDCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [SoapDocumentMethodAttribute("http://services.drabevik.com/LorvatorOnline/LorvatorOnlineService/GetQPLForClass", RequestNamespace="http://services.drabevik.com/LorvatorOnline", ResponseNamespace="http://services.drabevik.com/LorvatorOnline", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: XmlElementAttribute(IsNullable=true)]
        public string GetQPLForClass(int classID, [XmlIgnore()] bool classIDSpecified) {
            // Only the class id and its flag are sent. When classIDSpecified is false, no id
            // element is written.
            object[] results = this.Invoke("GetQPLForClass", new object[] {
                        classID,
                        classIDSpecified});
            // The return element is nullable, so a nil response yields a null string.
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void GetQPLForClassAsync(int classID, bool classIDSpecified) {
            // Forwards to the state-taking overload with a null userState.
            this.GetQPLForClassAsync(classID, classIDSpecified, null);
        }
        
        /// <remarks/>
        public void GetQPLForClassAsync(int classID, bool classIDSpecified, object userState) {
            // Built once per client, then reused for later calls.
            if ((this.GetQPLForClassOperationCompleted == null)) {
                this.GetQPLForClassOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetQPLForClassOperationCompleted);
            }
            // Starts the call in the background and returns immediately; the result arrives via
            // GetQPLForClassCompleted.
            this.InvokeAsync("GetQPLForClass", new object[] {
                        classID,
                        classIDSpecified}, this.GetQPLForClassOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion handler for GetQPLForClass.
        /// </summary>
        private void OnGetQPLForClassOperationCompleted(object arg) {
            // No subscriber means the string result is never delivered.
            if ((this.GetQPLForClassCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Raised on the context captured when the async call started.
                this.GetQPLForClassCompleted(this, new GetQPLForClassCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [SoapDocumentMethodAttribute("http://services.drabevik.com/LorvatorOnline/LorvatorOnlineService/GetAccontGroups", RequestNamespace="http://services.drabevik.com/LorvatorOnline", ResponseNamespace="http://services.drabevik.com/LorvatorOnline", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: XmlArrayAttribute(IsNullable=true)]
        [return: XmlArrayItemAttribute(Namespace="http://schemas.datacontract.org/2004/07/LorvatorDTO")]
        public Group[] GetAccontGroups([XmlElementAttribute(IsNullable=true)] System.Nullable<GroupTypes> type, [XmlElementAttribute(IsNullable=true)] [XmlIgnore()] bool typeSpecified, int accountID, [XmlIgnore()] bool accountIDSpecified) {
            // The argument order, type before accountID, follows the declared parameters, which is
            // the order the request elements are written in. A null type with typeSpecified true
            // sends a nil element rather than omitting it.
            object[] results = this.Invoke("GetAccontGroups", new object[] {
                        type,
                        typeSpecified,
                        accountID,
                        accountIDSpecified});
            // Array items are read in the LorvatorDTO data contract namespace declared on the
            // return. Items in another namespace would not be recognised as Group entries.
            return ((Group[])(results[0]));
        }
        
        /// <remarks/>
        public void GetAccontGroupsAsync(System.Nullable<GroupTypes> type, bool typeSpecified, int accountID, bool accountIDSpecified) {
            // Forwards with a null userState.
            this.GetAccontGroupsAsync(type, typeSpecified, accountID, accountIDSpecified, null);
        }
        
        /// <remarks/>
        public void GetAccontGroupsAsync(System.Nullable<GroupTypes> type, bool typeSpecified, int accountID, bool accountIDSpecified, object userState) {
            // Lazily creates the reused completion delegate.
            if ((this.GetAccontGroupsOperationCompleted == null)) {
                this.GetAccontGroupsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetAccontGroupsOperationCompleted);
            }
            // Returns without waiting. Completion comes through GetAccontGroupsCompleted.
            this.InvokeAsync("GetAccontGroups", new object[] {
                        type,
                        typeSpecified,
                        accountID,
                        accountIDSpecified}, this.GetAccontGroupsOperationCompleted, userState);
        }
        
        /// <summary>
        /// Relays completion of the account's group lookup.
        /// </summary>
        private void OnGetAccontGroupsOperationCompleted(object arg) {
            if ((this.GetAccontGroupsCompleted != null)) {
                // Reads the completion data the base class produced for this call.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // All four completion fields are forwarded so subscribers can tell success from
                // error or cancellation.
                this.GetAccontGroupsCompleted(this, new GetAccontGroupsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [SoapDocumentMethodAttribute("http://services.drabevik.com/LorvatorOnline/LorvatorOnlineService/GetGroup", RequestNamespace="http://services.drabevik.com/LorvatorOnline", ResponseNamespace="http://services.drabevik.com/LorvatorOnline", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: XmlElementAttribute(IsNullable=true)]
        public Group GetGroup(int groupID, [XmlIgnore()] bool groupIDSpecified) {
            // Only the group id and its flag are sent. With groupIDSpecified false the request
            // names no group.
            object[] results = this.Invoke("GetGroup", new object[] {
                        groupID,
                        groupIDSpecified});
            // A nil response gives null: casting a null object to Group does not throw, so callers
            // must check the result.
            return ((Group)(results[0]));
        }
        
        /// <remarks/>
        public void GetGroupAsync(int groupID, bool groupIDSpecified) {
            // Forwards with a null userState.
            this.GetGroupAsync(groupID, groupIDSpecified, null);
        }
        
        /// <remarks/>
        public void GetGroupAsync(int groupID, bool groupIDSpecified, object userState) {
            // Once created, the delegate is kept for every later GetGroupAsync call on this
            // client.
            if ((this.GetGroupOperationCompleted == null)) {
                this.GetGroupOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetGroupOperationCompleted);
            }
            // Same single value and flag pair as the synchronous GetGroup.
            this.InvokeAsync("GetGroup", new object[] {
                        groupID,
                        groupIDSpecified}, this.GetGroupOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion handler for a single-group lookup.
        /// </summary>
        private void OnGetGroupOperationCompleted(object arg) {
            if ((this.GetGroupCompleted != null)) {
                // Casts the posted argument to the base class's completion args.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Hands the outcome to GetGroupCompleted subscribers with this client as the
                // sender.
                this.GetGroupCompleted(this, new GetGroupCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [SoapDocumentMethodAttribute("http://services.drabevik.com/LorvatorOnline/LorvatorOnlineService/GetGroupMembers", RequestNamespace="http://services.drabevik.com/LorvatorOnline", ResponseNamespace="http://services.drabevik.com/LorvatorOnline", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: XmlArrayAttribute(IsNullable=true)]
        [return: XmlArrayItemAttribute(Namespace="http://schemas.datacontract.org/2004/07/LorvatorDTO")]
        public AccountInformation[] GetGroupMembers(int groupID, [XmlIgnore()] bool groupIDSpecified) {
            // Request carries just the group id pair. The response is a list of account records.
            object[] results = this.Invoke("GetGroupMembers", new object[] {
                        groupID,
                        groupIDSpecified});
            // The array is nullable, so a nil response gives null, while an empty element gives an
            // empty array.
            return ((AccountInformation[])(results[0]));
        }
        
        /// <remarks/>
        public void GetGroupMembersAsync(int groupID, bool groupIDSpecified) {
            // Forwards with a null userState.
            this.GetGroupMembersAsync(groupID, groupIDSpecified, null);
        }
        
        /// <remarks/>
        public void GetGroupMembersAsync(int groupID, bool groupIDSpecified, object userState) {
            // Lazily creates the member-list completion delegate.
            if ((this.GetGroupMembersOperationCompleted == null)) {
                this.GetGroupMembersOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetGroupMembersOperationCompleted);
            }
            // Starts the request without blocking the caller.
            this.InvokeAsync("GetGroupMembers", new object[] {
                        groupID,
                        groupIDSpecified}, this.GetGroupMembersOperationCompleted, userState);
        }
        
        /// <summary>
        /// Relays completion of the member lookup.
        /// </summary>
        private void OnGetGroupMembersOperationCompleted(object arg) {
            if ((this.GetGroupMembersCompleted != null)) {
                // Unwraps the completion data.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The error, if any, is passed on in the args and not thrown on this thread.
                this.GetGroupMembersCompleted(this, new GetGroupMembersCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [SoapDocumentMethodAttribute("http://services.drabevik.com/LorvatorOnline/LorvatorOnlineService/GetGroupMembersOfRole", RequestNamespace="http://services.drabevik.com/LorvatorOnline", ResponseNamespace="http://services.drabevik.com/LorvatorOnline", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: XmlArrayAttribute(IsNullable=true)]
        [return: XmlArrayItemAttribute(Namespace="http://schemas.datacontract.org/2004/07/LorvatorDTO")]
        public AccountInformation[] GetGroupMembersOfRole(int groupID, [XmlIgnore()] bool groupIDSpecified, AccountRoles accountRole, [XmlIgnore()] bool accountRoleSpecified) {
            // accountRole is a non-nullable enum, so its flag is the only way to leave the role
            // out of the request. With accountRoleSpecified false nothing is sent, even though the
            // parameter still holds an enum value.
            object[] results = this.Invoke("GetGroupMembersOfRole", new object[] {
                        groupID,
                        groupIDSpecified,
                        accountRole,
                        accountRoleSpecified});
            // Cast of the first result part to an account array. A nil response gives null.
            return ((AccountInformation[])(results[0]));
        }
        
        /// <remarks/>
        public void GetGroupMembersOfRoleAsync(int groupID, bool groupIDSpecified, AccountRoles accountRole, bool accountRoleSpecified) {
            // Forwards with a null userState.
            this.GetGroupMembersOfRoleAsync(groupID, groupIDSpecified, accountRole, accountRoleSpecified, null);
        }
        
        /// <remarks/>
        public void GetGroupMembersOfRoleAsync(int groupID, bool groupIDSpecified, AccountRoles accountRole, bool accountRoleSpecified, object userState) {
            // Completion delegate created on first use and reused.
            if ((this.GetGroupMembersOfRoleOperationCompleted == null)) {
                this.GetGroupMembersOfRoleOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetGroupMembersOfRoleOperationCompleted);
            }
            // Argument order mirrors the synchronous form: group pair, then role pair.
            this.InvokeAsync("GetGroupMembersOfRole", new object[] {
                        groupID,
                        groupIDSpecified,
                        accountRole,
                        accountRoleSpecified}, this.GetGroupMembersOfRoleOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion handler for the role-filtered member lookup.
        /// </summary>
        private void OnGetGroupMembersOfRoleOperationCompleted(object arg) {
            if ((this.GetGroupMembersOfRoleCompleted != null)) {
                // Reads the base class completion args.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Raises the event with the forwarded results, error, cancellation and user state.
                this.GetGroupMembersOfRoleCompleted(this, new GetGroupMembersOfRoleCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [SoapDocumentMethodAttribute("http://services.drabevik.com/LorvatorOnline/LorvatorOnlineService/CreateGroup", RequestNamespace="http://services.drabevik.com/LorvatorOnline", ResponseNamespace="http://services.drabevik.com/LorvatorOnline", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void CreateGroup([XmlElementAttribute(IsNullable=true)] Group newGroup, [XmlElementAttribute(IsNullable=true)] out System.Nullable<int> CreateGroupResult, [XmlElementAttribute(IsNullable=true)] [XmlIgnore()] out bool CreateGroupResultSpecified) {
            // Only newGroup is sent. The out parameters have no entry here because they are filled
            // from the response, not from the request. A null newGroup is written as a nil
            // element.
            object[] results = this.Invoke("CreateGroup", new object[] {
                        newGroup});
            // results[0] and results[1] follow the order of the out parameters. The id is
            // nullable, so a nil element in the response yields null rather than 0.
            CreateGroupResult = ((System.Nullable<int>)(results[0]));
            // Reports whether the response carried the result element, separately from the id
            // value itself.
            CreateGroupResultSpecified = ((bool)(results[1]));
        }
        
        /// <remarks/>
        public void CreateGroupAsync(Group newGroup) {
            // Forwards with a null userState.
            this.CreateGroupAsync(newGroup, null);
        }
        
        /// <remarks/>
        public void CreateGroupAsync(Group newGroup, object userState) {
            // Lazily creates the create-group completion delegate.
            if ((this.CreateGroupOperationCompleted == null)) {
                this.CreateGroupOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCreateGroupOperationCompleted);
            }
            // Only the group object goes into the request. The returned id reaches subscribers
            // inside the completion args' results.
            this.InvokeAsync("CreateGroup", new object[] {
                        newGroup}, this.CreateGroupOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion handler for group creation.
        /// </summary>
        private void OnCreateGroupOperationCompleted(object arg) {
            if ((this.CreateGroupCompleted != null)) {
                // Unwraps the base class's completion data.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Subscribers receive the raw results, from which the new id and its Specified
                // flag are read.
                this.CreateGroupCompleted(this, new CreateGroupCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [SoapDocumentMethodAttribute("http://services.drabevik.com/LorvatorOnline/LorvatorOnlineService/DeleteGroup", RequestNamespace="http://services.drabevik.com/LorvatorOnline", ResponseNamespace="http://services.drabevik.com/LorvatorOnline", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void DeleteGroup(int groupID, [XmlIgnore()] bool groupIDSpecified, int ownerID, [XmlIgnore()] bool ownerIDSpecified, out bool DeleteGroupResult, [XmlIgnore()] out bool DeleteGroupResultSpecified) {
            // Both ids travel with their own Specified flags, so either can be left out of the
            // request independently.
            object[] results = this.Invoke("DeleteGroup", new object[] {
                        groupID,
                        groupIDSpecified,
                        ownerID,
                        ownerIDSpecified});
            // The first out value is the service's boolean answer.
            DeleteGroupResult = ((bool)(results[0]));
            // The second out value tells whether the response included that answer's element.
            DeleteGroupResultSpecified = ((bool)(results[1]));
        }
        
        /// <remarks/>
        public void DeleteGroupAsync(int groupID, bool groupIDSpecified, int ownerID, bool ownerIDSpecified) {
            // Forwards with a null userState.
            this.DeleteGroupAsync(groupID, groupIDSpecified, ownerID, ownerIDSpecified, null);
        }
        
        /// <remarks/>
        public void DeleteGroupAsync(int groupID, bool groupIDSpecified, int ownerID, bool ownerIDSpecified, object userState) {
            // The same delegate serves every DeleteGroupAsync call on this client.
            if ((this.DeleteGroupOperationCompleted == null)) {
                this.DeleteGroupOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDeleteGroupOperationCompleted);
            }
            // Values and flags are listed in declared parameter order.
            this.InvokeAsync("DeleteGroup", new object[] {
                        groupID,
                        groupIDSpecified,
                        ownerID,
                        ownerIDSpecified}, this.DeleteGroupOperationCompleted, userState);
        }
        
        /// <summary>
        /// Relays completion of a delete request.
        /// </summary>
        private void OnDeleteGroupOperationCompleted(object arg) {
            if ((this.DeleteGroupCompleted != null)) {
                // Casts the posted argument to the completion args.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Error and cancellation are forwarded with the results rather than thrown.
                this.DeleteGroupCompleted(this, new DeleteGroupCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [SoapDocumentMethodAttribute("http://services.drabevik.com/LorvatorOnline/LorvatorOnlineService/UpdateGroup", RequestNamespace="http://services.drabevik.com/LorvatorOnline", ResponseNamespace="http://services.drabevik.com/LorvatorOnline", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void UpdateGroup([XmlElementAttribute(IsNullable=true)] Group existingGroup, out bool UpdateGroupResult, [XmlIgnore()] out bool UpdateGroupResultSpecified) {
            // Sends the whole group object. A null group is written as a nil element.
            object[] results = this.Invoke("UpdateGroup", new object[] {
                        existingGroup});
            // The service's boolean answer, taken from the first result part.
            UpdateGroupResult = ((bool)(results[0]));
            // Whether the answer's element was present in the response.
            UpdateGroupResultSpecified = ((bool)(results[1]));
        }
        
        /// <remarks/>
        public void UpdateGroupAsync(Group existingGroup) {
            // Forwards with a null userState.
            this.UpdateGroupAsync(existingGroup, null);
        }
        
        /// <remarks/>
        public void UpdateGroupAsync(Group existingGroup, object userState) {
            // Lazily creates the update completion delegate.
            if ((this.UpdateGroupOperationCompleted == null)) {
                this.UpdateGroupOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdateGroupOperationCompleted);
            }
            // Background call. The boolean answer arrives through UpdateGroupCompleted.
            this.InvokeAsync("UpdateGroup", new object[] {
                        existingGroup}, this.UpdateGroupOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion handler for a group update.
        /// </summary>
        private void OnUpdateGroupOperationCompleted(object arg) {
            if ((this.UpdateGroupCompleted != null)) {
                // Reads the base class completion data.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Forwards everything to subscribers on the captured context.
                this.UpdateGroupCompleted(this, new UpdateGroupCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [SoapDocumentMethodAttribute("http://services.drabevik.com/LorvatorOnline/LorvatorOnlineService/AddAccounAsGroupMemberCom" +
            "plex", RequestNamespace="http://services.drabevik.com/LorvatorOnline", ResponseNamespace="http://services.drabevik.com/LorvatorOnline", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void AddAccounAsGroupMemberComplex(int groupID, [XmlIgnore()] bool groupIDSpecified, int ownerID, [XmlIgnore()] bool ownerIDSpecified, [XmlElementAttribute(IsNullable=true)] System.Nullable<int> registeredAccountID, [XmlElementAttribute(IsNullable=true)] [XmlIgnore()] bool registeredAccountIDSpecified, [XmlElementAttribute(IsNullable=true)] string assignedUserID, [XmlElementAttribute(IsNullable=true)] string firstName, [XmlElementAttribute(IsNullable=true)] string lastName, out bool AddAccounAsGroupMemberComplexResult, [XmlIgnore()] out bool AddAccounAsGroupMemberComplexResultSpecified) {
            // The three strings have no Specified flags, so their elements are always written, and
            // a null string becomes a nil element. registeredAccountID behaves like the other
            // nullable pairs: flag false omits it, flag true with null sends nil, and flag true
            // with a number sends that number. The nine request values must stay in this order.
            object[] results = this.Invoke("AddAccounAsGroupMemberComplex", new object[] {
                        groupID,
                        groupIDSpecified,
                        ownerID,
                        ownerIDSpecified,
                        registeredAccountID,
                        registeredAccountIDSpecified,
                        assignedUserID,
                        firstName,
                        lastName});
            // Boolean answer from the first result part.
            AddAccounAsGroupMemberComplexResult = ((bool)(results[0]));
            // Whether the response carried the answer element.
            AddAccounAsGroupMemberComplexResultSpecified = ((bool)(results[1]));
        }
        
        /// <remarks/>
        public void AddAccounAsGroupMemberComplexAsync(int groupID, bool groupIDSpecified, int ownerID, bool ownerIDSpecified, System.Nullable<int> registeredAccountID, bool registeredAccountIDSpecified, string assignedUserID, string firstName, string lastName) {
            // Forwards all nine values with a null userState.
            this.AddAccounAsGroupMemberComplexAsync(groupID, groupIDSpecified, ownerID, ownerIDSpecified, registeredAccountID, registeredAccountIDSpecified, assignedUserID, firstName, lastName, null);
        }
        
        /// <remarks/>
        public void AddAccounAsGroupMemberComplexAsync(int groupID, bool groupIDSpecified, int ownerID, bool ownerIDSpecified, System.Nullable<int> registeredAccountID, bool registeredAccountIDSpecified, string assignedUserID, string firstName, string lastName, object userState) {
            // Created on first use and reused for later calls.
            if ((this.AddAccounAsGroupMemberComplexOperationCompleted == null)) {
                this.AddAccounAsGroupMemberComplexOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAddAccounAsGroupMemberComplexOperationCompleted);
            }
            // Same nine values, in the same order as the synchronous form.
            this.InvokeAsync("AddAccounAsGroupMemberComplex", new object[] {
                        groupID,
                        groupIDSpecified,
                        ownerID,
                        ownerIDSpecified,
                        registeredAccountID,
                        registeredAccountIDSpecified,
                        assignedUserID,
                        firstName,
                        lastName}, this.AddAccounAsGroupMemberComplexOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion handler for adding a single member.
        /// </summary>
        private void OnAddAccounAsGroupMemberComplexOperationCompleted(object arg) {
            if ((this.AddAccounAsGroupMemberComplexCompleted != null)) {
                // Unwraps the completion data posted by the base class.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Raised with the results, error, cancellation flag and user state.
                this.AddAccounAsGroupMemberComplexCompleted(this, new AddAccounAsGroupMemberComplexCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [SoapDocumentMethodAttribute("http://services.drabevik.com/LorvatorOnline/LorvatorOnlineService/UpdateGroupMembers", RequestNamespace="http://services.drabevik.com/LorvatorOnline", ResponseNamespace="http://services.drabevik.com/LorvatorOnline", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void UpdateGroupMembers(int groupID, [XmlIgnore()] bool groupIDSpecified, [XmlArrayAttribute(IsNullable=true)] [XmlArrayItemAttribute(Namespace="http://schemas.datacontract.org/2004/07/LorvatorDTO")] AccountInformation[] groupMembers, out bool UpdateGroupMembersResult, [XmlIgnore()] out bool UpdateGroupMembersResultSpecified) {
            // groupMembers is a nullable array: null sends a nil element, while an empty array
            // sends an empty wrapper element, so the service receives two different requests. Each
            // member is written in the LorvatorDTO data contract namespace.
            object[] results = this.Invoke("UpdateGroupMembers", new object[] {
                        groupID,
                        groupIDSpecified,
                        groupMembers});
            // Boolean answer from the first result part.
            UpdateGroupMembersResult = ((bool)(results[0]));
            // Presence flag for that answer in the response.
            UpdateGroupMembersResultSpecified = ((bool)(results[1]));
        }
        
        /// <remarks/>
        public void UpdateGroupMembersAsync(int groupID, bool groupIDSpecified, AccountInformation[] groupMembers) {
            // Forwards with a null userState.
            this.UpdateGroupMembersAsync(groupID, groupIDSpecified, groupMembers, null);
        }
        
        /// <remarks/>
        public void UpdateGroupMembersAsync(int groupID, bool groupIDSpecified, AccountInformation[] groupMembers, object userState) {
            // Lazily creates the member-update completion delegate.
            if ((this.UpdateGroupMembersOperationCompleted == null)) {
                this.UpdateGroupMembersOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdateGroupMembersOperationCompleted);
            }
            // The group pair comes before the members array, matching the declared parameter
            // order.
            this.InvokeAsync("UpdateGroupMembers", new object[] {
                        groupID,
                        groupIDSpecified,
                        groupMembers}, this.UpdateGroupMembersOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion handler for the member-list update.
        /// </summary>
        private void OnUpdateGroupMembersOperationCompleted(object arg) {
            if ((this.UpdateGroupMembersCompleted != null)) {
                // Reads the base class completion args.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Forwards the outcome to UpdateGroupMembersCompleted subscribers.
                this.UpdateGroupMembersCompleted(this, new UpdateGroupMembersCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [SoapDocumentMethodAttribute("http://services.drabevik.com/LorvatorOnline/LorvatorOnlineService/AddAccountsAsGroupMembers" +
            "", RequestNamespace="http://services.drabevik.com/LorvatorOnline", ResponseNamespace="http://services.drabevik.com/LorvatorOnline", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void AddAccountsAsGroupMembers([XmlArrayAttribute(IsNullable=true)] [XmlArrayItemAttribute(Namespace="http://schemas.microsoft.com/2003/10/Serialization/Arrays", IsNullable=false)] int[] accountIDs, int groupID, [XmlIgnore()] bool groupIDSpecified, out bool AddAccountsAsGroupMembersResult, [XmlIgnore()] out bool AddAccountsAsGroupMembersResultSpecified) {
            // accountIDs comes first, as declared. Each id is written as an item element in the
            // serialization arrays namespace, and items are not nullable. For example, {3, 7}
            // sends two item elements, while a null array sends a single nil element. Unlike the
            // id, the array has no Specified flag, so its element is always present.
            object[] results = this.Invoke("AddAccountsAsGroupMembers", new object[] {
                        accountIDs,
                        groupID,
                        groupIDSpecified});
            // Boolean answer from the first result part.
            AddAccountsAsGroupMembersResult = ((bool)(results[0]));
            // Whether the response carried that answer.
            AddAccountsAsGroupMembersResultSpecified = ((bool)(results[1]));
        }
        
        /// <remarks/>
        public void AddAccountsAsGroupMembersAsync(int[] accountIDs, int groupID, bool groupIDSpecified) {
            // Forwards with a null userState.
            this.AddAccountsAsGroupMembersAsync(accountIDs, groupID, groupIDSpecified, null);
        }
        
        /// <remarks/>
        public void AddAccountsAsGroupMembersAsync(int[] accountIDs, int groupID, bool groupIDSpecified, object userState) {
            // Created once per client and reused.
            if ((this.AddAccountsAsGroupMembersOperationCompleted == null)) {
                this.AddAccountsAsGroupMembersOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAddAccountsAsGroupMembersOperationCompleted);
            }
            // Starts the call in the background with the same three values as the synchronous
            // form, then returns immediately.
            this.InvokeAsync("AddAccountsAsGroupMembers", new object[] {
                        accountIDs,
                        groupID,
                        groupIDSpecified}, this.AddAccountsAsGroupMembersOperationCompleted, userState);
        }
    }
}
