/*
 * Wraps SOAP operations of a remote service that work on states, districts, group members and
 * group subjects, as more members of the LorvatorOnline proxy class. Each blocking method packs
 * its input arguments into an object array in signature order and passes them to
 * SoapHttpClientProtocol.Invoke, then unpacks the returned array into a return value or out
 * parameters. Most operations also have an Async pair that creates a SendOrPostCallback on first
 * use, keeps it in a per-operation field and hands it to InvokeAsync with a caller token. When the
 * reply or failure is known, the matching private completion handler wraps the library's
 * InvokeCompletedEventArgs in an operation-specific argument object and raises that operation's
 * Completed event. Boolean ...Specified arguments sit beside optional values and, by the
 * XmlSerializer Specified convention, decide whether the paired element is written to or was read
 * from the message.
 */
namespace Interact.WebServices.DrabeVik {
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System;
    using System.Xml.Serialization;
    
    
    public partial class LorvatorOnline : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <summary>
        /// Completion handler for the AddAccountsAsGroupMembers call. InvokeAsync posts it through
        /// the synchronization context captured when the call was started, so a caller on a UI
        /// thread gets the event back on that same thread.
        /// </summary>
        private void OnAddAccountsAsGroupMembersOperationCompleted(object arg) {
            // With no subscribers the outcome is dropped, errors included. The check also keeps a
            // null delegate from being invoked.
            if ((this.AddAccountsAsGroupMembersCompleted != null)) {
                // The cast holds because InvokeAsync hands this callback an
                // InvokeCompletedEventArgs built from the reply, the error or the cancellation.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Error, Cancelled and UserState pass through unchanged. A caller that started
                // several calls can match each completion by the userState it supplied, and should
                // look at Error before trusting anything taken from Results.
                this.AddAccountsAsGroupMembersCompleted(this, new AddAccountsAsGroupMembersCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Document/literal in the wrapped style: the request body is one element named after the
        /// operation, with one child per serialized parameter in declaration order, all in the
        /// given request namespace.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.example/LorvatorOnline/LorvatorOnlineService/RemoveAccounFromGroupMem" +
            "bersComplex", RequestNamespace="http://services.example/LorvatorOnline", ResponseNamespace="http://services.example/LorvatorOnline", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void RemoveAccounFromGroupMembersComplex(int groupID, [System.Xml.Serialization.XmlIgnoreAttribute()] bool groupIDSpecified, int ownerID, [System.Xml.Serialization.XmlIgnoreAttribute()] bool ownerIDSpecified, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<int> registeredUserID, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] [System.Xml.Serialization.XmlIgnoreAttribute()] bool registeredUserIDSpecified, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string assignedUserID, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string firstName, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string lastName, out bool RemoveAccounFromGroupMembersComplexResult, [System.Xml.Serialization.XmlIgnoreAttribute()] out bool RemoveAccounFromGroupMembersComplexResultSpecified) {
            // Invoke finds this method's SOAP metadata by the name string, so the string must
            // match the C# method name exactly, spelling included. Every input parameter,
            // Specified flags too, goes into the array in signature order, and out parameters are
            // left out. A server fault surfaces as a SoapException thrown from here. As an
            // example, registeredUserID null with registeredUserIDSpecified true writes a nil
            // element, while false leaves the element out.
            object[] results = this.Invoke("RemoveAccounFromGroupMembersComplex", new object[] {
                        groupID,
                        groupIDSpecified,
                        ownerID,
                        ownerIDSpecified,
                        registeredUserID,
                        registeredUserIDSpecified,
                        assignedUserID,
                        firstName,
                        lastName});
            // The reply array follows the order of the out parameters: index 0 is the result and
            // index 1 is its Specified flag.
            RemoveAccounFromGroupMembersComplexResult = ((bool)(results[0]));
            // If the reply omits the result element, this flag is false and the result keeps its
            // default of false. A false result alone therefore does not tell a refusal apart from
            // a missing answer.
            RemoveAccounFromGroupMembersComplexResultSpecified = ((bool)(results[1]));
        }
        
        /// <summary>
        /// Shorthand that passes a null userState, so its completion carries null in UserState and
        /// cannot be told apart from other calls made the same way.
        /// </summary>
        public void RemoveAccounFromGroupMembersComplexAsync(int groupID, bool groupIDSpecified, int ownerID, bool ownerIDSpecified, System.Nullable<int> registeredUserID, bool registeredUserIDSpecified, string assignedUserID, string firstName, string lastName) {
            this.RemoveAccounFromGroupMembersComplexAsync(groupID, groupIDSpecified, ownerID, ownerIDSpecified, registeredUserID, registeredUserIDSpecified, assignedUserID, firstName, lastName, null);
        }
        
        /// <summary>
        /// Starts the same request as the blocking method without waiting. The outcome arrives only
        /// through the RemoveAccounFromGroupMembersComplexCompleted event, never through a return
        /// value.
        /// </summary>
        public void RemoveAccounFromGroupMembersComplexAsync(int groupID, bool groupIDSpecified, int ownerID, bool ownerIDSpecified, System.Nullable<int> registeredUserID, bool registeredUserIDSpecified, string assignedUserID, string firstName, string lastName, object userState) {
            // The callback delegate is made once and reused for every later call of this
            // operation, so all pending calls share one handler and differ only by userState.
            if ((this.RemoveAccounFromGroupMembersComplexOperationCompleted == null)) {
                this.RemoveAccounFromGroupMembersComplexOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRemoveAccounFromGroupMembersComplexOperationCompleted);
            }
            // The operation name and argument order must stay in step with the blocking method,
            // because InvokeAsync resolves the same metadata by this name. InvokeAsync returns at
            // once.
            this.InvokeAsync("RemoveAccounFromGroupMembersComplex", new object[] {
                        groupID,
                        groupIDSpecified,
                        ownerID,
                        ownerIDSpecified,
                        registeredUserID,
                        registeredUserIDSpecified,
                        assignedUserID,
                        firstName,
                        lastName}, this.RemoveAccounFromGroupMembersComplexOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises RemoveAccounFromGroupMembersComplexCompleted once the asynchronous reply, fault
        /// or cancellation is known.
        /// </summary>
        private void OnRemoveAccounFromGroupMembersComplexOperationCompleted(object arg) {
            // If nobody is listening, the reply, including any fault, is discarded.
            if ((this.RemoveAccounFromGroupMembersComplexCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The event argument receives the raw Results array, so reading the result depends
                // on the same index order the blocking method uses: value first, then its
                // Specified flag.
                this.RemoveAccounFromGroupMembersComplexCompleted(this, new RemoveAccounFromGroupMembersComplexCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Same binding as the other operations. Only the action URI and element name differ, and
        /// both must match what the service publishes.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.example/LorvatorOnline/LorvatorOnlineService/RemoveAccountFromGr" +
            "oupMembers", RequestNamespace="http://services.example/LorvatorOnline", ResponseNamespace="http://services.example/LorvatorOnline", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void RemoveAccountFromGroupMembers(int accountID, [System.Xml.Serialization.XmlIgnoreAttribute()] bool accountIDSpecified, int groupID, [System.Xml.Serialization.XmlIgnoreAttribute()] bool groupIDSpecified, out bool RemoveAccountFromGroupMembersResult, [System.Xml.Serialization.XmlIgnoreAttribute()] out bool RemoveAccountFromGroupMembersResultSpecified) {
            // Sends accountID and groupID, each with its Specified flag. With accountID 12 and
            // accountIDSpecified false, no accountID element is written at all, whatever the
            // value.
            object[] results = this.Invoke("RemoveAccountFromGroupMembers", new object[] {
                        accountID,
                        accountIDSpecified,
                        groupID,
                        groupIDSpecified});
            // Index 0 is the result value, read as bool.
            RemoveAccountFromGroupMembersResult = ((bool)(results[0]));
            // False here means the reply carried no result element, in which case the value above
            // is just the default false.
            RemoveAccountFromGroupMembersResultSpecified = ((bool)(results[1]));
        }
        
        /// <summary>
        /// Passes a null userState through to the full overload.
        /// </summary>
        public void RemoveAccountFromGroupMembersAsync(int accountID, bool accountIDSpecified, int groupID, bool groupIDSpecified) {
            this.RemoveAccountFromGroupMembersAsync(accountID, accountIDSpecified, groupID, groupIDSpecified, null);
        }
        
        /// <summary>
        /// Nonblocking form of RemoveAccountFromGroupMembers. Its result reaches subscribers of
        /// RemoveAccountFromGroupMembersCompleted.
        /// </summary>
        public void RemoveAccountFromGroupMembersAsync(int accountID, bool accountIDSpecified, int groupID, bool groupIDSpecified, object userState) {
            // Created on first use so that the delegate is allocated once per proxy instance for
            // this operation.
            if ((this.RemoveAccountFromGroupMembersOperationCompleted == null)) {
                this.RemoveAccountFromGroupMembersOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRemoveAccountFromGroupMembersOperationCompleted);
            }
            // The argument list mirrors the blocking call exactly. A different order would put
            // values into the wrong elements.
            this.InvokeAsync("RemoveAccountFromGroupMembers", new object[] {
                        accountID,
                        accountIDSpecified,
                        groupID,
                        groupIDSpecified}, this.RemoveAccountFromGroupMembersOperationCompleted, userState);
        }
        
        /// <summary>
        /// Turns the library's completion data into RemoveAccountFromGroupMembersCompletedEventArgs
        /// for subscribers.
        /// </summary>
        private void OnRemoveAccountFromGroupMembersOperationCompleted(object arg) {
            if ((this.RemoveAccountFromGroupMembersCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.RemoveAccountFromGroupMembersCompleted(this, new RemoveAccountFromGroupMembersCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Takes no parameters, so the request body is just the empty wrapper element.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.example/LorvatorOnline/LorvatorOnlineService/GetStates", RequestNamespace="http://services.example/LorvatorOnline", ResponseNamespace="http://services.example/LorvatorOnline", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        [return: System.Xml.Serialization.XmlArrayItemAttribute(Namespace="http://schemas.datacontract.org/2004/07/LorvatorDTO")]
        public Group[] GetStates() {
            // The empty array matches the empty parameter list. Passing any values would not fit
            // the method's metadata.
            object[] results = this.Invoke("GetStates", new object[0]);
            // Because the return is marked as a nullable XML array, a nil reply yields null rather
            // than an empty array, so callers must handle both. Array items are read in the
            // data-contract namespace named in XmlArrayItem, not the request namespace.
            return ((Group[])(results[0]));
        }
        
        /// <summary>
        /// Passes a null userState.
        /// </summary>
        public void GetStatesAsync() {
            this.GetStatesAsync(null);
        }
        
        /// <summary>
        /// Asynchronous GetStates; the array arrives through GetStatesCompleted.
        /// </summary>
        public void GetStatesAsync(object userState) {
            if ((this.GetStatesOperationCompleted == null)) {
                this.GetStatesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetStatesOperationCompleted);
            }
            // new object[0] again stands for "no parameters", the same as in the blocking call.
            this.InvokeAsync("GetStates", new object[0], this.GetStatesOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises GetStatesCompleted with the reply array, error and cancel state.
        /// </summary>
        private void OnGetStatesOperationCompleted(object arg) {
            if ((this.GetStatesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetStatesCompleted(this, new GetStatesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// The action is split over two string pieces with an empty tail; joined, it is the plain
        /// action URI for GetDistrictsForState.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.example/LorvatorOnline/LorvatorOnlineService/GetDistrictsForState" +
            "", RequestNamespace="http://services.example/LorvatorOnline", ResponseNamespace="http://services.example/LorvatorOnline", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        [return: System.Xml.Serialization.XmlArrayItemAttribute(Namespace="http://schemas.datacontract.org/2004/07/LorvatorDTO")]
        public Group[] GetDistrictsForState([System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<int> stateID, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] [System.Xml.Serialization.XmlIgnoreAttribute()] bool stateIDSpecified) {
            // stateID is nullable and carries its own flag, so three request shapes are possible.
            // (5, true) writes a stateID of 5, (null, true) writes a nil stateID element, and any
            // value with false writes no stateID element.
            object[] results = this.Invoke("GetDistrictsForState", new object[] {
                        stateID,
                        stateIDSpecified});
            // A nil reply gives a null array, the same as in GetStates.
            return ((Group[])(results[0]));
        }

        /// <summary>
        /// Passes a null userState.
        /// </summary>
        public void GetDistrictsForStateAsync(System.Nullable<int> stateID, bool stateIDSpecified) {
            this.GetDistrictsForStateAsync(stateID, stateIDSpecified, null);
        }
        
        /// <summary>
        /// Nonblocking GetDistrictsForState; the districts arrive through
        /// GetDistrictsForStateCompleted.
        /// </summary>
        public void GetDistrictsForStateAsync(System.Nullable<int> stateID, bool stateIDSpecified, object userState) {
            if ((this.GetDistrictsForStateOperationCompleted == null)) {
                this.GetDistrictsForStateOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetDistrictsForStateOperationCompleted);
            }
            // Same two arguments in the same order as the blocking call.
            this.InvokeAsync("GetDistrictsForState", new object[] {
                        stateID,
                        stateIDSpecified}, this.GetDistrictsForStateOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises GetDistrictsForStateCompleted when the reply or fault is in.
        /// </summary>
        private void OnGetDistrictsForStateOperationCompleted(object arg) {
            if ((this.GetDistrictsForStateCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetDistrictsForStateCompleted(this, new GetDistrictsForStateCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// The result out parameter is nullable, unlike the bool results of the other operations,
        /// so the reply can carry a nil value as well as no value.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.example/LorvatorOnline/LorvatorOnlineService/CreateNewDistrict", RequestNamespace="http://services.example/LorvatorOnline", ResponseNamespace="http://services.example/LorvatorOnline", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void CreateNewDistrict(int stateID, [System.Xml.Serialization.XmlIgnoreAttribute()] bool stateIDSpecified, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string districtName, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string description, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] out System.Nullable<int> CreateNewDistrictResult, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] [System.Xml.Serialization.XmlIgnoreAttribute()] out bool CreateNewDistrictResultSpecified) {
            // stateID is a plain int with a flag, while districtName and description are strings
            // that are written as nil elements when null.
            object[] results = this.Invoke("CreateNewDistrict", new object[] {
                        stateID,
                        stateIDSpecified,
                        districtName,
                        description});
            // Cast to nullable int. A reply element of 42 gives 42, and a nil element gives null
            // with the flag true.
            CreateNewDistrictResult = ((System.Nullable<int>)(results[0]));
            // An absent result element leaves the flag false, and the value above is then null.
            CreateNewDistrictResultSpecified = ((bool)(results[1]));
        }
        
        /// <summary>
        /// Passes a null userState.
        /// </summary>
        public void CreateNewDistrictAsync(int stateID, bool stateIDSpecified, string districtName, string description) {
            this.CreateNewDistrictAsync(stateID, stateIDSpecified, districtName, description, null);
        }
        
        /// <summary>
        /// Nonblocking CreateNewDistrict; the new value arrives through CreateNewDistrictCompleted.
        /// </summary>
        public void CreateNewDistrictAsync(int stateID, bool stateIDSpecified, string districtName, string description, object userState) {
            if ((this.CreateNewDistrictOperationCompleted == null)) {
                this.CreateNewDistrictOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCreateNewDistrictOperationCompleted);
            }
            // The four inputs go in signature order, the same as in the blocking call.
            this.InvokeAsync("CreateNewDistrict", new object[] {
                        stateID,
                        stateIDSpecified,
                        districtName,
                        description}, this.CreateNewDistrictOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises CreateNewDistrictCompleted with the raw results.
        /// </summary>
        private void OnCreateNewDistrictOperationCompleted(object arg) {
            if ((this.CreateNewDistrictCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CreateNewDistrictCompleted(this, new CreateNewDistrictCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// The single Group return is marked nullable, so a nil reply element is allowed.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.example/LorvatorOnline/LorvatorOnlineService/GetDistrictInformation", RequestNamespace="http://services.example/LorvatorOnline", ResponseNamespace="http://services.example/LorvatorOnline", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public Group GetDistrictInformation(int districtID, [System.Xml.Serialization.XmlIgnoreAttribute()] bool districtIDSpecified) {
            // districtID is sent only when districtIDSpecified is true. Otherwise the element is
            // omitted, even for a value such as 0.
            object[] results = this.Invoke("GetDistrictInformation", new object[] {
                        districtID,
                        districtIDSpecified});
            // Returns null when the reply carries a nil or no result element.
            return ((Group)(results[0]));
        }
        
        /// <summary>
        /// Passes a null userState.
        /// </summary>
        public void GetDistrictInformationAsync(int districtID, bool districtIDSpecified) {
            this.GetDistrictInformationAsync(districtID, districtIDSpecified, null);
        }
        
        /// <summary>
        /// Nonblocking GetDistrictInformation; the Group arrives through
        /// GetDistrictInformationCompleted.
        /// </summary>
        public void GetDistrictInformationAsync(int districtID, bool districtIDSpecified, object userState) {
            if ((this.GetDistrictInformationOperationCompleted == null)) {
                this.GetDistrictInformationOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetDistrictInformationOperationCompleted);
            }
            // Same argument order as the blocking call.
            this.InvokeAsync("GetDistrictInformation", new object[] {
                        districtID,
                        districtIDSpecified}, this.GetDistrictInformationOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises GetDistrictInformationCompleted.
        /// </summary>
        private void OnGetDistrictInformationOperationCompleted(object arg) {
            if ((this.GetDistrictInformationCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetDistrictInformationCompleted(this, new GetDistrictInformationCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// The action is split across two string pieces; the joined text is the full
        /// UpdateDistrictInformation action URI.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.example/LorvatorOnline/LorvatorOnlineService/UpdateDistrictInformat" +
            "ion", RequestNamespace="http://services.example/LorvatorOnline", ResponseNamespace="http://services.example/LorvatorOnline", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void UpdateDistrictInformation(int districtID, [System.Xml.Serialization.XmlIgnoreAttribute()] bool districtIDSpecified, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string name, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string description, int stateID, [System.Xml.Serialization.XmlIgnoreAttribute()] bool stateIDSpecified, out bool UpdateDistrictInformationResult, [System.Xml.Serialization.XmlIgnoreAttribute()] out bool UpdateDistrictInformationResultSpecified) {
            // Two of the six inputs are flags. With stateID 3 and stateIDSpecified false, the
            // request carries districtID, name and description but no stateID. Null name or
            // description is written as a nil element.
            object[] results = this.Invoke("UpdateDistrictInformation", new object[] {
                        districtID,
                        districtIDSpecified,
                        name,
                        description,
                        stateID,
                        stateIDSpecified});
            // Index 0 holds the result value.
            UpdateDistrictInformationResult = ((bool)(results[0]));
            // False here means the result element was absent, not that the update failed.
            UpdateDistrictInformationResultSpecified = ((bool)(results[1]));
        }
        
        /// <summary>
        /// Passes a null userState.
        /// </summary>
        public void UpdateDistrictInformationAsync(int districtID, bool districtIDSpecified, string name, string description, int stateID, bool stateIDSpecified) {
            this.UpdateDistrictInformationAsync(districtID, districtIDSpecified, name, description, stateID, stateIDSpecified, null);
        }
        
        /// <summary>
        /// Nonblocking UpdateDistrictInformation; the outcome arrives through
        /// UpdateDistrictInformationCompleted.
        /// </summary>
        public void UpdateDistrictInformationAsync(int districtID, bool districtIDSpecified, string name, string description, int stateID, bool stateIDSpecified, object userState) {
            if ((this.UpdateDistrictInformationOperationCompleted == null)) {
                this.UpdateDistrictInformationOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdateDistrictInformationOperationCompleted);
            }
            // The order must match the blocking method, including both flags after their values.
            this.InvokeAsync("UpdateDistrictInformation", new object[] {
                        districtID,
                        districtIDSpecified,
                        name,
                        description,
                        stateID,
                        stateIDSpecified}, this.UpdateDistrictInformationOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises UpdateDistrictInformationCompleted.
        /// </summary>
        private void OnUpdateDistrictInformationOperationCompleted(object arg) {
            if ((this.UpdateDistrictInformationCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.UpdateDistrictInformationCompleted(this, new UpdateDistrictInformationCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.example/LorvatorOnline/LorvatorOnlineService/DeleteDistrict", RequestNamespace="http://services.example/LorvatorOnline", ResponseNamespace="http://services.example/LorvatorOnline", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void DeleteDistrict(int districtID, [System.Xml.Serialization.XmlIgnoreAttribute()] bool districtIDSpecified, out bool DeleteDistrictResult, [System.Xml.Serialization.XmlIgnoreAttribute()] out bool DeleteDistrictResultSpecified) {
            // Sends districtID together with its flag. Dropping the flag to false sends a request
            // with no district element.
            object[] results = this.Invoke("DeleteDistrict", new object[] {
                        districtID,
                        districtIDSpecified});
            // The bool result sits at index 0.
            DeleteDistrictResult = ((bool)(results[0]));
            // Its Specified flag sits at index 1.
            DeleteDistrictResultSpecified = ((bool)(results[1]));
        }
        
        /// <summary>
        /// Passes a null userState.
        /// </summary>
        public void DeleteDistrictAsync(int districtID, bool districtIDSpecified) {
            this.DeleteDistrictAsync(districtID, districtIDSpecified, null);
        }
        
        /// <summary>
        /// Nonblocking DeleteDistrict; the outcome arrives through DeleteDistrictCompleted.
        /// </summary>
        public void DeleteDistrictAsync(int districtID, bool districtIDSpecified, object userState) {
            if ((this.DeleteDistrictOperationCompleted == null)) {
                this.DeleteDistrictOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDeleteDistrictOperationCompleted);
            }
            // Same argument order as the blocking call.
            this.InvokeAsync("DeleteDistrict", new object[] {
                        districtID,
                        districtIDSpecified}, this.DeleteDistrictOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises DeleteDistrictCompleted.
        /// </summary>
        private void OnDeleteDistrictOperationCompleted(object arg) {
            if ((this.DeleteDistrictCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.DeleteDistrictCompleted(this, new DeleteDistrictCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Three inputs, each an int or bool paired with a Specified flag. None of them is
        /// nullable.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.example/LorvatorOnline/LorvatorOnlineService/MergeGroups", RequestNamespace="http://services.example/LorvatorOnline", ResponseNamespace="http://services.example/LorvatorOnline", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void MergeGroups(int sourceDistrictID, [System.Xml.Serialization.XmlIgnoreAttribute()] bool sourceDistrictIDSpecified, int destinationDistrictID, [System.Xml.Serialization.XmlIgnoreAttribute()] bool destinationDistrictIDSpecified, bool deleteSourceGroup, [System.Xml.Serialization.XmlIgnoreAttribute()] bool deleteSourceGroupSpecified, out bool MergeGroupsResult, [System.Xml.Serialization.XmlIgnoreAttribute()] out bool MergeGroupsResultSpecified) {
            // Each value is written only when its flag is true. With deleteSourceGroup true but
            // deleteSourceGroupSpecified false, the element is omitted, so the service sees no
            // value for it at all.
            object[] results = this.Invoke("MergeGroups", new object[] {
                        sourceDistrictID,
                        sourceDistrictIDSpecified,
                        destinationDistrictID,
                        destinationDistrictIDSpecified,
                        deleteSourceGroup,
                        deleteSourceGroupSpecified});
            // The merge result is at index 0.
            MergeGroupsResult = ((bool)(results[0]));
            // The flag at index 1 tells whether that result was present.
            MergeGroupsResultSpecified = ((bool)(results[1]));
        }
        
        /// <summary>
        /// Passes a null userState.
        /// </summary>
        public void MergeGroupsAsync(int sourceDistrictID, bool sourceDistrictIDSpecified, int destinationDistrictID, bool destinationDistrictIDSpecified, bool deleteSourceGroup, bool deleteSourceGroupSpecified) {
            this.MergeGroupsAsync(sourceDistrictID, sourceDistrictIDSpecified, destinationDistrictID, destinationDistrictIDSpecified, deleteSourceGroup, deleteSourceGroupSpecified, null);
        }
        
        /// <summary>
        /// Nonblocking MergeGroups; the outcome arrives through MergeGroupsCompleted.
        /// </summary>
        public void MergeGroupsAsync(int sourceDistrictID, bool sourceDistrictIDSpecified, int destinationDistrictID, bool destinationDistrictIDSpecified, bool deleteSourceGroup, bool deleteSourceGroupSpecified, object userState) {
            if ((this.MergeGroupsOperationCompleted == null)) {
                this.MergeGroupsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnMergeGroupsOperationCompleted);
            }
            // The six arguments go in the same paired order as the blocking call.
            this.InvokeAsync("MergeGroups", new object[] {
                        sourceDistrictID,
                        sourceDistrictIDSpecified,
                        destinationDistrictID,
                        destinationDistrictIDSpecified,
                        deleteSourceGroup,
                        deleteSourceGroupSpecified}, this.MergeGroupsOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises MergeGroupsCompleted.
        /// </summary>
        private void OnMergeGroupsOperationCompleted(object arg) {
            if ((this.MergeGroupsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.MergeGroupsCompleted(this, new MergeGroupsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Takes a whole GroupSubject object, serialized as one nillable element.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.example/LorvatorOnline/LorvatorOnlineService/CreateGroupSubject", RequestNamespace="http://services.example/LorvatorOnline", ResponseNamespace="http://services.example/LorvatorOnline", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void CreateGroupSubject([System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] GroupSubject subject, out bool CreateGroupSubjectResult, [System.Xml.Serialization.XmlIgnoreAttribute()] out bool CreateGroupSubjectResultSpecified) {
            // A null subject is written as a nil element rather than left out, because the
            // parameter is marked IsNullable.
            object[] results = this.Invoke("CreateGroupSubject", new object[] {
                        subject});
            // Bool result at index 0.
            CreateGroupSubjectResult = ((bool)(results[0]));
            // Its Specified flag at index 1.
            CreateGroupSubjectResultSpecified = ((bool)(results[1]));
        }
        
        /// <summary>
        /// Passes a null userState.
        /// </summary>
        public void CreateGroupSubjectAsync(GroupSubject subject) {
            this.CreateGroupSubjectAsync(subject, null);
        }
        
        /// <summary>
        /// Nonblocking CreateGroupSubject; the outcome arrives through CreateGroupSubjectCompleted.
        /// </summary>
        public void CreateGroupSubjectAsync(GroupSubject subject, object userState) {
            if ((this.CreateGroupSubjectOperationCompleted == null)) {
                this.CreateGroupSubjectOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCreateGroupSubjectOperationCompleted);
            }
            // The single subject argument, as in the blocking call.
            this.InvokeAsync("CreateGroupSubject", new object[] {
                        subject}, this.CreateGroupSubjectOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises CreateGroupSubjectCompleted.
        /// </summary>
        private void OnCreateGroupSubjectOperationCompleted(object arg) {
            if ((this.CreateGroupSubjectCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CreateGroupSubjectCompleted(this, new CreateGroupSubjectCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Returns a nullable array of GroupSubject, with items in the data-contract namespace.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.example/LorvatorOnline/LorvatorOnlineService/GetGroupSubjects", RequestNamespace="http://services.example/LorvatorOnline", ResponseNamespace="http://services.example/LorvatorOnline", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        [return: System.Xml.Serialization.XmlArrayItemAttribute(Namespace="http://schemas.datacontract.org/2004/07/LorvatorDTO")]
        public GroupSubject[] GetGroupSubjects(int groupID, [System.Xml.Serialization.XmlIgnoreAttribute()] bool groupIDSpecified) {
            // groupID is sent only when groupIDSpecified is true.
            object[] results = this.Invoke("GetGroupSubjects", new object[] {
                        groupID,
                        groupIDSpecified});
            // A nil reply gives null, so an empty list and a missing list can look different to
            // callers.
            return ((GroupSubject[])(results[0]));
        }
        
        /// <summary>
        /// Passes a null userState.
        /// </summary>
        public void GetGroupSubjectsAsync(int groupID, bool groupIDSpecified) {
            this.GetGroupSubjectsAsync(groupID, groupIDSpecified, null);
        }
        
        /// <summary>
        /// Nonblocking GetGroupSubjects; the array arrives through GetGroupSubjectsCompleted.
        /// </summary>
        public void GetGroupSubjectsAsync(int groupID, bool groupIDSpecified, object userState) {
            if ((this.GetGroupSubjectsOperationCompleted == null)) {
                this.GetGroupSubjectsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetGroupSubjectsOperationCompleted);
            }
            // Same two arguments as the blocking call.
            this.InvokeAsync("GetGroupSubjects", new object[] {
                        groupID,
                        groupIDSpecified}, this.GetGroupSubjectsOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises GetGroupSubjectsCompleted.
        /// </summary>
        private void OnGetGroupSubjectsOperationCompleted(object arg) {
            if ((this.GetGroupSubjectsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetGroupSubjectsCompleted(this, new GetGroupSubjectsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Same shape as CreateGroupSubject: one nillable GroupSubject in, a bool and its flag out.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.example/LorvatorOnline/LorvatorOnlineService/UpdateGroupSubject", RequestNamespace="http://services.example/LorvatorOnline", ResponseNamespace="http://services.example/LorvatorOnline", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void UpdateGroupSubject([System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] GroupSubject subject, out bool UpdateGroupSubjectResult, [System.Xml.Serialization.XmlIgnoreAttribute()] out bool UpdateGroupSubjectResultSpecified) {
            // The whole subject object is serialized. A null subject goes out as a nil element.
            object[] results = this.Invoke("UpdateGroupSubject", new object[] {
                        subject});
            // Bool result at index 0.
            UpdateGroupSubjectResult = ((bool)(results[0]));
            // Its Specified flag at index 1.
            UpdateGroupSubjectResultSpecified = ((bool)(results[1]));
        }
        
        /// <summary>
        /// Passes a null userState.
        /// </summary>
        public void UpdateGroupSubjectAsync(GroupSubject subject) {
            this.UpdateGroupSubjectAsync(subject, null);
        }
        
        /// <summary>
        /// Nonblocking UpdateGroupSubject; the outcome arrives through UpdateGroupSubjectCompleted.
        /// </summary>
        public void UpdateGroupSubjectAsync(GroupSubject subject, object userState) {
            if ((this.UpdateGroupSubjectOperationCompleted == null)) {
                this.UpdateGroupSubjectOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdateGroupSubjectOperationCompleted);
            }
            // The single subject argument, as in the blocking call.
            this.InvokeAsync("UpdateGroupSubject", new object[] {
                        subject}, this.UpdateGroupSubjectOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises UpdateGroupSubjectCompleted.
        /// </summary>
        private void OnUpdateGroupSubjectOperationCompleted(object arg) {
            if ((this.UpdateGroupSubjectCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.UpdateGroupSubjectCompleted(this, new UpdateGroupSubjectCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.example/LorvatorOnline/LorvatorOnlineService/DeleteGroupSubject", RequestNamespace="http://services.example/LorvatorOnline", ResponseNamespace="http://services.example/LorvatorOnline", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void DeleteGroupSubject(int subjectID, [System.Xml.Serialization.XmlIgnoreAttribute()] bool subjectIDSpecified, out bool DeleteGroupSubjectResult, [System.Xml.Serialization.XmlIgnoreAttribute()] out bool DeleteGroupSubjectResultSpecified) {
            // subjectID goes out only when its flag is true.
            object[] results = this.Invoke("DeleteGroupSubject", new object[] {
                        subjectID,
                        subjectIDSpecified});
            // Bool result at index 0.
            DeleteGroupSubjectResult = ((bool)(results[0]));
            // Its Specified flag at index 1.
            DeleteGroupSubjectResultSpecified = ((bool)(results[1]));
        }
        
        /// <summary>
        /// Passes a null userState.
        /// </summary>
        public void DeleteGroupSubjectAsync(int subjectID, bool subjectIDSpecified) {
            this.DeleteGroupSubjectAsync(subjectID, subjectIDSpecified, null);
        }
        
        /// <summary>
        /// Nonblocking DeleteGroupSubject; the outcome arrives through DeleteGroupSubjectCompleted.
        /// </summary>
        public void DeleteGroupSubjectAsync(int subjectID, bool subjectIDSpecified, object userState) {
            if ((this.DeleteGroupSubjectOperationCompleted == null)) {
                this.DeleteGroupSubjectOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDeleteGroupSubjectOperationCompleted);
            }
            // Same argument order as the blocking call.
            this.InvokeAsync("DeleteGroupSubject", new object[] {
                        subjectID,
                        subjectIDSpecified}, this.DeleteGroupSubjectOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises DeleteGroupSubjectCompleted.
        /// </summary>
        private void OnDeleteGroupSubjectOperationCompleted(object arg) {
            if ((this.DeleteGroupSubjectCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.DeleteGroupSubjectCompleted(this, new DeleteGroupSubjectCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        

        /// <summary>
        /// Blocking call only. It takes a site string and two optional nullable ids, each with its
        /// own flag.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.example/LorvatorOnline/LorvatorOnlineService/IsUniqueSiteID", RequestNamespace = "http://services.example/LorvatorOnline", ResponseNamespace = "http://services.example/LorvatorOnline", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void IsUniqueSiteID([System.Xml.Serialization.XmlElementAttribute(IsNullable = true)] string siteID, [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)] System.Nullable<int> districtID, [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)] [System.Xml.Serialization.XmlIgnoreAttribute()] bool districtIDSpecified, [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)] System.Nullable<int> groupID, [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)] [System.Xml.Serialization.XmlIgnoreAttribute()] bool groupIDSpecified, out bool IsUniqueSiteIDResult, [System.Xml.Serialization.XmlIgnoreAttribute()] out bool IsUniqueSiteIDResultSpecified)
        {
            // Each id has three possible forms. For example, siteID "A1" with districtID 7 and its
            // flag true, and groupID null with its flag false, sends siteID and districtID only.
            // groupID null with its flag true would add a nil groupID element.
            object[] results = this.Invoke("IsUniqueSiteID", new object[] {
                        siteID,
                        districtID,
                        districtIDSpecified,
                        groupID,
                        groupIDSpecified});
            // The uniqueness answer is at index 0.
            IsUniqueSiteIDResult = ((bool)(results[0]));
            // False here means the reply gave no answer element, and the value above is then the
            // default false.
            IsUniqueSiteIDResultSpecified = ((bool)(results[1]));
        }
    }
}
