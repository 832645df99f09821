/*
 * Exposes remote SOAP operations on test-prep data as three call shapes per operation: a blocking
 * method that calls Invoke and casts the first result, an async overload without state that
 * forwards a null userState, and an async overload that posts completion to a cached callback.
 * That callback unwraps the base class's InvokeCompletedEventArgs and raises a typed completion
 * event, but only when a handler is subscribed. Each callback delegate is created on first async
 * use and stored in a field, so later calls reuse it. Every outgoing request passes through the
 * GetWebRequest override, which turns off keep-alive and gives each request its own connection
 * group, so no two calls share a pooled connection.
 */
namespace Interact.WebServices.LorvatorOnlineWS {
    public partial class LorvatorOnlineWebService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <summary>
        /// Completion handler for the bulk import call: the base class posts the boxed
        /// InvokeCompletedEventArgs here, and this passes its Results, Error, Cancelled and
        /// UserState on in typed event arguments; with no subscriber the outcome, including any
        /// error, is dropped.
        /// </summary>
        private void OnSubmitBulkImportOperationCompleted(object arg) {
            if ((this.SubmitBulkImportCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SubmitBulkImportCompleted(this, new SubmitBulkImportCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Parameters go out in a wrapper element with literal encoding; because classID is marked
        /// IsNullable, a null classID is sent as an explicit nil element rather than being left out
        /// of the message.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://Lorvator.com/LorvatorOnline/StudentMode_GetTestPrep", RequestNamespace="http://Lorvator.com/LorvatorOnline", ResponseNamespace="http://Lorvator.com/LorvatorOnline", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public TestPrep StudentMode_GetTestPrep(System.Guid ownerID, int contentSettingsID, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<int> classID) {
            // The array order must match the method's parameter order, since Invoke serializes the
            // values by position against this method's metadata; a SOAP fault surfaces here as an
            // exception instead of a return value.
            object[] results = this.Invoke("StudentMode_GetTestPrep", new object[] {
                        ownerID,
                        contentSettingsID,
                        classID});
            // The response holds one return value, so results[0] is the deserialized TestPrep and
            // is cast back from object.
            return ((TestPrep)(results[0]));
        }
        
        /// <summary>
        /// Convenience form that supplies a null userState, so the caller cannot later pick this
        /// call out by its own state object in CancelAsync.
        /// </summary>
        public void StudentMode_GetTestPrepAsync(System.Guid ownerID, int contentSettingsID, System.Nullable<int> classID) {
            this.StudentMode_GetTestPrepAsync(ownerID, contentSettingsID, classID, null);
        }
        
        /// <summary>
        /// The delegate is built only on the first call and kept in the field; InvokeAsync returns
        /// at once and the completion is posted through the caller's synchronization context, so
        /// handlers run on the thread context that started the call.
        /// </summary>
        public void StudentMode_GetTestPrepAsync(System.Guid ownerID, int contentSettingsID, System.Nullable<int> classID, object userState) {
            if ((this.StudentMode_GetTestPrepOperationCompleted == null)) {
                this.StudentMode_GetTestPrepOperationCompleted = new System.Threading.SendOrPostCallback(this.OnStudentMode_GetTestPrepOperationCompleted);
            }
            // Same name and argument order as the blocking form; the shared name is what ties both
            // forms to one server operation.
            this.InvokeAsync("StudentMode_GetTestPrep", new object[] {
                        ownerID,
                        contentSettingsID,
                        classID}, this.StudentMode_GetTestPrepOperationCompleted, userState);
        }
        
        /// <summary>
        /// Runs once per finished async call; event args are built only when someone listens, and a
        /// handler should check Error before reading the result.
        /// </summary>
        private void OnStudentMode_GetTestPrepOperationCompleted(object arg) {
            if ((this.StudentMode_GetTestPrepCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.StudentMode_GetTestPrepCompleted(this, new StudentMode_GetTestPrepCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Same argument shape as StudentMode_GetTestPrep, but the first parameter is named userID,
        /// and parameter names become element names in the wrapped request.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://Lorvator.com/LorvatorOnline/StudentMode_GetAllTestPrepData", RequestNamespace="http://Lorvator.com/LorvatorOnline", ResponseNamespace="http://Lorvator.com/LorvatorOnline", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ActiveContentSettings[] StudentMode_GetAllTestPrepData(System.Guid userID, int contentSettingsID, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<int> classID) {
            // Values are placed in declaration order so the serializer lines them up with userID,
            // contentSettingsID and classID.
            object[] results = this.Invoke("StudentMode_GetAllTestPrepData", new object[] {
                        userID,
                        contentSettingsID,
                        classID});
            // The single return value comes back as an object and is cast to an array of
            // ActiveContentSettings.
            return ((ActiveContentSettings[])(results[0]));
        }
        
        /// <summary>
        /// Passes a null userState into the full overload below.
        /// </summary>
        public void StudentMode_GetAllTestPrepDataAsync(System.Guid userID, int contentSettingsID, System.Nullable<int> classID) {
            this.StudentMode_GetAllTestPrepDataAsync(userID, contentSettingsID, classID, null);
        }
        
        /// <summary>
        /// Lazily caches its own callback field, separate from the other operations, so each
        /// operation's completion is routed to its own event.
        /// </summary>
        public void StudentMode_GetAllTestPrepDataAsync(System.Guid userID, int contentSettingsID, System.Nullable<int> classID, object userState) {
            if ((this.StudentMode_GetAllTestPrepDataOperationCompleted == null)) {
                this.StudentMode_GetAllTestPrepDataOperationCompleted = new System.Threading.SendOrPostCallback(this.OnStudentMode_GetAllTestPrepDataOperationCompleted);
            }
            this.InvokeAsync("StudentMode_GetAllTestPrepData", new object[] {
                        userID,
                        contentSettingsID,
                        classID}, this.StudentMode_GetAllTestPrepDataOperationCompleted, userState);
        }
        
        /// <summary>
        /// Wraps the array result for subscribers; nothing is raised when the event has no
        /// handlers.
        /// </summary>
        private void OnStudentMode_GetAllTestPrepDataOperationCompleted(object arg) {
            if ((this.StudentMode_GetAllTestPrepDataCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.StudentMode_GetAllTestPrepDataCompleted(this, new StudentMode_GetAllTestPrepDataCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Signature matches StudentMode_GetTestPrep exactly; only the operation name and SOAP
        /// action differ, so those strings alone decide whether the server fetches or creates a
        /// TestPrep.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://Lorvator.com/LorvatorOnline/StudentMode_CreateNewTestPrep", RequestNamespace="http://Lorvator.com/LorvatorOnline", ResponseNamespace="http://Lorvator.com/LorvatorOnline", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public TestPrep StudentMode_CreateNewTestPrep(System.Guid ownerID, int contentSettingsID, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<int> classID) {
            // The operation name passed here picks the server method, so a copy-paste error in
            // this string would silently call the wrong operation.
            object[] results = this.Invoke("StudentMode_CreateNewTestPrep", new object[] {
                        ownerID,
                        contentSettingsID,
                        classID});
            // The newly created TestPrep is returned as the first and only result.
            return ((TestPrep)(results[0]));
        }
        
        /// <summary>
        /// Forwards with a null userState.
        /// </summary>
        public void StudentMode_CreateNewTestPrepAsync(System.Guid ownerID, int contentSettingsID, System.Nullable<int> classID) {
            this.StudentMode_CreateNewTestPrepAsync(ownerID, contentSettingsID, classID, null);
        }
        
        /// <summary>
        /// The callback field is set once and reused for every later create call on this instance.
        /// </summary>
        public void StudentMode_CreateNewTestPrepAsync(System.Guid ownerID, int contentSettingsID, System.Nullable<int> classID, object userState) {
            if ((this.StudentMode_CreateNewTestPrepOperationCompleted == null)) {
                this.StudentMode_CreateNewTestPrepOperationCompleted = new System.Threading.SendOrPostCallback(this.OnStudentMode_CreateNewTestPrepOperationCompleted);
            }
            this.InvokeAsync("StudentMode_CreateNewTestPrep", new object[] {
                        ownerID,
                        contentSettingsID,
                        classID}, this.StudentMode_CreateNewTestPrepOperationCompleted, userState);
        }
        
        /// <summary>
        /// Passes the created TestPrep through typed event arguments when a handler is attached.
        /// </summary>
        private void OnStudentMode_CreateNewTestPrepOperationCompleted(object arg) {
            if ((this.StudentMode_CreateNewTestPrepCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.StudentMode_CreateNewTestPrepCompleted(this, new StudentMode_CreateNewTestPrepCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// A one-way style update: the operation returns nothing, so success is shown only by
        /// Invoke returning without an exception.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://Lorvator.com/LorvatorOnline/StudentMode_SetDefaultTestPrep", RequestNamespace="http://Lorvator.com/LorvatorOnline", ResponseNamespace="http://Lorvator.com/LorvatorOnline", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void StudentMode_SetDefaultTestPrep(System.Guid ownerID, int contentSettingsID, int currentTestID, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<int> classID) {
            // The returned array is ignored; currentTestID sits third, matching the declared
            // parameter order.
            this.Invoke("StudentMode_SetDefaultTestPrep", new object[] {
                        ownerID,
                        contentSettingsID,
                        currentTestID,
                        classID});
        }
        
        /// <summary>
        /// Forwards with a null userState.
        /// </summary>
        public void StudentMode_SetDefaultTestPrepAsync(System.Guid ownerID, int contentSettingsID, int currentTestID, System.Nullable<int> classID) {
            this.StudentMode_SetDefaultTestPrepAsync(ownerID, contentSettingsID, currentTestID, classID, null);
        }
        
        /// <summary>
        /// Callback is created on first use and kept in its field; the four values are sent in the
        /// same order as the blocking form.
        /// </summary>
        public void StudentMode_SetDefaultTestPrepAsync(System.Guid ownerID, int contentSettingsID, int currentTestID, System.Nullable<int> classID, object userState) {
            if ((this.StudentMode_SetDefaultTestPrepOperationCompleted == null)) {
                this.StudentMode_SetDefaultTestPrepOperationCompleted = new System.Threading.SendOrPostCallback(this.OnStudentMode_SetDefaultTestPrepOperationCompleted);
            }
            this.InvokeAsync("StudentMode_SetDefaultTestPrep", new object[] {
                        ownerID,
                        contentSettingsID,
                        currentTestID,
                        classID}, this.StudentMode_SetDefaultTestPrepOperationCompleted, userState);
        }
        
        /// <summary>
        /// No result to carry, so plain AsyncCompletedEventArgs is used and subscribers learn only
        /// about Error, Cancelled and UserState.
        /// </summary>
        private void OnStudentMode_SetDefaultTestPrepOperationCompleted(object arg) {
            if ((this.StudentMode_SetDefaultTestPrepCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.StudentMode_SetDefaultTestPrepCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// The wrapper element names are overridden: the request element is testPrepID and the
        /// response testPrepIDResponse, and the returned array is read from testPrepIDResult rather
        /// than from names based on the method.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://Lorvator.com/LorvatorOnline/testPrepID", RequestElementName="testPrepID", RequestNamespace="http://Lorvator.com/LorvatorOnline", ResponseElementName="testPrepIDResponse", ResponseNamespace="http://Lorvator.com/LorvatorOnline", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlArrayAttribute("testPrepIDResult")]
        public TestPrepSetting[] StudentMode_GetTestPrepSettings(System.Guid ownerID, int testPrepID) {
            // Only two values are sent; the operation name here is the one without the suffix,
            // which selects this two-argument overload.
            object[] results = this.Invoke("StudentMode_GetTestPrepSettings", new object[] {
                        ownerID,
                        testPrepID});
            // The first result is cast to the settings array.
            return ((TestPrepSetting[])(results[0]));
        }
        
        /// <summary>
        /// Forwards with a null userState.
        /// </summary>
        public void StudentMode_GetTestPrepSettingsAsync(System.Guid ownerID, int testPrepID) {
            this.StudentMode_GetTestPrepSettingsAsync(ownerID, testPrepID, null);
        }
        
        /// <summary>
        /// Caches the callback for this overload in its own field, separate from the three-argument
        /// overload.
        /// </summary>
        public void StudentMode_GetTestPrepSettingsAsync(System.Guid ownerID, int testPrepID, object userState) {
            if ((this.StudentMode_GetTestPrepSettingsOperationCompleted == null)) {
                this.StudentMode_GetTestPrepSettingsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnStudentMode_GetTestPrepSettingsOperationCompleted);
            }
            this.InvokeAsync("StudentMode_GetTestPrepSettings", new object[] {
                        ownerID,
                        testPrepID}, this.StudentMode_GetTestPrepSettingsOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises the typed event carrying the settings array when subscribed.
        /// </summary>
        private void OnStudentMode_GetTestPrepSettingsOperationCompleted(object arg) {
            if ((this.StudentMode_GetTestPrepSettingsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.StudentMode_GetTestPrepSettingsCompleted(this, new StudentMode_GetTestPrepSettingsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Two C# methods share the name StudentMode_GetTestPrepSettings, so MessageName gives this
        /// three-argument overload a distinct wire name; Invoke and InvokeAsync must pass that same
        /// suffixed name or the two-argument overload's metadata would be used instead.
        /// </summary>
        [System.Web.Services.WebMethodAttribute(MessageName="StudentMode_GetTestPrepSettings1")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://Lorvator.com/LorvatorOnline/contentItemID", RequestElementName="contentItemID", RequestNamespace="http://Lorvator.com/LorvatorOnline", ResponseElementName="contentItemIDResponse", ResponseNamespace="http://Lorvator.com/LorvatorOnline", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlArrayAttribute("contentItemIDResult")]
        public TestPrepSetting[] StudentMode_GetTestPrepSettings(System.Guid ownerID, int contentItemID, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<int> classID) {
            // The suffixed name is what resolves this overload; the values still follow the
            // declared order ownerID, contentItemID, classID.
            object[] results = this.Invoke("StudentMode_GetTestPrepSettings1", new object[] {
                        ownerID,
                        contentItemID,
                        classID});
            // Same cast as the other overload; the array is read from the contentItemIDResult
            // element.
            return ((TestPrepSetting[])(results[0]));
        }
        
        /// <summary>
        /// Async names carry the suffix so this overload has its own event and callback field apart
        /// from the two-argument version.
        /// </summary>
        public void StudentMode_GetTestPrepSettings1Async(System.Guid ownerID, int contentItemID, System.Nullable<int> classID) {
            this.StudentMode_GetTestPrepSettings1Async(ownerID, contentItemID, classID, null);
        }
        
        /// <summary>
        /// Caches the callback for the suffixed operation, then starts the call under the suffixed
        /// name.
        /// </summary>
        public void StudentMode_GetTestPrepSettings1Async(System.Guid ownerID, int contentItemID, System.Nullable<int> classID, object userState) {
            if ((this.StudentMode_GetTestPrepSettings1OperationCompleted == null)) {
                this.StudentMode_GetTestPrepSettings1OperationCompleted = new System.Threading.SendOrPostCallback(this.OnStudentMode_GetTestPrepSettings1OperationCompleted);
            }
            this.InvokeAsync("StudentMode_GetTestPrepSettings1", new object[] {
                        ownerID,
                        contentItemID,
                        classID}, this.StudentMode_GetTestPrepSettings1OperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion for the suffixed overload, raising its own event with the settings array.
        /// </summary>
        private void OnStudentMode_GetTestPrepSettings1OperationCompleted(object arg) {
            if ((this.StudentMode_GetTestPrepSettings1Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.StudentMode_GetTestPrepSettings1Completed(this, new StudentMode_GetTestPrepSettings1CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Adds one node to a test prep; the SOAP action and wrapper element names contain a space,
        /// and these strings are sent exactly as written.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://Lorvator.com/LorvatorOnline/Add Single", RequestElementName="Add Single", RequestNamespace="http://Lorvator.com/LorvatorOnline", ResponseElementName="Add SingleResponse", ResponseNamespace="http://Lorvator.com/LorvatorOnline", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void StudentMode_SetTestPrepSettings(System.Guid ownerID, int testPrepID, int nodeID, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<int> classID) {
            // Void operation: the result array is discarded and any fault is thrown.
            this.Invoke("StudentMode_SetTestPrepSettings", new object[] {
                        ownerID,
                        testPrepID,
                        nodeID,
                        classID});
        }
        
        /// <summary>
        /// Forwards with a null userState.
        /// </summary>
        public void StudentMode_SetTestPrepSettingsAsync(System.Guid ownerID, int testPrepID, int nodeID, System.Nullable<int> classID) {
            this.StudentMode_SetTestPrepSettingsAsync(ownerID, testPrepID, nodeID, classID, null);
        }
        
        /// <summary>
        /// Callback created once per instance; the value order matches the blocking form.
        /// </summary>
        public void StudentMode_SetTestPrepSettingsAsync(System.Guid ownerID, int testPrepID, int nodeID, System.Nullable<int> classID, object userState) {
            if ((this.StudentMode_SetTestPrepSettingsOperationCompleted == null)) {
                this.StudentMode_SetTestPrepSettingsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnStudentMode_SetTestPrepSettingsOperationCompleted);
            }
            this.InvokeAsync("StudentMode_SetTestPrepSettings", new object[] {
                        ownerID,
                        testPrepID,
                        nodeID,
                        classID}, this.StudentMode_SetTestPrepSettingsOperationCompleted, userState);
        }
        
        /// <summary>
        /// Reports completion without a result through AsyncCompletedEventArgs.
        /// </summary>
        private void OnStudentMode_SetTestPrepSettingsOperationCompleted(object arg) {
            if ((this.StudentMode_SetTestPrepSettingsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.StudentMode_SetTestPrepSettingsCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Overload taking an array of content item IDs; MessageName gives it the suffixed wire
        /// name so it does not collide with the single-node version.
        /// </summary>
        [System.Web.Services.WebMethodAttribute(MessageName="StudentMode_SetTestPrepSettings1")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://Lorvator.com/LorvatorOnline/Add Multiple", RequestElementName="Add Multiple", RequestNamespace="http://Lorvator.com/LorvatorOnline", ResponseElementName="Add MultipleResponse", ResponseNamespace="http://Lorvator.com/LorvatorOnline", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void StudentMode_SetTestPrepSettings(System.Guid ownerID, int testPrepID, int[] contentItemID, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<int> classID) {
            // The array is serialized as repeated elements in array order, and the suffixed
            // operation name selects this overload's metadata.
            this.Invoke("StudentMode_SetTestPrepSettings1", new object[] {
                        ownerID,
                        testPrepID,
                        contentItemID,
                        classID});
        }
        
        /// <summary>
        /// Forwards with a null userState.
        /// </summary>
        public void StudentMode_SetTestPrepSettings1Async(System.Guid ownerID, int testPrepID, int[] contentItemID, System.Nullable<int> classID) {
            this.StudentMode_SetTestPrepSettings1Async(ownerID, testPrepID, contentItemID, classID, null);
        }
        
        /// <summary>
        /// Uses its own cached callback field so multiple-add completions do not reach the
        /// single-add event.
        /// </summary>
        public void StudentMode_SetTestPrepSettings1Async(System.Guid ownerID, int testPrepID, int[] contentItemID, System.Nullable<int> classID, object userState) {
            if ((this.StudentMode_SetTestPrepSettings1OperationCompleted == null)) {
                this.StudentMode_SetTestPrepSettings1OperationCompleted = new System.Threading.SendOrPostCallback(this.OnStudentMode_SetTestPrepSettings1OperationCompleted);
            }
            this.InvokeAsync("StudentMode_SetTestPrepSettings1", new object[] {
                        ownerID,
                        testPrepID,
                        contentItemID,
                        classID}, this.StudentMode_SetTestPrepSettings1OperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises the multiple-add completion event with error and cancellation status only.
        /// </summary>
        private void OnStudentMode_SetTestPrepSettings1OperationCompleted(object arg) {
            if ((this.StudentMode_SetTestPrepSettings1Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.StudentMode_SetTestPrepSettings1Completed(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Removes one node; it mirrors the single-add method in parameters, with different action
        /// and element names.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://Lorvator.com/LorvatorOnline/Remove Single", RequestElementName="Remove Single", RequestNamespace="http://Lorvator.com/LorvatorOnline", ResponseElementName="Remove SingleResponse", ResponseNamespace="http://Lorvator.com/LorvatorOnline", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void StudentMode_RemoveTestPrepSettings(System.Guid ownerID, int testPrepID, int nodeID, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<int> classID) {
            // Sends the four values in declared order; nothing is returned.
            this.Invoke("StudentMode_RemoveTestPrepSettings", new object[] {
                        ownerID,
                        testPrepID,
                        nodeID,
                        classID});
        }
        
        /// <summary>
        /// Forwards with a null userState.
        /// </summary>
        public void StudentMode_RemoveTestPrepSettingsAsync(System.Guid ownerID, int testPrepID, int nodeID, System.Nullable<int> classID) {
            this.StudentMode_RemoveTestPrepSettingsAsync(ownerID, testPrepID, nodeID, classID, null);
        }
        
        /// <summary>
        /// Lazily creates the removal callback, then starts the call.
        /// </summary>
        public void StudentMode_RemoveTestPrepSettingsAsync(System.Guid ownerID, int testPrepID, int nodeID, System.Nullable<int> classID, object userState) {
            if ((this.StudentMode_RemoveTestPrepSettingsOperationCompleted == null)) {
                this.StudentMode_RemoveTestPrepSettingsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnStudentMode_RemoveTestPrepSettingsOperationCompleted);
            }
            this.InvokeAsync("StudentMode_RemoveTestPrepSettings", new object[] {
                        ownerID,
                        testPrepID,
                        nodeID,
                        classID}, this.StudentMode_RemoveTestPrepSettingsOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion has no payload, so AsyncCompletedEventArgs carries only status and state.
        /// </summary>
        private void OnStudentMode_RemoveTestPrepSettingsOperationCompleted(object arg) {
            if ((this.StudentMode_RemoveTestPrepSettingsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.StudentMode_RemoveTestPrepSettingsCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Array form of removal, named on the wire with the suffix so it stays apart from the
        /// single-node overload.
        /// </summary>
        [System.Web.Services.WebMethodAttribute(MessageName="StudentMode_RemoveTestPrepSettings1")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://Lorvator.com/LorvatorOnline/Remove Multiple", RequestElementName="Remove Multiple", RequestNamespace="http://Lorvator.com/LorvatorOnline", ResponseElementName="Remove MultipleResponse", ResponseNamespace="http://Lorvator.com/LorvatorOnline", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void StudentMode_RemoveTestPrepSettings(System.Guid ownerID, int testPrepID, int[] contentItemID, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<int> classID) {
            // The suffixed name must match the MessageName above for the array parameter to
            // serialize against the right metadata.
            this.Invoke("StudentMode_RemoveTestPrepSettings1", new object[] {
                        ownerID,
                        testPrepID,
                        contentItemID,
                        classID});
        }
        
        /// <summary>
        /// Forwards with a null userState.
        /// </summary>
        public void StudentMode_RemoveTestPrepSettings1Async(System.Guid ownerID, int testPrepID, int[] contentItemID, System.Nullable<int> classID) {
            this.StudentMode_RemoveTestPrepSettings1Async(ownerID, testPrepID, contentItemID, classID, null);
        }
        
        /// <summary>
        /// Keeps its own callback field, distinct from the single-node removal.
        /// </summary>
        public void StudentMode_RemoveTestPrepSettings1Async(System.Guid ownerID, int testPrepID, int[] contentItemID, System.Nullable<int> classID, object userState) {
            if ((this.StudentMode_RemoveTestPrepSettings1OperationCompleted == null)) {
                this.StudentMode_RemoveTestPrepSettings1OperationCompleted = new System.Threading.SendOrPostCallback(this.OnStudentMode_RemoveTestPrepSettings1OperationCompleted);
            }
            this.InvokeAsync("StudentMode_RemoveTestPrepSettings1", new object[] {
                        ownerID,
                        testPrepID,
                        contentItemID,
                        classID}, this.StudentMode_RemoveTestPrepSettings1OperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises the multiple-removal completion event with status only.
        /// </summary>
        private void OnStudentMode_RemoveTestPrepSettings1OperationCompleted(object arg) {
            if ((this.StudentMode_RemoveTestPrepSettings1Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.StudentMode_RemoveTestPrepSettings1Completed(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Hides the base method and forwards to it; the base looks up a pending async call by the
        /// same userState object given to an Async overload.
        /// </summary>
        public new void CancelAsync(object userState) {
            base.CancelAsync(userState);
        }
        
        /// <summary>
        /// Returns true only for an absolute URL whose host is literally localhost and whose port
        /// is 1024 or higher; null or empty input returns false before any parsing.
        /// </summary>
        private bool IsLocalFileSystemWebService(string url) {
            if (((url == null) 
                        || (url == string.Empty))) {
                return false;
            }
            // Construction throws UriFormatException for relative or malformed text, and nothing
            // here catches it.
            System.Uri wsUri = new System.Uri(url);
            if (((wsUri.Port >= 1024) 
                        && (string.Compare(wsUri.Host, "localHost", System.StringComparison.OrdinalIgnoreCase) == 0))) {
                return true;
            }
            return false;
        }
        
        /// <summary>
        /// The base class calls this for every blocking and async request, so these settings apply
        /// to every operation in this class.
        /// </summary>
        protected override System.Net.WebRequest GetWebRequest(System.Uri uri) {
            // The base builds the request from the configured Url and client settings; this
            // override then adjusts the HTTP request it returns.
            System.Net.HttpWebRequest request = base.GetWebRequest(uri) as System.Net.HttpWebRequest;
            // The connection is closed after each response instead of being kept for reuse.
            request.KeepAlive = false;
            // A fresh GUID per request puts each call in its own connection group, so concurrent
            // or later calls never share a pooled connection; together with no keep-alive, each
            // call opens and closes its own connection.
            request.ConnectionGroupName = System.Guid.NewGuid().ToString();
            return request;
        }
    }
}
