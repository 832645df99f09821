/*
 * Submits bulk-import data to a SOAP service, either blocking or through the event-based async
 * pattern. The blocking call sends the district, owner and XML payload through Invoke and copies
 * the two returned values into its out parameters. The async overloads send the same values
 * through InvokeAsync, and a shared completion callback raises SubmitBulkImportCompleted. A helper
 * tests whether a URL names localhost on a port of 1024 or above.
 */
namespace Interact.WebServices.DrabeVik {
    
    
    public partial class LorvatorOnline : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.quizhost.example/LorvatorOnline/LorvatorOnlineService/SubmitBulkImport" +
            "", RequestNamespace="http://services.quizhost.example/LorvatorOnline", ResponseNamespace="http://services.quizhost.example/LorvatorOnline", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void SubmitBulkImport(
                    int districtID, 
                    [System.Xml.Serialization.XmlIgnore()] bool districtIDSpecified, 
                    int ownerID, 
                    [System.Xml.Serialization.XmlIgnore()] bool ownerIDSpecified, 
                    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Xml.XmlElement bulkData, 
                    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] out int? SubmitBulkImportResult, 
                    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] [System.Xml.Serialization.XmlIgnore()] out bool SubmitBulkImportResultSpecified) {
            // The argument array must follow the declared parameter order, with each value
            // directly followed by its Specified flag.
            object[] results = this.Invoke("SubmitBulkImport", new object[] {
                        districtID,
                        districtIDSpecified,
                        ownerID,
                        ownerIDSpecified,
                        bulkData});
            // Results arrive in out-parameter order: index 0 is the nullable result and index 1
            // its Specified flag, so a null result stays null.
            SubmitBulkImportResult = ((int?)(results[0]));
            SubmitBulkImportResultSpecified = ((bool)(results[1]));
        }
        
        public void SubmitBulkImportAsync(
                    int districtID, 
                    bool districtIDSpecified, 
                    int ownerID, 
                    bool ownerIDSpecified, 
                    System.Xml.XmlElement bulkData) {
            this.SubmitBulkImportAsync(districtID, districtIDSpecified, ownerID, ownerIDSpecified, bulkData, null);
        }
        
        public void SubmitBulkImportAsync(int districtID, bool districtIDSpecified, int ownerID, bool ownerIDSpecified, System.Xml.XmlElement bulkData, object userState) {
            // The delegate is created on the first async call and kept in the field, so later
            // calls reuse the same callback.
            if ((this.SubmitBulkImportOperationCompleted == null)) {
                this.SubmitBulkImportOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSubmitBulkImportOperationCompleted);
            }
            this.InvokeAsync("SubmitBulkImport", new object[] {
                        districtID,
                        districtIDSpecified,
                        ownerID,
                        ownerIDSpecified,
                        bulkData}, this.SubmitBulkImportOperationCompleted, userState);
        }
        
        private void OnSubmitBulkImportOperationCompleted(object arg) {
            // With no subscriber the completion is dropped, and any error or cancellation in it
            // goes unreported.
            if ((this.SubmitBulkImportCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SubmitBulkImportCompleted(this, new SubmitBulkImportCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        public new void CancelAsync(object userState) {
            base.CancelAsync(userState);
        }
        
        /// <summary>
        /// An empty or null URL returns false before the Uri constructor, which would throw on it.
        /// </summary>
        private bool IsLocalFileSystemWebService(string url) {
            if (((url == null) 
                        || (url == string.Empty))) {
                return false;
            }
            System.Uri wsUri = new System.Uri(url);
            if (((wsUri.Port >= 1024) 
                        && (string.Compare(wsUri.Host, "localHost", System.StringComparison.OrdinalIgnoreCase) == 0))) {
                return true;
            }
            return false;
        }
    }
}
