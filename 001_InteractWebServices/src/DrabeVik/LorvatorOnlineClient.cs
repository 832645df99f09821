/*
 * Calls a remote SOAP service from the client side. Each operation has a blocking method that
 * returns only after the response has been read, and an Async pair that returns at once and
 * reports later through an event. Every call goes through the base protocol's Invoke or
 * InvokeAsync with the operation name and an object array whose order must match the declared
 * parameters, because entries are bound by position. For async calls, a per-operation
 * SendOrPostCallback field is created on first use, InvokeAsync carries the caller's userState,
 * and a private completion handler turns the raw InvokeCompletedEventArgs into a typed event when
 * there is a subscriber. Optional values travel with a paired ...Specified flag that decides
 * whether the element is written at all.
 */
namespace Interact.WebServices.DrabeVik {
    using System.Xml.Serialization;
    using System;
    using System.Web.Services.Protocols;
    using System.ComponentModel;
    using System.Web.Services;
    
    
    public partial class LorvatorOnline : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <summary>
        /// Starts the account-ID uniqueness check without blocking; the outcome is reported only
        /// through IsUniqueAccountAssignedIDCompleted, so a handler should be attached before this
        /// call or the answer is lost. userState comes back unchanged as UserState in the
        /// completion arguments, which lets one handler tell several calls in flight apart.
        /// </summary>
        public void IsUniqueAccountAssignedIDAsync(string assignedID, System.Nullable<int> districtID, bool districtIDSpecified, System.Nullable<int> excludedAccountID, bool excludedAccountIDSpecified, object userState) {
            // The callback delegate is built once per client instance and reused by later calls.
            // It points at the private handler below, which the base class runs when the request
            // finishes.
            if ((this.IsUniqueAccountAssignedIDOperationCompleted == null)) {
                this.IsUniqueAccountAssignedIDOperationCompleted = new System.Threading.SendOrPostCallback(this.OnIsUniqueAccountAssignedIDOperationCompleted);
            }
            // The five values must stay in this order, matching the wire parameters. Swapping
            // districtID and excludedAccountID here would send each value under the other's
            // element name without any compile-time error, since the array is typed only as
            // object.
            this.InvokeAsync("IsUniqueAccountAssignedID", new object[] {
                        assignedID,
                        districtID,
                        districtIDSpecified,
                        excludedAccountID,
                        excludedAccountIDSpecified}, this.IsUniqueAccountAssignedIDOperationCompleted, userState);
        }
        
        /// <summary>
        /// Runs when the asynchronous call ends, whether it succeeded, failed with a fault or was
        /// cancelled. arg is cast to InvokeCompletedEventArgs without a check. With no subscriber
        /// the whole result is dropped silently.
        /// </summary>
        private void OnIsUniqueAccountAssignedIDOperationCompleted(object arg) {
            if ((this.IsUniqueAccountAssignedIDCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results, Error, Cancelled and UserState are copied straight into the typed
                // arguments. A failed call therefore arrives here with Error set instead of
                // throwing on this thread.
                this.IsUniqueAccountAssignedIDCompleted(this, new IsUniqueAccountAssignedIDCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Blocking check of whether a username is free. The attribute sends a document-literal,
        /// wrapped request: one wrapper element named after the operation holds each parameter as a
        /// child element. Each ...Specified parameter is not written as an element of its own;
        /// under the XmlSerializer Specified convention it decides whether the value before it is
        /// sent. Example: districtID 5 with its flag true writes the element, excludedAccountID
        /// null with its flag false omits it, and null with the flag true writes a nil element.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.quizhost.example/LorvatorOnline/LorvatorOnlineService/IsUniqueUsern" +
            "ame", RequestNamespace="http://services.quizhost.example/LorvatorOnline", ResponseNamespace="http://services.quizhost.example/LorvatorOnline", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void IsUniqueUsername([System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string username, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<int> districtID, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] [System.Xml.Serialization.XmlIgnoreAttribute()] bool districtIDSpecified, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<int> excludedAccountID, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] [System.Xml.Serialization.XmlIgnoreAttribute()] bool excludedAccountIDSpecified, out bool IsUniqueUsernameResult, [System.Xml.Serialization.XmlIgnoreAttribute()] out bool IsUniqueUsernameResultSpecified) {
            // Invoke blocks until the response is parsed and returns the result values in
            // declaration order. A SOAP fault surfaces as an exception from this line, so neither
            // out parameter is assigned in that case.
            object[] results = this.Invoke("IsUniqueUsername", new object[] {
                        username,
                        districtID,
                        districtIDSpecified,
                        excludedAccountID,
                        excludedAccountIDSpecified});
            // results[0] is the result element and results[1] its Specified flag. The casts assume
            // the response shape fixed by the attribute above.
            IsUniqueUsernameResult = ((bool)(results[0]));
            // When the response left the result element out, this flag is false and the bool
            // result holds its default of false. Callers should read the flag before treating a
            // false answer as meaningful.
            IsUniqueUsernameResultSpecified = ((bool)(results[1]));
        }
        
        /// <summary>
        /// Convenience overload that passes a null userState. The answer still arrives only through
        /// IsUniqueUsernameCompleted.
        /// </summary>
        public void IsUniqueUsernameAsync(string username, System.Nullable<int> districtID, bool districtIDSpecified, System.Nullable<int> excludedAccountID, bool excludedAccountIDSpecified) {
            this.IsUniqueUsernameAsync(username, districtID, districtIDSpecified, excludedAccountID, excludedAccountIDSpecified, null);
        }
        
        /// <summary>
        /// Non-blocking form of IsUniqueUsername. It returns as soon as the request is queued.
        /// Nothing is returned here, and the out values of the blocking form become Results entries
        /// in the completion arguments.
        /// </summary>
        public void IsUniqueUsernameAsync(string username, System.Nullable<int> districtID, bool districtIDSpecified, System.Nullable<int> excludedAccountID, bool excludedAccountIDSpecified, object userState) {
            // Lazily creates the shared callback so repeated async calls reuse one delegate
            // instead of allocating a new one each time.
            if ((this.IsUniqueUsernameOperationCompleted == null)) {
                this.IsUniqueUsernameOperationCompleted = new System.Threading.SendOrPostCallback(this.OnIsUniqueUsernameOperationCompleted);
            }
            // Same parameter order as the blocking call above. Keeping the two arrays identical
            // matters because both describe the same wire operation.
            this.InvokeAsync("IsUniqueUsername", new object[] {
                        username,
                        districtID,
                        districtIDSpecified,
                        excludedAccountID,
                        excludedAccountIDSpecified}, this.IsUniqueUsernameOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises IsUniqueUsernameCompleted on completion. The typed arguments carry both out
        /// values in Results, so a handler sees the Specified flag as well as the bool.
        /// </summary>
        private void OnIsUniqueUsernameOperationCompleted(object arg) {
            if ((this.IsUniqueUsernameCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.IsUniqueUsernameCompleted(this, new IsUniqueUsernameCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Queues an email on the service. emailTemplate is an enum value sent only when
        /// emailTemplateSpecified is true. emailData is a raw XML element passed through without
        /// any checking of its content, and a null element goes out as nil. The answer comes back
        /// as a nullable int with its own Specified flag.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.quizhost.example/LorvatorOnline/LorvatorOnlineService/SubmitEmailTo" +
            "TasksQueue", RequestNamespace="http://services.quizhost.example/LorvatorOnline", ResponseNamespace="http://services.quizhost.example/LorvatorOnline", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void SubmitEmailToTasksQueue(EmailTemplates emailTemplate, [System.Xml.Serialization.XmlIgnoreAttribute()] bool emailTemplateSpecified, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Xml.XmlElement emailData, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] out System.Nullable<int> SubmitEmailToTasksQueueResult, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] [System.Xml.Serialization.XmlIgnoreAttribute()] out bool SubmitEmailToTasksQueueResultSpecified) {
            // The array holds three entries, though the declaration has five parameters, because
            // the two out parameters are filled from the response, not sent.
            object[] results = this.Invoke("SubmitEmailToTasksQueue", new object[] {
                        emailTemplate,
                        emailTemplateSpecified,
                        emailData});
            // The cast to Nullable<int> accepts a null entry, which is how a nil result element
            // arrives. An absent element is told apart from nil by the flag assigned next.
            SubmitEmailToTasksQueueResult = ((System.Nullable<int>)(results[0]));
            SubmitEmailToTasksQueueResultSpecified = ((bool)(results[1]));
        }
        
        /// <summary>
        /// Overload with a null userState. Use the four-argument form when several queued emails
        /// must be matched to their completions.
        /// </summary>
        public void SubmitEmailToTasksQueueAsync(EmailTemplates emailTemplate, bool emailTemplateSpecified, System.Xml.XmlElement emailData) {
            this.SubmitEmailToTasksQueueAsync(emailTemplate, emailTemplateSpecified, emailData, null);
        }
        
        /// <summary>
        /// Non-blocking form of SubmitEmailToTasksQueue. The returned nullable int and its flag
        /// appear only as Results entries in the completion event.
        /// </summary>
        public void SubmitEmailToTasksQueueAsync(EmailTemplates emailTemplate, bool emailTemplateSpecified, System.Xml.XmlElement emailData, object userState) {
            if ((this.SubmitEmailToTasksQueueOperationCompleted == null)) {
                this.SubmitEmailToTasksQueueOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSubmitEmailToTasksQueueOperationCompleted);
            }
            // The order enum, flag, XML must match the blocking call.
            this.InvokeAsync("SubmitEmailToTasksQueue", new object[] {
                        emailTemplate,
                        emailTemplateSpecified,
                        emailData}, this.SubmitEmailToTasksQueueOperationCompleted, userState);
        }
        
        /// <summary>
        /// Forwards completion to SubmitEmailToTasksQueueCompleted when anyone has subscribed.
        /// Otherwise the result is discarded.
        /// </summary>
        private void OnSubmitEmailToTasksQueueOperationCompleted(object arg) {
            if ((this.SubmitEmailToTasksQueueCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SubmitEmailToTasksQueueCompleted(this, new SubmitEmailToTasksQueueCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// Fetches the status of one task by ID. taskID is a plain int, so it can never be nil;
        /// leaving taskIDSpecified false omits it from the request entirely. The returned object
        /// may be null, because the result element is declared nillable.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.quizhost.example/LorvatorOnline/LorvatorOnlineService/GetTaskStatus", RequestNamespace="http://services.quizhost.example/LorvatorOnline", ResponseNamespace="http://services.quizhost.example/LorvatorOnline", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public TasksQueueItemResult GetTaskStatus(int taskID, [System.Xml.Serialization.XmlIgnoreAttribute()] bool taskIDSpecified) {
            // Invoke blocks the calling thread for the full round trip, so calling this on a UI
            // thread stalls it until the reply or a timeout.
            object[] results = this.Invoke("GetTaskStatus", new object[] {
                        taskID,
                        taskIDSpecified});
            // results[0] is the return value; this operation has no out parameters.
            return ((TasksQueueItemResult)(results[0]));
        }
        
        /// <summary>
        /// Overload with a null userState that defers to the three-argument form.
        /// </summary>
        public void GetTaskStatusAsync(int taskID, bool taskIDSpecified) {
            this.GetTaskStatusAsync(taskID, taskIDSpecified, null);
        }
        
        /// <summary>
        /// Non-blocking form of GetTaskStatus. The returned object, which may be null, is delivered
        /// in Results to GetTaskStatusCompleted.
        /// </summary>
        public void GetTaskStatusAsync(int taskID, bool taskIDSpecified, object userState) {
            if ((this.GetTaskStatusOperationCompleted == null)) {
                this.GetTaskStatusOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetTaskStatusOperationCompleted);
            }
            this.InvokeAsync("GetTaskStatus", new object[] {
                        taskID,
                        taskIDSpecified}, this.GetTaskStatusOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises GetTaskStatusCompleted when it has subscribers. An error or cancellation is
        /// reported through the same event rather than thrown.
        /// </summary>
        private void OnGetTaskStatusOperationCompleted(object arg) {
            if ((this.GetTaskStatusCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetTaskStatusCompleted(this, new GetTaskStatusCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Batch form of GetTaskStatus. The int array is written as one wrapper element whose items
        /// sit in a separate arrays namespace, and the returned items are read from a data-contract
        /// namespace. The serializer matches elements by name and namespace, so altering either
        /// attribute stops items from being recognised. A null array is sent as a nil wrapper,
        /// while the items themselves are declared non-nillable.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.quizhost.example/LorvatorOnline/LorvatorOnlineService/GetTasksStatus", RequestNamespace="http://services.quizhost.example/LorvatorOnline", ResponseNamespace="http://services.quizhost.example/LorvatorOnline", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        [return: System.Xml.Serialization.XmlArrayItemAttribute(Namespace="http://schemas.datacontract.org/2004/07/LorvatorDTO.TasksQueue")]
        public TasksQueueItemResult[] GetTasksStatus([System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)] [System.Xml.Serialization.XmlArrayItemAttribute(Namespace="http://schemas.microsoft.com/2003/10/Serialization/Arrays", IsNullable=false)] int[] taskIDs) {
            // The whole array is a single entry of the parameter array, not spread into one entry
            // per ID.
            object[] results = this.Invoke("GetTasksStatus", new object[] {
                        taskIDs});
            // The result may be null as well as empty, so callers should check for both before
            // iterating.
            return ((TasksQueueItemResult[])(results[0]));
        }
        
        /// <summary>
        /// Overload with a null userState.
        /// </summary>
        public void GetTasksStatusAsync(int[] taskIDs) {
            this.GetTasksStatusAsync(taskIDs, null);
        }
        
        /// <summary>
        /// Non-blocking form of GetTasksStatus. The array is serialized when the request is sent,
        /// so changing it afterwards may still affect what is sent.
        /// </summary>
        public void GetTasksStatusAsync(int[] taskIDs, object userState) {
            if ((this.GetTasksStatusOperationCompleted == null)) {
                this.GetTasksStatusOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetTasksStatusOperationCompleted);
            }
            this.InvokeAsync("GetTasksStatus", new object[] {
                        taskIDs}, this.GetTasksStatusOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises GetTasksStatusCompleted with the raw results and any error or cancellation.
        /// </summary>
        private void OnGetTasksStatusOperationCompleted(object arg) {
            if ((this.GetTasksStatusCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetTasksStatusCompleted(this, new GetTasksStatusCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Lists the tasks of one owner, optionally filtered by queue type. type has three states
        /// on the wire: omitted when typeSpecified is false, nil when it is null and the flag is
        /// true, or an enum value. ownerID is a non-nullable int, so its flag only chooses between
        /// sending the number and omitting it.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.quizhost.example/LorvatorOnline/LorvatorOnlineService/GetOwnerTasks", RequestNamespace="http://services.quizhost.example/LorvatorOnline", ResponseNamespace="http://services.quizhost.example/LorvatorOnline", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        [return: System.Xml.Serialization.XmlArrayItemAttribute(Namespace="http://schemas.datacontract.org/2004/07/LorvatorDTO.TasksQueue")]
        public Task[] GetOwnerTasks([System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<TasksQueueType> type, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] [System.Xml.Serialization.XmlIgnoreAttribute()] bool typeSpecified, int ownerID, [System.Xml.Serialization.XmlIgnoreAttribute()] bool ownerIDSpecified) {
            object[] results = this.Invoke("GetOwnerTasks", new object[] {
                        type,
                        typeSpecified,
                        ownerID,
                        ownerIDSpecified});
            // A null array means the response carried a nil element.
            return ((Task[])(results[0]));
        }
        
        /// <summary>
        /// Overload with a null userState.
        /// </summary>
        public void GetOwnerTasksAsync(System.Nullable<TasksQueueType> type, bool typeSpecified, int ownerID, bool ownerIDSpecified) {
            this.GetOwnerTasksAsync(type, typeSpecified, ownerID, ownerIDSpecified, null);
        }
        
        /// <summary>
        /// Non-blocking form of GetOwnerTasks, with the same four-value order as the blocking call.
        /// </summary>
        public void GetOwnerTasksAsync(System.Nullable<TasksQueueType> type, bool typeSpecified, int ownerID, bool ownerIDSpecified, object userState) {
            if ((this.GetOwnerTasksOperationCompleted == null)) {
                this.GetOwnerTasksOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetOwnerTasksOperationCompleted);
            }
            this.InvokeAsync("GetOwnerTasks", new object[] {
                        type,
                        typeSpecified,
                        ownerID,
                        ownerIDSpecified}, this.GetOwnerTasksOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises GetOwnerTasksCompleted; the Task array reaches the handler as the first Results
        /// entry.
        /// </summary>
        private void OnGetOwnerTasksOperationCompleted(object arg) {
            if ((this.GetOwnerTasksCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetOwnerTasksCompleted(this, new GetOwnerTasksCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Same shape as GetOwnerTasks but scoped by districtID instead of ownerID. The same
        /// three-state rule applies to type, and both methods return the Task array type.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.quizhost.example/LorvatorOnline/LorvatorOnlineService/GetDistrictTas" +
            "ks", RequestNamespace="http://services.quizhost.example/LorvatorOnline", ResponseNamespace="http://services.quizhost.example/LorvatorOnline", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        [return: System.Xml.Serialization.XmlArrayItemAttribute(Namespace="http://schemas.datacontract.org/2004/07/LorvatorDTO.TasksQueue")]
        public Task[] GetDistrictTasks([System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<TasksQueueType> type, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] [System.Xml.Serialization.XmlIgnoreAttribute()] bool typeSpecified, int districtID, [System.Xml.Serialization.XmlIgnoreAttribute()] bool districtIDSpecified) {
            object[] results = this.Invoke("GetDistrictTasks", new object[] {
                        type,
                        typeSpecified,
                        districtID,
                        districtIDSpecified});
            // As in GetOwnerTasks, a nil reply becomes null here rather than an empty array.
            return ((Task[])(results[0]));
        }
        
        /// <summary>
        /// Overload with a null userState.
        /// </summary>
        public void GetDistrictTasksAsync(System.Nullable<TasksQueueType> type, bool typeSpecified, int districtID, bool districtIDSpecified) {
            this.GetDistrictTasksAsync(type, typeSpecified, districtID, districtIDSpecified, null);
        }
        
        /// <summary>
        /// Non-blocking form of GetDistrictTasks. Its completion is raised by the handler below.
        /// </summary>
        public void GetDistrictTasksAsync(System.Nullable<TasksQueueType> type, bool typeSpecified, int districtID, bool districtIDSpecified, object userState) {
            if ((this.GetDistrictTasksOperationCompleted == null)) {
                this.GetDistrictTasksOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetDistrictTasksOperationCompleted);
            }
            this.InvokeAsync("GetDistrictTasks", new object[] {
                        type,
                        typeSpecified,
                        districtID,
                        districtIDSpecified}, this.GetDistrictTasksOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises GetDistrictTasksCompleted only when a handler is attached.
        /// </summary>
        private void OnGetDistrictTasksOperationCompleted(object arg) {
            if ((this.GetDistrictTasksCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetDistrictTasksCompleted(this, new GetDistrictTasksCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Sends the search criteria as a raw XmlElement, so the client does not check its content;
        /// the shape of the XML must match what the service expects. A null element goes out as
        /// nil, and a nil reply comes back as a null ReportingData.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.quizhost.example/LorvatorOnline/LorvatorOnlineService/GetReportingDa" +
            "ta", RequestNamespace="http://services.quizhost.example/LorvatorOnline", ResponseNamespace="http://services.quizhost.example/LorvatorOnline", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public ReportingData GetReportingData([System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Xml.XmlElement searchCriteria) {
            // The single argument is serialized as-is inside the wrapper element.
            object[] results = this.Invoke("GetReportingData", new object[] {
                        searchCriteria});
            return ((ReportingData)(results[0]));
        }
        
        /// <summary>
        /// Overload with a null userState.
        /// </summary>
        public void GetReportingDataAsync(System.Xml.XmlElement searchCriteria) {
            this.GetReportingDataAsync(searchCriteria, null);
        }
        
        /// <summary>
        /// Non-blocking form of GetReportingData. The XmlElement is serialized when the request is
        /// written, so changing it right after this call may still affect what is sent.
        /// </summary>
        public void GetReportingDataAsync(System.Xml.XmlElement searchCriteria, object userState) {
            if ((this.GetReportingDataOperationCompleted == null)) {
                this.GetReportingDataOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetReportingDataOperationCompleted);
            }
            this.InvokeAsync("GetReportingData", new object[] {
                        searchCriteria}, this.GetReportingDataOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises GetReportingDataCompleted with the deserialized ReportingData in Results.
        /// </summary>
        private void OnGetReportingDataOperationCompleted(object arg) {
            if ((this.GetReportingDataCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetReportingDataCompleted(this, new GetReportingDataCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Returns a legend for reporting output. Both filters are nullable ints with their own
        /// flags, so each may independently be omitted, nil or a number. For example, districtID 7
        /// with its flag true and ownerID with its flag false sends only the district element.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.quizhost.example/LorvatorOnline/LorvatorOnlineService/GetReportingLe" +
            "gend", RequestNamespace="http://services.quizhost.example/LorvatorOnline", ResponseNamespace="http://services.quizhost.example/LorvatorOnline", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public ReportingLegend GetReportingLegend([System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<int> districtID, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] [System.Xml.Serialization.XmlIgnoreAttribute()] bool districtIDSpecified, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<int> ownerID, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] [System.Xml.Serialization.XmlIgnoreAttribute()] bool ownerIDSpecified) {
            // Four entries, value then flag for each filter, in the declared order.
            object[] results = this.Invoke("GetReportingLegend", new object[] {
                        districtID,
                        districtIDSpecified,
                        ownerID,
                        ownerIDSpecified});
            return ((ReportingLegend)(results[0]));
        }
        
        /// <summary>
        /// Overload with a null userState.
        /// </summary>
        public void GetReportingLegendAsync(System.Nullable<int> districtID, bool districtIDSpecified, System.Nullable<int> ownerID, bool ownerIDSpecified) {
            this.GetReportingLegendAsync(districtID, districtIDSpecified, ownerID, ownerIDSpecified, null);
        }
        
        /// <summary>
        /// Non-blocking form of GetReportingLegend, reporting through GetReportingLegendCompleted.
        /// </summary>
        public void GetReportingLegendAsync(System.Nullable<int> districtID, bool districtIDSpecified, System.Nullable<int> ownerID, bool ownerIDSpecified, object userState) {
            if ((this.GetReportingLegendOperationCompleted == null)) {
                this.GetReportingLegendOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetReportingLegendOperationCompleted);
            }
            this.InvokeAsync("GetReportingLegend", new object[] {
                        districtID,
                        districtIDSpecified,
                        ownerID,
                        ownerIDSpecified}, this.GetReportingLegendOperationCompleted, userState);
        }
        
        /// <summary>
        /// Forwards completion with the legend in Results, or with Error set if the call failed.
        /// </summary>
        private void OnGetReportingLegendOperationCompleted(object arg) {
            if ((this.GetReportingLegendCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetReportingLegendCompleted(this, new GetReportingLegendCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Combines untyped XML criteria with an accountID. The int itself cannot be nil, and
        /// setting accountIDSpecified false drops it from the request.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.quizhost.example/LorvatorOnline/LorvatorOnlineService/GetStandardsR" +
            "eportingData", RequestNamespace="http://services.quizhost.example/LorvatorOnline", ResponseNamespace="http://services.quizhost.example/LorvatorOnline", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public StandardsReportingData GetStandardsReportingData([System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Xml.XmlElement searchCriteria, int accountID, [System.Xml.Serialization.XmlIgnoreAttribute()] bool accountIDSpecified) {
            // Three entries in declared order; the criteria element is not inspected here.
            object[] results = this.Invoke("GetStandardsReportingData", new object[] {
                        searchCriteria,
                        accountID,
                        accountIDSpecified});
            return ((StandardsReportingData)(results[0]));
        }
        
        /// <summary>
        /// Overload with a null userState.
        /// </summary>
        public void GetStandardsReportingDataAsync(System.Xml.XmlElement searchCriteria, int accountID, bool accountIDSpecified) {
            this.GetStandardsReportingDataAsync(searchCriteria, accountID, accountIDSpecified, null);
        }
        
        /// <summary>
        /// Non-blocking form of GetStandardsReportingData.
        /// </summary>
        public void GetStandardsReportingDataAsync(System.Xml.XmlElement searchCriteria, int accountID, bool accountIDSpecified, object userState) {
            if ((this.GetStandardsReportingDataOperationCompleted == null)) {
                this.GetStandardsReportingDataOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetStandardsReportingDataOperationCompleted);
            }
            this.InvokeAsync("GetStandardsReportingData", new object[] {
                        searchCriteria,
                        accountID,
                        accountIDSpecified}, this.GetStandardsReportingDataOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises GetStandardsReportingDataCompleted with the StandardsReportingData in Results.
        /// </summary>
        private void OnGetStandardsReportingDataOperationCompleted(object arg) {
            if ((this.GetStandardsReportingDataCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetStandardsReportingDataCompleted(this, new GetStandardsReportingDataCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Blocking delete with no result. It returns once the service has replied, and a fault
        /// surfaces as an exception. generateBackupFile is sent only when
        /// generateBackupFileSpecified is true; with the flag false the request carries no backup
        /// choice at all, which differs from sending false.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.quizhost.example/LorvatorOnline/LorvatorOnlineService/DeleteReporti" +
            "ngData", RequestNamespace="http://services.quizhost.example/LorvatorOnline", ResponseNamespace="http://services.quizhost.example/LorvatorOnline", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void DeleteReportingData([System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Xml.XmlElement searchCriteria, int accountID, [System.Xml.Serialization.XmlIgnoreAttribute()] bool accountIDSpecified, bool generateBackupFile, [System.Xml.Serialization.XmlIgnoreAttribute()] bool generateBackupFileSpecified) {
            // The array Invoke returns is ignored because the operation declares neither a return
            // value nor out parameters.
            this.Invoke("DeleteReportingData", new object[] {
                        searchCriteria,
                        accountID,
                        accountIDSpecified,
                        generateBackupFile,
                        generateBackupFileSpecified});
        }
        
        /// <summary>
        /// Overload with a null userState.
        /// </summary>
        public void DeleteReportingDataAsync(System.Xml.XmlElement searchCriteria, int accountID, bool accountIDSpecified, bool generateBackupFile, bool generateBackupFileSpecified) {
            this.DeleteReportingDataAsync(searchCriteria, accountID, accountIDSpecified, generateBackupFile, generateBackupFileSpecified, null);
        }
        
        /// <summary>
        /// Non-blocking delete. Its completion event gives no data, only whether the call failed or
        /// was cancelled.
        /// </summary>
        public void DeleteReportingDataAsync(System.Xml.XmlElement searchCriteria, int accountID, bool accountIDSpecified, bool generateBackupFile, bool generateBackupFileSpecified, object userState) {
            if ((this.DeleteReportingDataOperationCompleted == null)) {
                this.DeleteReportingDataOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDeleteReportingDataOperationCompleted);
            }
            this.InvokeAsync("DeleteReportingData", new object[] {
                        searchCriteria,
                        accountID,
                        accountIDSpecified,
                        generateBackupFile,
                        generateBackupFileSpecified}, this.DeleteReportingDataOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises plain AsyncCompletedEventArgs, as there are no Results to carry. Subscribers can
        /// inspect only Error, Cancelled and UserState.
        /// </summary>
        private void OnDeleteReportingDataOperationCompleted(object arg) {
            if ((this.DeleteReportingDataCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.DeleteReportingDataCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Looks up reporting data for one assignment and one student. Both are plain ints whose
        /// flags decide only whether each is sent. It returns the same ReportingData type as
        /// GetReportingData.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.quizhost.example/LorvatorOnline/LorvatorOnlineService/GetReportingSe" +
            "tByAssignmentID", RequestNamespace="http://services.quizhost.example/LorvatorOnline", ResponseNamespace="http://services.quizhost.example/LorvatorOnline", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public ReportingData GetReportingSetByAssignmentID(int assignmentID, [System.Xml.Serialization.XmlIgnoreAttribute()] bool assignmentIDSpecified, int studentID, [System.Xml.Serialization.XmlIgnoreAttribute()] bool studentIDSpecified) {
            // Order is assignment value, its flag, student value, its flag.
            object[] results = this.Invoke("GetReportingSetByAssignmentID", new object[] {
                        assignmentID,
                        assignmentIDSpecified,
                        studentID,
                        studentIDSpecified});
            return ((ReportingData)(results[0]));
        }
        
        /// <summary>
        /// Overload with a null userState.
        /// </summary>
        public void GetReportingSetByAssignmentIDAsync(int assignmentID, bool assignmentIDSpecified, int studentID, bool studentIDSpecified) {
            this.GetReportingSetByAssignmentIDAsync(assignmentID, assignmentIDSpecified, studentID, studentIDSpecified, null);
        }
        
        /// <summary>
        /// Non-blocking form of GetReportingSetByAssignmentID.
        /// </summary>
        public void GetReportingSetByAssignmentIDAsync(int assignmentID, bool assignmentIDSpecified, int studentID, bool studentIDSpecified, object userState) {
            if ((this.GetReportingSetByAssignmentIDOperationCompleted == null)) {
                this.GetReportingSetByAssignmentIDOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetReportingSetByAssignmentIDOperationCompleted);
            }
            this.InvokeAsync("GetReportingSetByAssignmentID", new object[] {
                        assignmentID,
                        assignmentIDSpecified,
                        studentID,
                        studentIDSpecified}, this.GetReportingSetByAssignmentIDOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises GetReportingSetByAssignmentIDCompleted with the ReportingData in Results.
        /// </summary>
        private void OnGetReportingSetByAssignmentIDOperationCompleted(object arg) {
            if ((this.GetReportingSetByAssignmentIDCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetReportingSetByAssignmentIDCompleted(this, new GetReportingSetByAssignmentIDCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Loads a ReportingSetData by rsId. The return type is the same one
        /// SubmitAnswersFromQuickMarkGrid accepts and returns. rsIdSpecified false omits the ID
        /// from the request.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.quizhost.example/LorvatorOnline/LorvatorOnlineService/GetQuickMarkGr" +
                    "idReportingData", RequestNamespace="http://services.quizhost.example/LorvatorOnline", ResponseNamespace="http://services.quizhost.example/LorvatorOnline", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public ReportingSetData GetQuickMarkGridReportingData(int rsId, [System.Xml.Serialization.XmlIgnoreAttribute()] bool rsIdSpecified) {
            object[] results = this.Invoke("GetQuickMarkGridReportingData", new object[] {
                        rsId,
                        rsIdSpecified});
            // A nil reply arrives as null.
            return ((ReportingSetData)(results[0]));
        }
        
        /// <summary>
        /// Overload with a null userState.
        /// </summary>
        public void GetQuickMarkGridReportingDataAsync(int rsId, bool rsIdSpecified) {
            this.GetQuickMarkGridReportingDataAsync(rsId, rsIdSpecified, null);
        }
        
        /// <summary>
        /// Non-blocking form of GetQuickMarkGridReportingData.
        /// </summary>
        public void GetQuickMarkGridReportingDataAsync(int rsId, bool rsIdSpecified, object userState) {
            if ((this.GetQuickMarkGridReportingDataOperationCompleted == null)) {
                this.GetQuickMarkGridReportingDataOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetQuickMarkGridReportingDataOperationCompleted);
            }
            this.InvokeAsync("GetQuickMarkGridReportingData", new object[] {
                        rsId,
                        rsIdSpecified}, this.GetQuickMarkGridReportingDataOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises GetQuickMarkGridReportingDataCompleted with the ReportingSetData in Results.
        /// </summary>
        private void OnGetQuickMarkGridReportingDataOperationCompleted(object arg) {
            if ((this.GetQuickMarkGridReportingDataCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetQuickMarkGridReportingDataCompleted(this, new GetQuickMarkGridReportingDataCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Sends a whole ReportingSetData and receives one back. The reply is deserialized into a
        /// new object, so changes made by the service appear only in the return value, not in the
        /// instance passed in. A null argument goes out as nil.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.quizhost.example/LorvatorOnline/LorvatorOnlineService/SubmitAnswersF" +
                    "romQuickMarkGrid", RequestNamespace="http://services.quizhost.example/LorvatorOnline", ResponseNamespace="http://services.quizhost.example/LorvatorOnline", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public ReportingSetData SubmitAnswersFromQuickMarkGrid([System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] ReportingSetData reportingSetData) {
            object[] results = this.Invoke("SubmitAnswersFromQuickMarkGrid", new object[] {
                        reportingSetData});
            // results[0] may be null when the reply element is nil.
            return ((ReportingSetData)(results[0]));
        }
        
        /// <summary>
        /// Overload with a null userState.
        /// </summary>
        public void SubmitAnswersFromQuickMarkGridAsync(ReportingSetData reportingSetData) {
            this.SubmitAnswersFromQuickMarkGridAsync(reportingSetData, null);
        }
        
        /// <summary>
        /// Non-blocking form of SubmitAnswersFromQuickMarkGrid. The argument object is serialized
        /// when the request is written, so changing it right after this call may still affect what
        /// is sent.
        /// </summary>
        public void SubmitAnswersFromQuickMarkGridAsync(ReportingSetData reportingSetData, object userState) {
            if ((this.SubmitAnswersFromQuickMarkGridOperationCompleted == null)) {
                this.SubmitAnswersFromQuickMarkGridOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSubmitAnswersFromQuickMarkGridOperationCompleted);
            }
            this.InvokeAsync("SubmitAnswersFromQuickMarkGrid", new object[] {
                        reportingSetData}, this.SubmitAnswersFromQuickMarkGridOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises SubmitAnswersFromQuickMarkGridCompleted with the returned ReportingSetData in
        /// Results. It is a separate instance from the one submitted.
        /// </summary>
        private void OnSubmitAnswersFromQuickMarkGridOperationCompleted(object arg) {
            if ((this.SubmitAnswersFromQuickMarkGridCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SubmitAnswersFromQuickMarkGridCompleted(this, new SubmitAnswersFromQuickMarkGridCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
    }
}
