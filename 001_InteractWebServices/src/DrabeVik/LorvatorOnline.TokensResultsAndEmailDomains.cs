/*
 * Exposes operations of one remote SOAP service as client calls, each in three forms: a blocking
 * method, two Async overloads and a private completion handler. A blocking method puts its
 * arguments, in declaration order, into an object array and passes it to Invoke with the operation
 * name. It then takes the return value and any out values back from the result array by position
 * and cast. An Async overload creates that operation's SendOrPostCallback field on first use and
 * hands it to InvokeAsync with the same argument array and a caller token. The handler later wraps
 * the framework's completion data in the operation's own event args type and raises that
 * operation's Completed event.
 */
namespace Interact.WebServices.DrabeVik {
    using System;
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    
    
    public partial class LorvatorOnline : System.Web.Services.Protocols.SoapHttpClientProtocol {
        		
        /// <summary>
        /// Completion handler for token activation. InvokeAsync gives it an
        /// InvokeCompletedEventArgs, whose Results, Error, Cancelled flag and caller token are
        /// passed on to the operation's own args type. If nothing is subscribed to
        /// ActivateAuthorizationTokenCompleted, the outcome is dropped without notice, and that
        /// includes any error.
        /// </summary>
        private void OnActivateAuthorizationTokenOperationCompleted(object arg) {
            if ((this.ActivateAuthorizationTokenCompleted != null)) {
                // InvokeAsync passes an InvokeCompletedEventArgs to the callback it was given, so
                // this cast matches what the framework delivers.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ActivateAuthorizationTokenCompleted(this, new ActivateAuthorizationTokenCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// The first string is the SOAPAction value sent with the request; the two literal pieces
        /// are joined at compile time into one value. With literal use and wrapped style, all
        /// parameters go out as child elements of one element named after the operation in the
        /// request namespace. The result is read from a wrapper element in the response namespace.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.quizhub.example/LorvatorOnline/LorvatorOnlineService/CreateAuthorizationT" +
            "oken", RequestNamespace="http://services.quizhub.example/LorvatorOnline", ResponseNamespace="http://services.quizhub.example/LorvatorOnline", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public AuthorizationToken CreateAuthorizationToken([System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<int> accountID, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] [System.Xml.Serialization.XmlIgnoreAttribute()] bool accountIDSpecified, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<int> ownerID, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] [System.Xml.Serialization.XmlIgnoreAttribute()] bool ownerIDSpecified, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<int> groupID, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] [System.Xml.Serialization.XmlIgnoreAttribute()] bool groupIDSpecified, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Xml.XmlElement metadata) {
            // Invoke looks up this operation's serialization data by the name given, so the string
            // must match the method name exactly. The array binds to the parameter list by
            // position, Specified flags included, so its order must follow the signature. By the
            // XmlSerializer convention, a false xxxSpecified flag leaves the matching element out
            // of the request. When the flag is true, a null value goes out as a nil element
            // because of IsNullable.
            object[] results = this.Invoke("CreateAuthorizationToken", new object[] {
                        accountID,
                        accountIDSpecified,
                        ownerID,
                        ownerIDSpecified,
                        groupID,
                        groupIDSpecified,
                        metadata});
            // results[0] holds the deserialized return element, and a nil element in the response
            // yields null here. Callers must check for null before using the token.
            return ((AuthorizationToken)(results[0]));
        }

        /// <summary>
        /// Convenience overload that forwards null as the caller token, so completions of several
        /// such calls cannot be told apart by their UserState.
        /// </summary>
        public void CreateAuthorizationTokenAsync(System.Nullable<int> accountID, bool accountIDSpecified, System.Nullable<int> ownerID, bool ownerIDSpecified, System.Nullable<int> groupID, bool groupIDSpecified, System.Xml.XmlElement metadata) {
            this.CreateAuthorizationTokenAsync(accountID, accountIDSpecified, ownerID, ownerIDSpecified, groupID, groupIDSpecified, metadata, null);
        }
        
        /// <summary>
        /// Returns at once; the token arrives later through CreateAuthorizationTokenCompleted, not
        /// through a return value. A non-null userState can also be passed to CancelAsync to cancel
        /// this call.
        /// </summary>
        public void CreateAuthorizationTokenAsync(System.Nullable<int> accountID, bool accountIDSpecified, System.Nullable<int> ownerID, bool ownerIDSpecified, System.Nullable<int> groupID, bool groupIDSpecified, System.Xml.XmlElement metadata, object userState) {
            // The callback field is built on the first async call and reused for every later one
            // on this instance. All pending calls of this operation therefore finish in the same
            // handler and are told apart only by userState.
            if ((this.CreateAuthorizationTokenOperationCompleted == null)) {
                this.CreateAuthorizationTokenOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCreateAuthorizationTokenOperationCompleted);
            }
            // Same operation name and positional argument list as the blocking call. InvokeAsync
            // later posts the outcome to the callback through the synchronization context captured
            // when the call started, so a UI caller receives the event on its own thread.
            this.InvokeAsync("CreateAuthorizationToken", new object[] {
                        accountID,
                        accountIDSpecified,
                        ownerID,
                        ownerIDSpecified,
                        groupID,
                        groupIDSpecified,
                        metadata}, this.CreateAuthorizationTokenOperationCompleted, userState);
        }
        
        /// <summary>
        /// Unpacks the outcome of token creation. The whole Results array goes into the args
        /// object, which is built even when Error is set, so a handler should check Error and
        /// Cancelled before reading any result.
        /// </summary>
        private void OnCreateAuthorizationTokenOperationCompleted(object arg) {
            if ((this.CreateAuthorizationTokenCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CreateAuthorizationTokenCompleted(this, new CreateAuthorizationTokenCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Both strings carry IsNullable, so a null is sent as a nil element rather than left out.
        /// resultsXML travels as escaped text inside its element, not as child markup. The
        /// service's answer comes back through the two out parameters instead of a return value.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.quizhub.example/LorvatorOnline/LorvatorOnlineService/SubmitBulkDataGeneration", RequestNamespace="http://services.quizhub.example/LorvatorOnline", ResponseNamespace="http://services.quizhub.example/LorvatorOnline", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void SubmitBulkDataGeneration([System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string submittedBy, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string resultsXML, out int SubmitBulkDataGenerationResult, [System.Xml.Serialization.XmlIgnoreAttribute()] out bool SubmitBulkDataGenerationResultSpecified) {
            // Only the two inputs go into the array; out parameters are never sent and come back
            // in the result array instead.
            object[] results = this.Invoke("SubmitBulkDataGeneration", new object[] {
                        submittedBy,
                        resultsXML});
            // Out values fill the result array in parameter order, so index 0 is the integer and
            // index 1 its Specified flag. If the response left out the element, the flag is false
            // and the integer is its default 0. A 0 therefore means something only when the flag
            // is true.
            SubmitBulkDataGenerationResult = ((int)(results[0]));
            SubmitBulkDataGenerationResultSpecified = ((bool)(results[1]));
        }
        
        /// <summary>
        /// Forwards null as the caller token; see the three-argument overload for how the call is
        /// started.
        /// </summary>
        public void SubmitBulkDataGenerationAsync(string submittedBy, string resultsXML) {
            this.SubmitBulkDataGenerationAsync(submittedBy, resultsXML, null);
        }
        
        /// <summary>
        /// Non-blocking form of the bulk submission; the integer result and its flag arrive in
        /// SubmitBulkDataGenerationCompleted rather than in out parameters.
        /// </summary>
        public void SubmitBulkDataGenerationAsync(string submittedBy, string resultsXML, object userState) {
            // Lazily built once per instance and then shared by every pending bulk submission.
            if ((this.SubmitBulkDataGenerationOperationCompleted == null)) {
                this.SubmitBulkDataGenerationOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSubmitBulkDataGenerationOperationCompleted);
            }
            // The argument array must keep the same order as in the blocking call, because
            // InvokeAsync binds it by position.
            this.InvokeAsync("SubmitBulkDataGeneration", new object[] {
                        submittedBy,
                        resultsXML}, this.SubmitBulkDataGenerationOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises SubmitBulkDataGenerationCompleted with the full Results array, so the args type
        /// can read both the integer and its Specified flag from it.
        /// </summary>
        private void OnSubmitBulkDataGenerationOperationCompleted(object arg) {
            if ((this.SubmitBulkDataGenerationCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SubmitBulkDataGenerationCompleted(this, new SubmitBulkDataGenerationCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Parameterless operation, so the request wrapper element has no children. XmlArray with
        /// IsNullable lets the response mark the whole array as nil, separately from an empty list.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.quizhub.example/LorvatorOnline/LorvatorOnlineService/GetPendingParentalC" +
            "onsentAccounts", RequestNamespace="http://services.quizhub.example/LorvatorOnline", ResponseNamespace="http://services.quizhub.example/LorvatorOnline", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        [return: System.Xml.Serialization.XmlArrayItemAttribute(Namespace="http://schemas.datacontract.org/2004/07/LorvatorDTO")]
        public AccountInformation[] GetPendingParentalConsentAccounts() {
            // An empty array matches the method's empty parameter list; Invoke still needs an
            // array to bind.
            object[] results = this.Invoke("GetPendingParentalConsentAccounts", new object[0]);
            // A nil array comes back as null and an empty list as an empty array, so callers
            // should handle both. Array items must sit in the LorvatorDTO namespace named above,
            // because items in any other namespace are not matched and the array arrives empty
            // without an error.
            return ((AccountInformation[])(results[0]));
        }
        
        /// <summary>
        /// Forwards null as the caller token to the overload that starts the call.
        /// </summary>
        public void GetPendingParentalConsentAccountsAsync() {
            this.GetPendingParentalConsentAccountsAsync(null);
        }
        
        /// <summary>
        /// Non-blocking form of the pending-consent query; the array arrives later in
        /// GetPendingParentalConsentAccountsCompleted.
        /// </summary>
        public void GetPendingParentalConsentAccountsAsync(object userState) {
            // Created on first use and shared afterwards by every pending call of this operation
            // on this instance.
            if ((this.GetPendingParentalConsentAccountsOperationCompleted == null)) {
                this.GetPendingParentalConsentAccountsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetPendingParentalConsentAccountsOperationCompleted);
            }
            // No arguments are sent, but an empty array is still required in the first argument
            // slot.
            this.InvokeAsync("GetPendingParentalConsentAccounts", new object[0], this.GetPendingParentalConsentAccountsOperationCompleted, userState);
        }
        
        /// <summary>
        /// Passes the framework's result array, error, cancel flag and token on to
        /// GetPendingParentalConsentAccountsCompleted when anyone has subscribed.
        /// </summary>
        private void OnGetPendingParentalConsentAccountsOperationCompleted(object arg) {
            if ((this.GetPendingParentalConsentAccountsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetPendingParentalConsentAccountsCompleted(this, new GetPendingParentalConsentAccountsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// Returns the product data as one XML string, which the caller must parse itself.
        /// clientVersion is a nullable integer whose presence on the wire is governed by
        /// clientVersionSpecified.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.quizhub.example/LorvatorOnline/LorvatorOnlineService/GetLatestProductsXML" +
            "", RequestNamespace = "http://services.quizhub.example/LorvatorOnline", ResponseNamespace = "http://services.quizhub.example/LorvatorOnline", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string GetLatestProductsXML([System.Xml.Serialization.XmlElementAttribute(IsNullable = true)] System.Nullable<int> clientVersion, [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)] [System.Xml.Serialization.XmlIgnoreAttribute()] bool clientVersionSpecified)
        {
            // clientVersion can go out in three ways. With Specified false the element is left
            // out. With Specified true and null it is sent as nil. With Specified true and a value
            // such as 7 it is sent as that number.
            object[] results = this.Invoke("GetLatestProductsXML", new object[] {
                        clientVersion,
                        clientVersionSpecified});
            // The cast yields the raw text of the response element, or null when that element is
            // nil.
            return ((string)(results[0]));
        }

        /// <summary>
        /// Forwards null as the caller token, so the completion args carry no way to match this
        /// call.
        /// </summary>
        public void GetLatestProductsXMLAsync(System.Nullable<int> clientVersion, bool clientVersionSpecified)
        {
            // Delegates to the overload that lazily builds the callback and starts the request.
            this.GetLatestProductsXMLAsync(clientVersion, clientVersionSpecified, null);
        }

        /// <summary>
        /// Starts the product query without blocking; the XML string is delivered later through
        /// GetLatestProductsXMLCompleted.
        /// </summary>
        public void GetLatestProductsXMLAsync(System.Nullable<int> clientVersion, bool clientVersionSpecified, object userState)
        {
            // Built only once per instance, so later calls reuse the same callback and handler.
            if ((this.GetLatestProductsXMLOperationCompleted == null))
            {
                this.GetLatestProductsXMLOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetLatestProductsXMLOperationCompleted);
            }
            // The argument order must match the blocking method, because InvokeAsync binds values
            // by position.
            this.InvokeAsync("GetLatestProductsXML", new object[] {
                        clientVersion,
                        clientVersionSpecified}, this.GetLatestProductsXMLOperationCompleted, userState);
        }

        /// <summary>
        /// Completion handler for the product query. It runs on the context captured when the call
        /// started and does nothing if no subscriber is attached.
        /// </summary>
        private void OnGetLatestProductsXMLOperationCompleted(object arg)
        {
            if ((this.GetLatestProductsXMLCompleted != null))
            {
                // InvokeCompletedEventArgs is the type the framework delivers to this callback;
                // its Results hold the XML string at index 0.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The error and cancel flag are passed along unchanged, so a failed request still
                // raises the event and the subscriber must check Error.
                this.GetLatestProductsXMLCompleted(this, new GetLatestProductsXMLCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Array items are read in the data contract serialization Arrays namespace, so each string
        /// must arrive in that namespace to be matched. stateAbbreviation is nullable, so null goes
        /// out as a nil element.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.quizhub.example/LorvatorOnline/LorvatorOnlineService/GetStandardFiles", RequestNamespace="http://services.quizhub.example/LorvatorOnline", ResponseNamespace="http://services.quizhub.example/LorvatorOnline", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        [return: System.Xml.Serialization.XmlArrayItemAttribute(Namespace="http://schemas.microsoft.com/2003/10/Serialization/Arrays")]
        public string[] GetStandardFiles([System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string stateAbbreviation) {
            // One argument, bound by position to the single parameter of this method.
            object[] results = this.Invoke("GetStandardFiles", new object[] {
                        stateAbbreviation});
            // Each entry is the text of one string item; XmlSerializer builds a string array for
            // this return type, which is what the cast expects.
            return ((string[])(results[0]));
        }
        
        /// <summary>
        /// Forwards null as the caller token to the starting overload.
        /// </summary>
        public void GetStandardFilesAsync(string stateAbbreviation) {
            this.GetStandardFilesAsync(stateAbbreviation, null);
        }
        
        /// <summary>
        /// Non-blocking form of the file list query; the array arrives in
        /// GetStandardFilesCompleted.
        /// </summary>
        public void GetStandardFilesAsync(string stateAbbreviation, object userState) {
            // Created lazily once and then reused for every later call on this instance.
            if ((this.GetStandardFilesOperationCompleted == null)) {
                this.GetStandardFilesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetStandardFilesOperationCompleted);
            }
            this.InvokeAsync("GetStandardFiles", new object[] {
                        stateAbbreviation}, this.GetStandardFilesOperationCompleted, userState);
        }
        
        /// <summary>
        /// Wraps the outcome in GetStandardFilesCompletedEventArgs and raises the event only when a
        /// subscriber exists.
        /// </summary>
        private void OnGetStandardFilesOperationCompleted(object arg) {
            if ((this.GetStandardFilesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetStandardFilesCompleted(this, new GetStandardFilesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// districtID and accountID are plain integers, so they can never be nil. A false Specified
        /// flag is the only way to leave either one out of the request. resultsXML is nullable and
        /// sent as escaped text.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.quizhub.example/LorvatorOnline/LorvatorOnlineService/SubmitResultsFile", RequestNamespace="http://services.quizhub.example/LorvatorOnline", ResponseNamespace="http://services.quizhub.example/LorvatorOnline", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void SubmitResultsFile(int districtID, [System.Xml.Serialization.XmlIgnoreAttribute()] bool districtIDSpecified, int accountID, [System.Xml.Serialization.XmlIgnoreAttribute()] bool accountIDSpecified, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string resultsXML, out int SubmitResultsFileResult, [System.Xml.Serialization.XmlIgnoreAttribute()] out bool SubmitResultsFileResultSpecified) {
            // Five inputs, in signature order, with each flag right after its value; the out
            // parameters are not sent.
            object[] results = this.Invoke("SubmitResultsFile", new object[] {
                        districtID,
                        districtIDSpecified,
                        accountID,
                        accountIDSpecified,
                        resultsXML});
            // Index 0 is the integer result and index 1 its Specified flag. With a false flag the
            // integer is the default 0 and was not set by the response.
            SubmitResultsFileResult = ((int)(results[0]));
            SubmitResultsFileResultSpecified = ((bool)(results[1]));
        }
        
        /// <summary>
        /// Forwards null as the caller token, so the call cannot be cancelled by token or matched
        /// on completion.
        /// </summary>
        public void SubmitResultsFileAsync(int districtID, bool districtIDSpecified, int accountID, bool accountIDSpecified, string resultsXML) {
            this.SubmitResultsFileAsync(districtID, districtIDSpecified, accountID, accountIDSpecified, resultsXML, null);
        }
        
        /// <summary>
        /// Non-blocking form of the results file submission; the integer result arrives in
        /// SubmitResultsFileCompleted.
        /// </summary>
        public void SubmitResultsFileAsync(int districtID, bool districtIDSpecified, int accountID, bool accountIDSpecified, string resultsXML, object userState) {
            // Shared by every pending submission on this instance; only userState tells their
            // completions apart.
            if ((this.SubmitResultsFileOperationCompleted == null)) {
                this.SubmitResultsFileOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSubmitResultsFileOperationCompleted);
            }
            // The argument order must match the blocking method, with each Specified flag directly
            // after its value.
            this.InvokeAsync("SubmitResultsFile", new object[] {
                        districtID,
                        districtIDSpecified,
                        accountID,
                        accountIDSpecified,
                        resultsXML}, this.SubmitResultsFileOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises SubmitResultsFileCompleted with the full result array, error and cancel flag
        /// whenever a subscriber is attached.
        /// </summary>
        private void OnSubmitResultsFileOperationCompleted(object arg) {
            if ((this.SubmitResultsFileCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SubmitResultsFileCompleted(this, new SubmitResultsFileCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Queries a status by submissionID. A false submissionIDSpecified leaves the id out of the
        /// request entirely, and the result comes back as a TasksQueueItemStatus out value with its
        /// own Specified flag.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.quizhub.example/LorvatorOnline/LorvatorOnlineService/GetResultsFileStat" +
            "us", RequestNamespace="http://services.quizhub.example/LorvatorOnline", ResponseNamespace="http://services.quizhub.example/LorvatorOnline", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void GetResultsFileStatus(int submissionID, [System.Xml.Serialization.XmlIgnoreAttribute()] bool submissionIDSpecified, out TasksQueueItemStatus GetResultsFileStatusResult, [System.Xml.Serialization.XmlIgnoreAttribute()] out bool GetResultsFileStatusResultSpecified) {
            // Sends the id and its flag, in signature order.
            object[] results = this.Invoke("GetResultsFileStatus", new object[] {
                        submissionID,
                        submissionIDSpecified});
            // When the flag at index 1 is false, the status holds its type's default value and
            // does not reflect the response.
            GetResultsFileStatusResult = ((TasksQueueItemStatus)(results[0]));
            GetResultsFileStatusResultSpecified = ((bool)(results[1]));
        }
        
        /// <summary>
        /// Forwards null as the caller token.
        /// </summary>
        public void GetResultsFileStatusAsync(int submissionID, bool submissionIDSpecified) {
            this.GetResultsFileStatusAsync(submissionID, submissionIDSpecified, null);
        }
        
        /// <summary>
        /// Non-blocking form of the status query; the status arrives in
        /// GetResultsFileStatusCompleted.
        /// </summary>
        public void GetResultsFileStatusAsync(int submissionID, bool submissionIDSpecified, object userState) {
            // Created on first use; repeated polling reuses the same callback and handler.
            if ((this.GetResultsFileStatusOperationCompleted == null)) {
                this.GetResultsFileStatusOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetResultsFileStatusOperationCompleted);
            }
            this.InvokeAsync("GetResultsFileStatus", new object[] {
                        submissionID,
                        submissionIDSpecified}, this.GetResultsFileStatusOperationCompleted, userState);
        }
        
        /// <summary>
        /// Wraps the outcome for GetResultsFileStatusCompleted and skips it when no handler is
        /// attached.
        /// </summary>
        private void OnGetResultsFileStatusOperationCompleted(object arg) {
            if ((this.GetResultsFileStatusCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetResultsFileStatusCompleted(this, new GetResultsFileStatusCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Items are read in the LorvatorDTO namespace, as for the other DTO arrays. teacherID goes
        /// out only when teacherIDSpecified is true.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.quizhub.example/LorvatorOnline/LorvatorOnlineService/GetTeacherClasses", RequestNamespace="http://services.quizhub.example/LorvatorOnline", ResponseNamespace="http://services.quizhub.example/LorvatorOnline", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        [return: System.Xml.Serialization.XmlArrayItemAttribute(Namespace="http://schemas.datacontract.org/2004/07/LorvatorDTO")]
        public Group[] GetTeacherClasses(int teacherID, [System.Xml.Serialization.XmlIgnoreAttribute()] bool teacherIDSpecified) {
            // Invoke binds teacherID and its flag by position to the parameters of this method.
            object[] results = this.Invoke("GetTeacherClasses", new object[] {
                        teacherID,
                        teacherIDSpecified});
            // The cast yields the deserialized Group array, or null if the response marks the
            // array as nil.
            return ((Group[])(results[0]));
        }
        
        /// <summary>
        /// Forwards null as the caller token.
        /// </summary>
        public void GetTeacherClassesAsync(int teacherID, bool teacherIDSpecified) {
            this.GetTeacherClassesAsync(teacherID, teacherIDSpecified, null);
        }
        
        /// <summary>
        /// Non-blocking form of the class query; the array arrives in GetTeacherClassesCompleted.
        /// </summary>
        public void GetTeacherClassesAsync(int teacherID, bool teacherIDSpecified, object userState) {
            // Built once per instance and shared by all pending class queries.
            if ((this.GetTeacherClassesOperationCompleted == null)) {
                this.GetTeacherClassesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetTeacherClassesOperationCompleted);
            }
            this.InvokeAsync("GetTeacherClasses", new object[] {
                        teacherID,
                        teacherIDSpecified}, this.GetTeacherClassesOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises GetTeacherClassesCompleted with the framework's results, error, cancel flag and
        /// caller token.
        /// </summary>
        private void OnGetTeacherClassesOperationCompleted(object arg) {
            if ((this.GetTeacherClassesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetTeacherClassesCompleted(this, new GetTeacherClassesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// legacyID carries no IsNullable, so a null value is left out of the request rather than
        /// sent as nil. The result is a nullable integer with IsNullable, so the response can
        /// distinguish nil from absent.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.quizhub.example/LorvatorOnline/LorvatorOnlineService/GetIDFromLegacyID" +
            "", RequestNamespace="http://services.quizhub.example/LorvatorOnline", ResponseNamespace="http://services.quizhub.example/LorvatorOnline", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void GetIDFromLegacyID(string legacyID, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] out System.Nullable<int> GetIDFromLegacyIDResult, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] [System.Xml.Serialization.XmlIgnoreAttribute()] out bool GetIDFromLegacyIDResultSpecified) {
            // Only the legacy id is sent; both out values come back in the result array.
            object[] results = this.Invoke("GetIDFromLegacyID", new object[] {
                        legacyID});
            // There are three outcomes. If the flag is false, the element was absent and the value
            // is null. If the flag is true and the value is null, the element was nil. If the flag
            // is true with a number, that number is the mapped id.
            GetIDFromLegacyIDResult = ((System.Nullable<int>)(results[0]));
            GetIDFromLegacyIDResultSpecified = ((bool)(results[1]));
        }
        
        /// <summary>
        /// Forwards null as the caller token.
        /// </summary>
        public void GetIDFromLegacyIDAsync(string legacyID) {
            this.GetIDFromLegacyIDAsync(legacyID, null);
        }
        
        /// <summary>
        /// Non-blocking form of the id lookup; the nullable id arrives in
        /// GetIDFromLegacyIDCompleted.
        /// </summary>
        public void GetIDFromLegacyIDAsync(string legacyID, object userState) {
            // Lazily built once and reused by every pending lookup on this instance.
            if ((this.GetIDFromLegacyIDOperationCompleted == null)) {
                this.GetIDFromLegacyIDOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetIDFromLegacyIDOperationCompleted);
            }
            this.InvokeAsync("GetIDFromLegacyID", new object[] {
                        legacyID}, this.GetIDFromLegacyIDOperationCompleted, userState);
        }
        
        /// <summary>
        /// Passes the lookup outcome to GetIDFromLegacyIDCompleted, including both the value and
        /// its Specified flag in Results.
        /// </summary>
        private void OnGetIDFromLegacyIDOperationCompleted(object arg) {
            if ((this.GetIDFromLegacyIDCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetIDFromLegacyIDCompleted(this, new GetIDFromLegacyIDCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// searchText is nullable, so null is sent as a nil element rather than omitted. Results
        /// are items in the LorvatorDTO namespace.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.quizhub.example/LorvatorOnline/LorvatorOnlineService/GetMatchingEmailDomai" +
            "ns", RequestNamespace="http://services.quizhub.example/LorvatorOnline", ResponseNamespace="http://services.quizhub.example/LorvatorOnline", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        [return: System.Xml.Serialization.XmlArrayItemAttribute(Namespace="http://schemas.datacontract.org/2004/07/LorvatorDTO")]
        public GenericType[] GetMatchingEmailDomains([System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string searchText) {
            // The single search string is bound by position; a null value becomes a nil element as
            // the method's summary states.
            object[] results = this.Invoke("GetMatchingEmailDomains", new object[] {
                        searchText});
            // The cast yields the matched items, or null when the response marks the array as nil.
            return ((GenericType[])(results[0]));
        }
        
        /// <summary>
        /// Forwards null as the caller token.
        /// </summary>
        public void GetMatchingEmailDomainsAsync(string searchText) {
            this.GetMatchingEmailDomainsAsync(searchText, null);
        }
        
        /// <summary>
        /// Non-blocking form of the domain search; matches arrive in
        /// GetMatchingEmailDomainsCompleted.
        /// </summary>
        public void GetMatchingEmailDomainsAsync(string searchText, object userState) {
            // Created on first use, so searches typed in quick succession share one callback and
            // are told apart only by userState.
            if ((this.GetMatchingEmailDomainsOperationCompleted == null)) {
                this.GetMatchingEmailDomainsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetMatchingEmailDomainsOperationCompleted);
            }
            this.InvokeAsync("GetMatchingEmailDomains", new object[] {
                        searchText}, this.GetMatchingEmailDomainsOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises GetMatchingEmailDomainsCompleted; a subscriber receives the results of every
        /// pending search through this one handler.
        /// </summary>
        private void OnGetMatchingEmailDomainsOperationCompleted(object arg) {
            if ((this.GetMatchingEmailDomainsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetMatchingEmailDomainsCompleted(this, new GetMatchingEmailDomainsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// id is a plain integer, so idSpecified false is the only way to leave it out. value is
        /// nullable and goes out as nil when null. The boolean outcome returns through out
        /// parameters.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.quizhub.example/LorvatorOnline/LorvatorOnlineService/UpdateEmailDomain", RequestNamespace="http://services.quizhub.example/LorvatorOnline", ResponseNamespace="http://services.quizhub.example/LorvatorOnline", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void UpdateEmailDomain(int id, [System.Xml.Serialization.XmlIgnoreAttribute()] bool idSpecified, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string value, out bool UpdateEmailDomainResult, [System.Xml.Serialization.XmlIgnoreAttribute()] out bool UpdateEmailDomainResultSpecified) {
            // Sends id, its flag and the new value, in signature order.
            object[] results = this.Invoke("UpdateEmailDomain", new object[] {
                        id,
                        idSpecified,
                        value});
            // A false result is the service's answer only when the flag at index 1 is true. With a
            // false flag, the result is just the default false and says nothing.
            UpdateEmailDomainResult = ((bool)(results[0]));
            UpdateEmailDomainResultSpecified = ((bool)(results[1]));
        }
        
        /// <summary>
        /// Forwards null as the caller token.
        /// </summary>
        public void UpdateEmailDomainAsync(int id, bool idSpecified, string value) {
            this.UpdateEmailDomainAsync(id, idSpecified, value, null);
        }
        
        /// <summary>
        /// Non-blocking form of the domain update; the outcome arrives in
        /// UpdateEmailDomainCompleted.
        /// </summary>
        public void UpdateEmailDomainAsync(int id, bool idSpecified, string value, object userState) {
            // Built once per instance and shared by all pending updates.
            if ((this.UpdateEmailDomainOperationCompleted == null)) {
                this.UpdateEmailDomainOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdateEmailDomainOperationCompleted);
            }
            this.InvokeAsync("UpdateEmailDomain", new object[] {
                        id,
                        idSpecified,
                        value}, this.UpdateEmailDomainOperationCompleted, userState);
        }
        
        /// <summary>
        /// Wraps the update outcome and raises UpdateEmailDomainCompleted when a subscriber is
        /// present.
        /// </summary>
        private void OnUpdateEmailDomainOperationCompleted(object arg) {
            if ((this.UpdateEmailDomainCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.UpdateEmailDomainCompleted(this, new UpdateEmailDomainCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Sends one nullable string and returns the created item as a GenericType. A nil response
        /// element gives null.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.quizhub.example/LorvatorOnline/LorvatorOnlineService/CreateEmailDomain", RequestNamespace="http://services.quizhub.example/LorvatorOnline", ResponseNamespace="http://services.quizhub.example/LorvatorOnline", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public GenericType CreateEmailDomain([System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string value) {
            // The single value is bound by position; null goes out as a nil element because of
            // IsNullable.
            object[] results = this.Invoke("CreateEmailDomain", new object[] {
                        value});
            // The cast yields the deserialized item, or null for a nil response element.
            return ((GenericType)(results[0]));
        }
        
        /// <summary>
        /// Forwards null as the caller token.
        /// </summary>
        public void CreateEmailDomainAsync(string value) {
            this.CreateEmailDomainAsync(value, null);
        }
        
        /// <summary>
        /// Non-blocking form of domain creation; the new item arrives in
        /// CreateEmailDomainCompleted.
        /// </summary>
        public void CreateEmailDomainAsync(string value, object userState) {
            // Created lazily once and then reused for every later creation call.
            if ((this.CreateEmailDomainOperationCompleted == null)) {
                this.CreateEmailDomainOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCreateEmailDomainOperationCompleted);
            }
            this.InvokeAsync("CreateEmailDomain", new object[] {
                        value}, this.CreateEmailDomainOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises CreateEmailDomainCompleted with the framework's outcome, even when the call
        /// failed.
        /// </summary>
        private void OnCreateEmailDomainOperationCompleted(object arg) {
            if ((this.CreateEmailDomainCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CreateEmailDomainCompleted(this, new CreateEmailDomainCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// As with the update call, id is a plain integer whose presence depends only on
        /// idSpecified. The boolean outcome comes back with its own Specified flag.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.quizhub.example/LorvatorOnline/LorvatorOnlineService/DeleteEmailDomain", RequestNamespace="http://services.quizhub.example/LorvatorOnline", ResponseNamespace="http://services.quizhub.example/LorvatorOnline", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void DeleteEmailDomain(int id, [System.Xml.Serialization.XmlIgnoreAttribute()] bool idSpecified, out bool DeleteEmailDomainResult, [System.Xml.Serialization.XmlIgnoreAttribute()] out bool DeleteEmailDomainResultSpecified) {
            // Sends the id and its flag; nothing else is part of the request.
            object[] results = this.Invoke("DeleteEmailDomain", new object[] {
                        id,
                        idSpecified});
            // Read the result together with the flag at index 1. A false result with a false flag
            // means the response carried no value.
            DeleteEmailDomainResult = ((bool)(results[0]));
            DeleteEmailDomainResultSpecified = ((bool)(results[1]));
        }
        
        /// <summary>
        /// Forwards null as the caller token.
        /// </summary>
        public void DeleteEmailDomainAsync(int id, bool idSpecified) {
            this.DeleteEmailDomainAsync(id, idSpecified, null);
        }
        
        /// <summary>
        /// Non-blocking form of domain deletion; the outcome arrives in DeleteEmailDomainCompleted.
        /// </summary>
        public void DeleteEmailDomainAsync(int id, bool idSpecified, object userState) {
            // Shared by every pending deletion on this instance after the first call builds it.
            if ((this.DeleteEmailDomainOperationCompleted == null)) {
                this.DeleteEmailDomainOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDeleteEmailDomainOperationCompleted);
            }
            this.InvokeAsync("DeleteEmailDomain", new object[] {
                        id,
                        idSpecified}, this.DeleteEmailDomainOperationCompleted, userState);
        }
        
        /// <summary>
        /// Wraps the deletion outcome and raises the event only if a handler is attached.
        /// </summary>
        private void OnDeleteEmailDomainOperationCompleted(object arg) {
            if ((this.DeleteEmailDomainCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.DeleteEmailDomainCompleted(this, new DeleteEmailDomainCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Fetches one item by id. If idSpecified is false, the request carries no id element. The
        /// return is nullable, so a nil element yields null.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.quizhub.example/LorvatorOnline/LorvatorOnlineService/GetEmailDomain", RequestNamespace="http://services.quizhub.example/LorvatorOnline", ResponseNamespace="http://services.quizhub.example/LorvatorOnline", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public GenericType GetEmailDomain(int id, [System.Xml.Serialization.XmlIgnoreAttribute()] bool idSpecified) {
            // id and its flag are bound by position to the method's two parameters.
            object[] results = this.Invoke("GetEmailDomain", new object[] {
                        id,
                        idSpecified});
            // The cast yields the item, or null when the response element is nil.
            return ((GenericType)(results[0]));
        }
        
        /// <summary>
        /// Forwards null as the caller token.
        /// </summary>
        public void GetEmailDomainAsync(int id, bool idSpecified) {
            this.GetEmailDomainAsync(id, idSpecified, null);
        }
        
        /// <summary>
        /// Non-blocking form of the single-item fetch; the item arrives in GetEmailDomainCompleted.
        /// </summary>
        public void GetEmailDomainAsync(int id, bool idSpecified, object userState) {
            // Created on first use and reused afterwards by every fetch on this instance.
            if ((this.GetEmailDomainOperationCompleted == null)) {
                this.GetEmailDomainOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetEmailDomainOperationCompleted);
            }
            this.InvokeAsync("GetEmailDomain", new object[] {
                        id,
                        idSpecified}, this.GetEmailDomainOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises GetEmailDomainCompleted with the framework's results, error, cancel flag and
        /// caller token.
        /// </summary>
        private void OnGetEmailDomainOperationCompleted(object arg) {
            if ((this.GetEmailDomainCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetEmailDomainCompleted(this, new GetEmailDomainCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// Sends a ClearCacheOptions object, serialized as a child element, or nil when it is null.
        /// The boolean outcome comes back through out parameters with a Specified flag.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.quizhub.example/LorvatorOnline/LorvatorOnlineService/ClearWebServicesCac" +
            "he", RequestNamespace="http://services.quizhub.example/LorvatorOnline", ResponseNamespace="http://services.quizhub.example/LorvatorOnline", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void ClearWebServicesCache([System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] ClearCacheOptions clearOptions, out bool ClearWebServicesCacheResult, [System.Xml.Serialization.XmlIgnoreAttribute()] out bool ClearWebServicesCacheResultSpecified) {
            // Only the options object is sent; both out values return in the result array.
            object[] results = this.Invoke("ClearWebServicesCache", new object[] {
                        clearOptions});
            // Index 0 is the boolean outcome and index 1 says whether the response carried it. The
            // outcome counts only when that flag is true.
            ClearWebServicesCacheResult = ((bool)(results[0]));
            ClearWebServicesCacheResultSpecified = ((bool)(results[1]));
        }

        /// <summary>
        /// Forwards null as the caller token.
        /// </summary>
        public void ClearWebServicesCacheAsync(ClearCacheOptions clearOptions) {
            this.ClearWebServicesCacheAsync(clearOptions, null);
        }
        
        /// <summary>
        /// Non-blocking form of the cache clear; the outcome arrives in
        /// ClearWebServicesCacheCompleted.
        /// </summary>
        public void ClearWebServicesCacheAsync(ClearCacheOptions clearOptions, object userState) {
            // Built once per instance and then shared by all pending cache-clear calls.
            if ((this.ClearWebServicesCacheOperationCompleted == null)) {
                this.ClearWebServicesCacheOperationCompleted = new System.Threading.SendOrPostCallback(this.OnClearWebServicesCacheOperationCompleted);
            }
            // Same operation name and single argument as the blocking call, plus the shared
            // callback and caller token.
            this.InvokeAsync("ClearWebServicesCache", new object[] {
                        clearOptions}, this.ClearWebServicesCacheOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion handler for the cache clear. It runs on the context captured at the start of
        /// the call and drops the outcome when no subscriber exists.
        /// </summary>
        private void OnClearWebServicesCacheOperationCompleted(object arg) {
            if ((this.ClearWebServicesCacheCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The args object receives the complete result array, so a handler can read both
                // the outcome and its Specified flag after checking Error.
                this.ClearWebServicesCacheCompleted(this, new ClearWebServicesCacheCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
    }
}
