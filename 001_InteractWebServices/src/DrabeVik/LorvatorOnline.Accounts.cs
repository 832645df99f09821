namespace Interact.WebServices.DrabeVik
{
    using System.Xml.Serialization;
    using System.Web.Services;
    using System.Diagnostics;


    public partial class LorvatorOnline : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <summary>
        /// The SOAP action is two literals joined at compile time and must equal the server's
        /// action exactly. Wrapped Literal puts the parameters inside one element named after the
        /// method, in the given namespace.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.drabevik.com/LorvatorOnline/LorvatorOnlineService/SetPendingTeacherAsTeac" +
            "her", RequestNamespace="http://services.drabevik.com/LorvatorOnline", ResponseNamespace="http://services.drabevik.com/LorvatorOnline", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void SetPendingTeacherAsTeacher(int accountID, [System.Xml.Serialization.XmlIgnoreAttribute()] bool accountIDSpecified, AuditLogActionType actionType, [System.Xml.Serialization.XmlIgnoreAttribute()] bool actionTypeSpecified, out bool SetPendingTeacherAsTeacherResult, [System.Xml.Serialization.XmlIgnoreAttribute()] out bool SetPendingTeacherAsTeacherResultSpecified) {
            // Slots must follow the declared parameter order, because the serializer matches array
            // positions to parameters, not names.
            object[] results = this.Invoke("SetPendingTeacherAsTeacher", new object[] {
                        accountID,
                        accountIDSpecified,
                        actionType,
                        actionTypeSpecified});
            // Invoke returns out values in declaration order: slot 0 is the result, slot 1 its
            // Specified flag.
            SetPendingTeacherAsTeacherResult = ((bool)(results[0]));
            // False means the response had no result element, so a false result above cannot be
            // told from an absent one without this flag.
            SetPendingTeacherAsTeacherResultSpecified = ((bool)(results[1]));
        }
        
        /// <summary>
        /// Forwards a null userState; the completion args then report a null UserState.
        /// </summary>
        public void SetPendingTeacherAsTeacherAsync(int accountID, bool accountIDSpecified, AuditLogActionType actionType, bool actionTypeSpecified) {
            this.SetPendingTeacherAsTeacherAsync(accountID, accountIDSpecified, actionType, actionTypeSpecified, null);
        }
        
        /// <summary>
        /// Returns at once; the outcome arrives only through SetPendingTeacherAsTeacherCompleted.
        /// </summary>
        public void SetPendingTeacherAsTeacherAsync(int accountID, bool accountIDSpecified, AuditLogActionType actionType, bool actionTypeSpecified, object userState) {
            // The callback delegate is made on first use and reused by every later call on this
            // instance.
            if ((this.SetPendingTeacherAsTeacherOperationCompleted == null)) {
                this.SetPendingTeacherAsTeacherOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSetPendingTeacherAsTeacherOperationCompleted);
            }
            // InvokeAsync posts completion through the callback on the synchronization context
            // captured at this call, so a UI caller gets the event on its own thread.
            this.InvokeAsync("SetPendingTeacherAsTeacher", new object[] {
                        accountID,
                        accountIDSpecified,
                        actionType,
                        actionTypeSpecified}, this.SetPendingTeacherAsTeacherOperationCompleted, userState);
        }
        
        /// <summary>
        /// Turns the raw completion into typed args. With no subscriber the outcome, including any
        /// Error, is dropped.
        /// </summary>
        private void OnSetPendingTeacherAsTeacherOperationCompleted(object arg) {
            if ((this.SetPendingTeacherAsTeacherCompleted != null)) {
                // InvokeAsync hands this callback InvokeCompletedEventArgs, which is what makes
                // the cast hold.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results, Error, Cancelled and UserState pass through unchanged.
                this.SetPendingTeacherAsTeacherCompleted(this, new SetPendingTeacherAsTeacherCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// The same wrapped shape as the teacher call, but only the account pair is sent, with no
        /// action type.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.drabevik.com/LorvatorOnline/LorvatorOnlineService/SetPendingStudentAsStude" +
            "nt", RequestNamespace="http://services.drabevik.com/LorvatorOnline", ResponseNamespace="http://services.drabevik.com/LorvatorOnline", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void SetPendingStudentAsStudent(int accountID, [System.Xml.Serialization.XmlIgnoreAttribute()] bool accountIDSpecified, out bool SetPendingStudentAsStudentResult, [System.Xml.Serialization.XmlIgnoreAttribute()] out bool SetPendingStudentAsStudentResultSpecified) {
            // A false accountIDSpecified leaves the accountID element out of the request entirely.
            object[] results = this.Invoke("SetPendingStudentAsStudent", new object[] {
                        accountID,
                        accountIDSpecified});
            // Slot 0 is the result, slot 1 whether the response contained it.
            SetPendingStudentAsStudentResult = ((bool)(results[0]));
            SetPendingStudentAsStudentResultSpecified = ((bool)(results[1]));
        }
        
        /// <summary>
        /// Convenience overload with a null userState.
        /// </summary>
        public void SetPendingStudentAsStudentAsync(int accountID, bool accountIDSpecified) {
            this.SetPendingStudentAsStudentAsync(accountID, accountIDSpecified, null);
        }
        
        /// <summary>
        /// Non-blocking; the outcome comes back only through SetPendingStudentAsStudentCompleted.
        /// </summary>
        public void SetPendingStudentAsStudentAsync(int accountID, bool accountIDSpecified, object userState) {
            // The delegate is created once and reused for every later call.
            if ((this.SetPendingStudentAsStudentOperationCompleted == null)) {
                this.SetPendingStudentAsStudentOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSetPendingStudentAsStudentOperationCompleted);
            }
            this.InvokeAsync("SetPendingStudentAsStudent", new object[] {
                        accountID,
                        accountIDSpecified}, this.SetPendingStudentAsStudentOperationCompleted, userState);
        }
        
        /// <summary>
        /// Without a subscriber the completion, errors included, is discarded.
        /// </summary>
        private void OnSetPendingStudentAsStudentOperationCompleted(object arg) {
            if ((this.SetPendingStudentAsStudentCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SetPendingStudentAsStudentCompleted(this, new SetPendingStudentAsStudentCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// The action string spans two literals; both halves together must match the server's
        /// action.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.drabevik.com/LorvatorOnline/LorvatorOnlineService/SetStudentAccountToPen" +
            "dingStudent", RequestNamespace="http://services.drabevik.com/LorvatorOnline", ResponseNamespace="http://services.drabevik.com/LorvatorOnline", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void SetStudentAccountToPendingStudent(int accountID, [System.Xml.Serialization.XmlIgnoreAttribute()] bool accountIDSpecified, out bool SetStudentAccountToPendingStudentResult, [System.Xml.Serialization.XmlIgnoreAttribute()] out bool SetStudentAccountToPendingStudentResultSpecified) {
            // Argument order matches the parameter list; the serializer pairs them by position.
            object[] results = this.Invoke("SetStudentAccountToPendingStudent", new object[] {
                        accountID,
                        accountIDSpecified});
            // Slot 0 holds the result, slot 1 whether it was present in the response.
            SetStudentAccountToPendingStudentResult = ((bool)(results[0]));
            SetStudentAccountToPendingStudentResultSpecified = ((bool)(results[1]));
        }
        
        public void SetStudentAccountToPendingStudentAsync(int accountID, bool accountIDSpecified) {
            this.SetStudentAccountToPendingStudentAsync(accountID, accountIDSpecified, null);
        }
        
        /// <summary>
        /// Returns immediately; completion is raised on the captured context through the shared
        /// callback.
        /// </summary>
        public void SetStudentAccountToPendingStudentAsync(int accountID, bool accountIDSpecified, object userState) {
            if ((this.SetStudentAccountToPendingStudentOperationCompleted == null)) {
                this.SetStudentAccountToPendingStudentOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSetStudentAccountToPendingStudentOperationCompleted);
            }
            this.InvokeAsync("SetStudentAccountToPendingStudent", new object[] {
                        accountID,
                        accountIDSpecified}, this.SetStudentAccountToPendingStudentOperationCompleted, userState);
        }
        
        /// <summary>
        /// Typed args carry the raw Results array, Error, Cancelled and UserState unchanged.
        /// </summary>
        private void OnSetStudentAccountToPendingStudentOperationCompleted(object arg) {
            if ((this.SetStudentAccountToPendingStudentCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SetStudentAccountToPendingStudentCompleted(this, new SetStudentAccountToPendingStudentCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// The first parameter is named account, not accountID, and that name becomes the request
        /// element; renaming it changes what the server receives.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.drabevik.com/LorvatorOnline/LorvatorOnlineService/DenyPendingTeacherAccou" +
            "nt", RequestNamespace="http://services.drabevik.com/LorvatorOnline", ResponseNamespace="http://services.drabevik.com/LorvatorOnline", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void DenyPendingTeacherAccount(int account, [System.Xml.Serialization.XmlIgnoreAttribute()] bool accountSpecified, out bool DenyPendingTeacherAccountResult, [System.Xml.Serialization.XmlIgnoreAttribute()] out bool DenyPendingTeacherAccountResultSpecified) {
            // The slots follow account, then its Specified flag, as declared.
            object[] results = this.Invoke("DenyPendingTeacherAccount", new object[] {
                        account,
                        accountSpecified});
            // Slot 0 is the result; slot 1 says whether the response included it.
            DenyPendingTeacherAccountResult = ((bool)(results[0]));
            DenyPendingTeacherAccountResultSpecified = ((bool)(results[1]));
        }
        
        public void DenyPendingTeacherAccountAsync(int account, bool accountSpecified) {
            this.DenyPendingTeacherAccountAsync(account, accountSpecified, null);
        }
        
        /// <summary>
        /// Non-blocking; the result reaches callers only through
        /// DenyPendingTeacherAccountCompleted.
        /// </summary>
        public void DenyPendingTeacherAccountAsync(int account, bool accountSpecified, object userState) {
            if ((this.DenyPendingTeacherAccountOperationCompleted == null)) {
                this.DenyPendingTeacherAccountOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDenyPendingTeacherAccountOperationCompleted);
            }
            this.InvokeAsync("DenyPendingTeacherAccount", new object[] {
                        account,
                        accountSpecified}, this.DenyPendingTeacherAccountOperationCompleted, userState);
        }
        
        private void OnDenyPendingTeacherAccountOperationCompleted(object arg) {
            if ((this.DenyPendingTeacherAccountCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.DenyPendingTeacherAccountCompleted(this, new DenyPendingTeacherAccountCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// The single complex argument is marked nullable, so null is sent as a nil element rather
        /// than left out.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.drabevik.com/LorvatorOnline/LorvatorOnlineService/CreateAccount", RequestNamespace="http://services.drabevik.com/LorvatorOnline", ResponseNamespace="http://services.drabevik.com/LorvatorOnline", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void CreateAccount([System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] AccountInformation accountInformation, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] out System.Nullable<int> CreateAccountResult, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] [System.Xml.Serialization.XmlIgnoreAttribute()] out bool CreateAccountResultSpecified) {
            // The request carries only accountInformation; the out parameters exist only in the
            // response.
            object[] results = this.Invoke("CreateAccount", new object[] {
                        accountInformation});
            // The result type is a nullable int, so a nil response element yields null instead of
            // failing the cast.
            CreateAccountResult = ((System.Nullable<int>)(results[0]));
            // This flag is never sent as an element; it only reports whether CreateAccountResult
            // was in the response.
            CreateAccountResultSpecified = ((bool)(results[1]));
        }
        
        public void CreateAccountAsync(AccountInformation accountInformation) {
            this.CreateAccountAsync(accountInformation, null);
        }
        
        /// <summary>
        /// Completion comes through CreateAccountCompleted on the context captured at this call.
        /// </summary>
        public void CreateAccountAsync(AccountInformation accountInformation, object userState) {
            if ((this.CreateAccountOperationCompleted == null)) {
                this.CreateAccountOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCreateAccountOperationCompleted);
            }
            this.InvokeAsync("CreateAccount", new object[] {
                        accountInformation}, this.CreateAccountOperationCompleted, userState);
        }
        
        private void OnCreateAccountOperationCompleted(object arg) {
            if ((this.CreateAccountCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CreateAccountCompleted(this, new CreateAccountCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// The argument shape matches CreateAccount, but the response is a bool pair rather than a
        /// nullable id.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.drabevik.com/LorvatorOnline/LorvatorOnlineService/UpdateAccount", RequestNamespace="http://services.drabevik.com/LorvatorOnline", ResponseNamespace="http://services.drabevik.com/LorvatorOnline", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void UpdateAccount([System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] AccountInformation accountInformation, out bool UpdateAccountResult, [System.Xml.Serialization.XmlIgnoreAttribute()] out bool UpdateAccountResultSpecified) {
            // A null accountInformation goes out as a nil element.
            object[] results = this.Invoke("UpdateAccount", new object[] {
                        accountInformation});
            // Slot 0 is the result, slot 1 its presence flag.
            UpdateAccountResult = ((bool)(results[0]));
            UpdateAccountResultSpecified = ((bool)(results[1]));
        }
        
        public void UpdateAccountAsync(AccountInformation accountInformation) {
            this.UpdateAccountAsync(accountInformation, null);
        }
        
        /// <summary>
        /// The callback delegate is built on first use and kept for later calls.
        /// </summary>
        public void UpdateAccountAsync(AccountInformation accountInformation, object userState) {
            if ((this.UpdateAccountOperationCompleted == null)) {
                this.UpdateAccountOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdateAccountOperationCompleted);
            }
            this.InvokeAsync("UpdateAccount", new object[] {
                        accountInformation}, this.UpdateAccountOperationCompleted, userState);
        }
        
        private void OnUpdateAccountOperationCompleted(object arg) {
            if ((this.UpdateAccountCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.UpdateAccountCompleted(this, new UpdateAccountCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Two ways to leave out the district: districtID null with its flag true sends a nil
        /// element, while the flag false sends no districtID element at all. For example, (5, true,
        /// null, true) sends nil; (5, true, null, false) omits it.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.drabevik.com/LorvatorOnline/LorvatorOnlineService/GetAccountInformationByAc" +
            "countID", RequestNamespace="http://services.drabevik.com/LorvatorOnline", ResponseNamespace="http://services.drabevik.com/LorvatorOnline", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public AccountInformation GetAccountInformationByAccountID(int accountID, [System.Xml.Serialization.XmlIgnoreAttribute()] bool accountIDSpecified, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<int> districtID, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] [System.Xml.Serialization.XmlIgnoreAttribute()] bool districtIDSpecified) {
            // The array holds four slots in declared order; each Specified flag sits right after
            // its value.
            object[] results = this.Invoke("GetAccountInformationByAccountID", new object[] {
                        accountID,
                        accountIDSpecified,
                        districtID,
                        districtIDSpecified});
            // The return is marked nullable, so a nil response comes back as null.
            return ((AccountInformation)(results[0]));
        }
        
        public void GetAccountInformationByAccountIDAsync(int accountID, bool accountIDSpecified, System.Nullable<int> districtID, bool districtIDSpecified) {
            this.GetAccountInformationByAccountIDAsync(accountID, accountIDSpecified, districtID, districtIDSpecified, null);
        }
        
        /// <summary>
        /// Non-blocking; the account arrives through GetAccountInformationByAccountIDCompleted.
        /// </summary>
        public void GetAccountInformationByAccountIDAsync(int accountID, bool accountIDSpecified, System.Nullable<int> districtID, bool districtIDSpecified, object userState) {
            if ((this.GetAccountInformationByAccountIDOperationCompleted == null)) {
                this.GetAccountInformationByAccountIDOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetAccountInformationByAccountIDOperationCompleted);
            }
            this.InvokeAsync("GetAccountInformationByAccountID", new object[] {
                        accountID,
                        accountIDSpecified,
                        districtID,
                        districtIDSpecified}, this.GetAccountInformationByAccountIDOperationCompleted, userState);
        }
        
        /// <summary>
        /// Nothing happens without a subscriber, so an Error from the call goes unseen.
        /// </summary>
        private void OnGetAccountInformationByAccountIDOperationCompleted(object arg) {
            if ((this.GetAccountInformationByAccountIDCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetAccountInformationByAccountIDCompleted(this, new GetAccountInformationByAccountIDCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// The query travels as one XML string that is escaped as text, not embedded as markup in
        /// the envelope.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.drabevik.com/LorvatorOnline/LorvatorOnlineService/FindAccounts", RequestNamespace="http://services.drabevik.com/LorvatorOnline", ResponseNamespace="http://services.drabevik.com/LorvatorOnline", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public SearchResultOfAccountInformationpH8c0t0I FindAccounts([System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string xmlData) {
            // A null xmlData is sent as a nil element.
            object[] results = this.Invoke("FindAccounts", new object[] {
                        xmlData});
            // The result type name is used exactly as declared; the return may be null.
            return ((SearchResultOfAccountInformationpH8c0t0I)(results[0]));
        }
        
        public void FindAccountsAsync(string xmlData) {
            this.FindAccountsAsync(xmlData, null);
        }
        
        /// <summary>
        /// Completion is raised through FindAccountsCompleted on the captured context.
        /// </summary>
        public void FindAccountsAsync(string xmlData, object userState) {
            if ((this.FindAccountsOperationCompleted == null)) {
                this.FindAccountsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnFindAccountsOperationCompleted);
            }
            this.InvokeAsync("FindAccounts", new object[] {
                        xmlData}, this.FindAccountsOperationCompleted, userState);
        }
        
        private void OnFindAccountsOperationCompleted(object arg) {
            if ((this.FindAccountsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.FindAccountsCompleted(this, new FindAccountsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// The return is a nullable string, so callers must handle null.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.drabevik.com/LorvatorOnline/LorvatorOnlineService/GetAccountPassword", RequestNamespace="http://services.drabevik.com/LorvatorOnline", ResponseNamespace="http://services.drabevik.com/LorvatorOnline", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string GetAccountPassword(int accountID, [System.Xml.Serialization.XmlIgnoreAttribute()] bool accountIDSpecified) {
            // Slots are accountID, then its Specified flag; a false flag omits the id from the
            // request.
            object[] results = this.Invoke("GetAccountPassword", new object[] {
                        accountID,
                        accountIDSpecified});
            return ((string)(results[0]));
        }
        
        public void GetAccountPasswordAsync(int accountID, bool accountIDSpecified) {
            this.GetAccountPasswordAsync(accountID, accountIDSpecified, null);
        }
        
        public void GetAccountPasswordAsync(int accountID, bool accountIDSpecified, object userState) {
            if ((this.GetAccountPasswordOperationCompleted == null)) {
                this.GetAccountPasswordOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetAccountPasswordOperationCompleted);
            }
            this.InvokeAsync("GetAccountPassword", new object[] {
                        accountID,
                        accountIDSpecified}, this.GetAccountPasswordOperationCompleted, userState);
        }
        
        private void OnGetAccountPasswordOperationCompleted(object arg) {
            if ((this.GetAccountPasswordCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetAccountPasswordCompleted(this, new GetAccountPasswordCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// This method spells the district parameter districtId, while the other calls use
        /// districtID. XML is case-sensitive, so the two spellings are different elements on the
        /// wire.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.drabevik.com/LorvatorOnline/LorvatorOnlineService/RetrieveForgottenPa" +
            "ssword", RequestNamespace="http://services.drabevik.com/LorvatorOnline", ResponseNamespace="http://services.drabevik.com/LorvatorOnline", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public PasswordRetrievalResult RetrieveForgottenPassword([System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string username, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<int> districtId, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] [System.Xml.Serialization.XmlIgnoreAttribute()] bool districtIdSpecified) {
            // Slots are username, districtId and its flag, in declared order.
            object[] results = this.Invoke("RetrieveForgottenPassword", new object[] {
                        username,
                        districtId,
                        districtIdSpecified});
            // The result may be null because the return is marked nullable.
            return ((PasswordRetrievalResult)(results[0]));
        }
        
        public void RetrieveForgottenPasswordAsync(string username, System.Nullable<int> districtId, bool districtIdSpecified) {
            this.RetrieveForgottenPasswordAsync(username, districtId, districtIdSpecified, null);
        }
        
        /// <summary>
        /// Non-blocking; the outcome arrives through RetrieveForgottenPasswordCompleted.
        /// </summary>
        public void RetrieveForgottenPasswordAsync(string username, System.Nullable<int> districtId, bool districtIdSpecified, object userState) {
            if ((this.RetrieveForgottenPasswordOperationCompleted == null)) {
                this.RetrieveForgottenPasswordOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRetrieveForgottenPasswordOperationCompleted);
            }
            this.InvokeAsync("RetrieveForgottenPassword", new object[] {
                        username,
                        districtId,
                        districtIdSpecified}, this.RetrieveForgottenPasswordOperationCompleted, userState);
        }
        
        private void OnRetrieveForgottenPasswordOperationCompleted(object arg) {
            if ((this.RetrieveForgottenPasswordCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.RetrieveForgottenPasswordCompleted(this, new RetrieveForgottenPasswordCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Takes a PasswordRetrievalResult as its argument, the same type RetrieveForgottenPassword
        /// returns.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.drabevik.com/LorvatorOnline/LorvatorOnlineService/SubmitPasswordRetrie" +
            "valEmailToTaskQueue", RequestNamespace="http://services.drabevik.com/LorvatorOnline", ResponseNamespace="http://services.drabevik.com/LorvatorOnline", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void SubmitPasswordRetrievalEmailToTaskQueue([System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] PasswordRetrievalResult passwordRetrievalResult, out bool SubmitPasswordRetrievalEmailToTaskQueueResult, [System.Xml.Serialization.XmlIgnoreAttribute()] out bool SubmitPasswordRetrievalEmailToTaskQueueResultSpecified) {
            // A null passwordRetrievalResult goes out as a nil element.
            object[] results = this.Invoke("SubmitPasswordRetrievalEmailToTaskQueue", new object[] {
                        passwordRetrievalResult});
            // Slot 0 is the result, slot 1 whether the response held it.
            SubmitPasswordRetrievalEmailToTaskQueueResult = ((bool)(results[0]));
            SubmitPasswordRetrievalEmailToTaskQueueResultSpecified = ((bool)(results[1]));
        }
        
        public void SubmitPasswordRetrievalEmailToTaskQueueAsync(PasswordRetrievalResult passwordRetrievalResult) {
            this.SubmitPasswordRetrievalEmailToTaskQueueAsync(passwordRetrievalResult, null);
        }
        
        public void SubmitPasswordRetrievalEmailToTaskQueueAsync(PasswordRetrievalResult passwordRetrievalResult, object userState) {
            if ((this.SubmitPasswordRetrievalEmailToTaskQueueOperationCompleted == null)) {
                this.SubmitPasswordRetrievalEmailToTaskQueueOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSubmitPasswordRetrievalEmailToTaskQueueOperationCompleted);
            }
            this.InvokeAsync("SubmitPasswordRetrievalEmailToTaskQueue", new object[] {
                        passwordRetrievalResult}, this.SubmitPasswordRetrievalEmailToTaskQueueOperationCompleted, userState);
        }
        
        private void OnSubmitPasswordRetrievalEmailToTaskQueueOperationCompleted(object arg) {
            if ((this.SubmitPasswordRetrievalEmailToTaskQueueCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SubmitPasswordRetrievalEmailToTaskQueueCompleted(this, new SubmitPasswordRetrievalEmailToTaskQueueCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Same as the call above plus a partnerCode pair; a false partnerCodeSpecified omits the
        /// code entirely, while null with true sends nil.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.drabevik.com/LorvatorOnline/LorvatorOnlineService/SubmitPasswordRetrie" +
            "valEmailToTaskQueueWithPartner", RequestNamespace="http://services.drabevik.com/LorvatorOnline", ResponseNamespace="http://services.drabevik.com/LorvatorOnline", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void SubmitPasswordRetrievalEmailToTaskQueueWithPartner([System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] PasswordRetrievalResult passwordRetrievalResult, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<int> partnerCode, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] [System.Xml.Serialization.XmlIgnoreAttribute()] bool partnerCodeSpecified, out bool SubmitPasswordRetrievalEmailToTaskQueueWithPartnerResult, [System.Xml.Serialization.XmlIgnoreAttribute()] out bool SubmitPasswordRetrievalEmailToTaskQueueWithPartnerResultSpecified) {
            // Slots are passwordRetrievalResult, partnerCode and its flag, in declared order.
            object[] results = this.Invoke("SubmitPasswordRetrievalEmailToTaskQueueWithPartner", new object[] {
                        passwordRetrievalResult,
                        partnerCode,
                        partnerCodeSpecified});
            // The result and its presence flag occupy the first two slots.
            SubmitPasswordRetrievalEmailToTaskQueueWithPartnerResult = ((bool)(results[0]));
            SubmitPasswordRetrievalEmailToTaskQueueWithPartnerResultSpecified = ((bool)(results[1]));
        }
        
        public void SubmitPasswordRetrievalEmailToTaskQueueWithPartnerAsync(PasswordRetrievalResult passwordRetrievalResult, System.Nullable<int> partnerCode, bool partnerCodeSpecified) {
            this.SubmitPasswordRetrievalEmailToTaskQueueWithPartnerAsync(passwordRetrievalResult, partnerCode, partnerCodeSpecified, null);
        }
        
        /// <summary>
        /// Completion comes only through
        /// SubmitPasswordRetrievalEmailToTaskQueueWithPartnerCompleted.
        /// </summary>
        public void SubmitPasswordRetrievalEmailToTaskQueueWithPartnerAsync(PasswordRetrievalResult passwordRetrievalResult, System.Nullable<int> partnerCode, bool partnerCodeSpecified, object userState) {
            if ((this.SubmitPasswordRetrievalEmailToTaskQueueWithPartnerOperationCompleted == null)) {
                this.SubmitPasswordRetrievalEmailToTaskQueueWithPartnerOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSubmitPasswordRetrievalEmailToTaskQueueWithPartnerOperationCompleted);
            }
            this.InvokeAsync("SubmitPasswordRetrievalEmailToTaskQueueWithPartner", new object[] {
                        passwordRetrievalResult,
                        partnerCode,
                        partnerCodeSpecified}, this.SubmitPasswordRetrievalEmailToTaskQueueWithPartnerOperationCompleted, userState);
        }
        
        private void OnSubmitPasswordRetrievalEmailToTaskQueueWithPartnerOperationCompleted(object arg) {
            if ((this.SubmitPasswordRetrievalEmailToTaskQueueWithPartnerCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SubmitPasswordRetrievalEmailToTaskQueueWithPartnerCompleted(this, new SubmitPasswordRetrievalEmailToTaskQueueWithPartnerCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Both ids are int, so swapping administratorID and accountID still compiles but sends a
        /// different request.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.drabevik.com/LorvatorOnline/LorvatorOnlineService/DeleteAccount", RequestNamespace="http://services.drabevik.com/LorvatorOnline", ResponseNamespace="http://services.drabevik.com/LorvatorOnline", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void DeleteAccount(int administratorID, [System.Xml.Serialization.XmlIgnoreAttribute()] bool administratorIDSpecified, int accountID, [System.Xml.Serialization.XmlIgnoreAttribute()] bool accountIDSpecified, out bool DeleteAccountResult, [System.Xml.Serialization.XmlIgnoreAttribute()] out bool DeleteAccountResultSpecified) {
            // Order is administratorID, its flag, accountID, its flag; the serializer pairs them
            // by position.
            object[] results = this.Invoke("DeleteAccount", new object[] {
                        administratorID,
                        administratorIDSpecified,
                        accountID,
                        accountIDSpecified});
            // Slot 0 is the result; slot 1 says whether the response held it.
            DeleteAccountResult = ((bool)(results[0]));
            DeleteAccountResultSpecified = ((bool)(results[1]));
        }
        
        public void DeleteAccountAsync(int administratorID, bool administratorIDSpecified, int accountID, bool accountIDSpecified) {
            this.DeleteAccountAsync(administratorID, administratorIDSpecified, accountID, accountIDSpecified, null);
        }
        
        /// <summary>
        /// Non-blocking; the outcome arrives through DeleteAccountCompleted.
        /// </summary>
        public void DeleteAccountAsync(int administratorID, bool administratorIDSpecified, int accountID, bool accountIDSpecified, object userState) {
            if ((this.DeleteAccountOperationCompleted == null)) {
                this.DeleteAccountOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDeleteAccountOperationCompleted);
            }
            this.InvokeAsync("DeleteAccount", new object[] {
                        administratorID,
                        administratorIDSpecified,
                        accountID,
                        accountIDSpecified}, this.DeleteAccountOperationCompleted, userState);
        }
        
        /// <summary>
        /// With no subscriber the completion, including any Error, is discarded.
        /// </summary>
        private void OnDeleteAccountOperationCompleted(object arg) {
            if ((this.DeleteAccountCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.DeleteAccountCompleted(this, new DeleteAccountCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Each of the three nullable inputs can be sent as a value or nil, and the two with
        /// Specified flags can also be omitted.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.drabevik.com/LorvatorOnline/LorvatorOnlineService/IsUniqueAccountAssign" +
            "edID", RequestNamespace="http://services.drabevik.com/LorvatorOnline", ResponseNamespace="http://services.drabevik.com/LorvatorOnline", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void IsUniqueAccountAssignedID([System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string assignedID, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<int> districtID, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] [System.Xml.Serialization.XmlIgnoreAttribute()] bool districtIDSpecified, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<int> excludedAccountID, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] [System.Xml.Serialization.XmlIgnoreAttribute()] bool excludedAccountIDSpecified, out bool IsUniqueAccountAssignedIDResult, [System.Xml.Serialization.XmlIgnoreAttribute()] out bool IsUniqueAccountAssignedIDResultSpecified) {
            // Five slots in declared order; each Specified flag follows its value.
            object[] results = this.Invoke("IsUniqueAccountAssignedID", new object[] {
                        assignedID,
                        districtID,
                        districtIDSpecified,
                        excludedAccountID,
                        excludedAccountIDSpecified});
            // Slot 0 is the result, slot 1 whether the response contained it.
            IsUniqueAccountAssignedIDResult = ((bool)(results[0]));
            IsUniqueAccountAssignedIDResultSpecified = ((bool)(results[1]));
        }
        
        /// <summary>
        /// Forwards a null userState, so the completion args report a null UserState.
        /// </summary>
        public void IsUniqueAccountAssignedIDAsync(string assignedID, System.Nullable<int> districtID, bool districtIDSpecified, System.Nullable<int> excludedAccountID, bool excludedAccountIDSpecified) {
            this.IsUniqueAccountAssignedIDAsync(assignedID, districtID, districtIDSpecified, excludedAccountID, excludedAccountIDSpecified, null);
        }
    }
}
