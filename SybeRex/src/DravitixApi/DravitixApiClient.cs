namespace SybeRex.DravitixApi {
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="AutoRouteDetails.recordColour", Namespace="http://schemas.datacontract.org/2004/07/dravitix_platform")]
    public enum AutoRouteDetailsrecordColour : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Black = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Green = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Fuchsia = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Gray = 3,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Maroon = 4,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Navy = 5,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Orange = 6,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Red = 7,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="CustomerDetails.SystemServices", Namespace="http://schemas.datacontract.org/2004/07/dravitix_platform")]
    public enum CustomerDetailsSystemServices : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DRAVITIX = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DiaryBook = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Software = 2,
    }
}

namespace SybeRex.DravitixApi {
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="ClientGroupDetails", Namespace="http://schemas.datacontract.org/2004/07/")]
    public class ClientGroupDetails : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private long AutocodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private long ClientCountField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private long CustomerCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string NameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ShortCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private long UserCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string UserNameField;
        
        [System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long Autocode {
            get {
                return this.AutocodeField;
            }
            set {
                if ((this.AutocodeField.Equals(value) != true)) {
                    this.AutocodeField = value;
                    this.RaisePropertyChanged("Autocode");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long ClientCount {
            get {
                return this.ClientCountField;
            }
            set {
                if ((this.ClientCountField.Equals(value) != true)) {
                    this.ClientCountField = value;
                    this.RaisePropertyChanged("ClientCount");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long CustomerCode {
            get {
                return this.CustomerCodeField;
            }
            set {
                if ((this.CustomerCodeField.Equals(value) != true)) {
                    this.CustomerCodeField = value;
                    this.RaisePropertyChanged("CustomerCode");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Name {
            get {
                return this.NameField;
            }
            set {
                if ((object.ReferenceEquals(this.NameField, value) != true)) {
                    this.NameField = value;
                    this.RaisePropertyChanged("Name");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ShortCode {
            get {
                return this.ShortCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.ShortCodeField, value) != true)) {
                    this.ShortCodeField = value;
                    this.RaisePropertyChanged("ShortCode");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long UserCode {
            get {
                return this.UserCodeField;
            }
            set {
                if ((this.UserCodeField.Equals(value) != true)) {
                    this.UserCodeField = value;
                    this.RaisePropertyChanged("UserCode");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string UserName {
            get {
                return this.UserNameField;
            }
            set {
                if ((object.ReferenceEquals(this.UserNameField, value) != true)) {
                    this.UserNameField = value;
                    this.RaisePropertyChanged("UserName");
                }
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="ClientGroupMapDetails", Namespace="http://schemas.datacontract.org/2004/07/")]
    public class ClientGroupMapDetails : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private long AutocodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private long ClientCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ClientNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private long CustomerCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private long EventCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private long GroupCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string GroupNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.DateTime JoinDateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private long UserCodeField;
        
        [System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long Autocode {
            get {
                return this.AutocodeField;
            }
            set {
                if ((this.AutocodeField.Equals(value) != true)) {
                    this.AutocodeField = value;
                    this.RaisePropertyChanged("Autocode");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long ClientCode {
            get {
                return this.ClientCodeField;
            }
            set {
                if ((this.ClientCodeField.Equals(value) != true)) {
                    this.ClientCodeField = value;
                    this.RaisePropertyChanged("ClientCode");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ClientName {
            get {
                return this.ClientNameField;
            }
            set {
                if ((object.ReferenceEquals(this.ClientNameField, value) != true)) {
                    this.ClientNameField = value;
                    this.RaisePropertyChanged("ClientName");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long CustomerCode {
            get {
                return this.CustomerCodeField;
            }
            set {
                if ((this.CustomerCodeField.Equals(value) != true)) {
                    this.CustomerCodeField = value;
                    this.RaisePropertyChanged("CustomerCode");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long EventCode {
            get {
                return this.EventCodeField;
            }
            set {
                if ((this.EventCodeField.Equals(value) != true)) {
                    this.EventCodeField = value;
                    this.RaisePropertyChanged("EventCode");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long GroupCode {
            get {
                return this.GroupCodeField;
            }
            set {
                if ((this.GroupCodeField.Equals(value) != true)) {
                    this.GroupCodeField = value;
                    this.RaisePropertyChanged("GroupCode");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string GroupName {
            get {
                return this.GroupNameField;
            }
            set {
                if ((object.ReferenceEquals(this.GroupNameField, value) != true)) {
                    this.GroupNameField = value;
                    this.RaisePropertyChanged("GroupName");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime JoinDate {
            get {
                return this.JoinDateField;
            }
            set {
                if ((this.JoinDateField.Equals(value) != true)) {
                    this.JoinDateField = value;
                    this.RaisePropertyChanged("JoinDate");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long UserCode {
            get {
                return this.UserCodeField;
            }
            set {
                if ((this.UserCodeField.Equals(value) != true)) {
                    this.UserCodeField = value;
                    this.RaisePropertyChanged("UserCode");
                }
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}

namespace SybeRex.DravitixApi {
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="MessageJobQuote", Namespace="http://schemas.datacontract.org/2004/07/dravitix_platform")]
    public class MessageJobQuote : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private long clientCodeField;
        
        private long countryCodeField;
        
        private string countryNameField;
        
        private short currencyCodeField;
        
        private long listCodeField;
        
        private decimal pricePerItemField;
        
        private long quantityField;
        
        private string sourceNameField;
        
        private decimal totalField;
        
        private decimal vatRateField;
        
        [System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public long clientCode {
            get {
                return this.clientCodeField;
            }
            set {
                if ((this.clientCodeField.Equals(value) != true)) {
                    this.clientCodeField = value;
                    this.RaisePropertyChanged("clientCode");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public long countryCode {
            get {
                return this.countryCodeField;
            }
            set {
                if ((this.countryCodeField.Equals(value) != true)) {
                    this.countryCodeField = value;
                    this.RaisePropertyChanged("countryCode");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public string countryName {
            get {
                return this.countryNameField;
            }
            set {
                if ((object.ReferenceEquals(this.countryNameField, value) != true)) {
                    this.countryNameField = value;
                    this.RaisePropertyChanged("countryName");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public short currencyCode {
            get {
                return this.currencyCodeField;
            }
            set {
                if ((this.currencyCodeField.Equals(value) != true)) {
                    this.currencyCodeField = value;
                    this.RaisePropertyChanged("currencyCode");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public long listCode {
            get {
                return this.listCodeField;
            }
            set {
                if ((this.listCodeField.Equals(value) != true)) {
                    this.listCodeField = value;
                    this.RaisePropertyChanged("listCode");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public decimal pricePerItem {
            get {
                return this.pricePerItemField;
            }
            set {
                if ((this.pricePerItemField.Equals(value) != true)) {
                    this.pricePerItemField = value;
                    this.RaisePropertyChanged("pricePerItem");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public long quantity {
            get {
                return this.quantityField;
            }
            set {
                if ((this.quantityField.Equals(value) != true)) {
                    this.quantityField = value;
                    this.RaisePropertyChanged("quantity");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public string sourceName {
            get {
                return this.sourceNameField;
            }
            set {
                if ((object.ReferenceEquals(this.sourceNameField, value) != true)) {
                    this.sourceNameField = value;
                    this.RaisePropertyChanged("sourceName");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public decimal total {
            get {
                return this.totalField;
            }
            set {
                if ((this.totalField.Equals(value) != true)) {
                    this.totalField = value;
                    this.RaisePropertyChanged("total");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public decimal vatRate {
            get {
                return this.vatRateField;
            }
            set {
                if ((this.vatRateField.Equals(value) != true)) {
                    this.vatRateField = value;
                    this.RaisePropertyChanged("vatRate");
                }
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}

namespace SybeRex.DravitixApi {
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class DravitixApiClient : System.ServiceModel.ClientBase<IDravitixApi>, IDravitixApi {
        
        /// <remarks/>
        public DravitixApiClient() {
        }
        
        /// <remarks/>
        public DravitixApiClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        /// <remarks/>
        public DravitixApiClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        /// <remarks/>
        public DravitixApiClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        /// <remarks/>
        public DravitixApiClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }

        /// <remarks/>
        public dravitix_webservice_response SubmitEmailJob(long handle, MessageRecipientDetails[] recipients, MessageJobDetails JobSettings)
        {
            return base.Channel.SubmitEmailJob(handle, recipients, JobSettings);
        }

        /// <remarks/>
        public dravitix_webservice_response UploadEmailImage(string fileName, byte[] imageData)
        {
            return base.Channel.UploadEmailImage(fileName, imageData);
        }
        
        /// <remarks/>
        public dravitix_webservice_response SubmitEmailMessage(long handle, MessageDetails Message, bool sentByClient)
        {
            return base.Channel.SubmitEmailMessage(handle, Message, sentByClient);
        }

        /// <remarks/>
        public dravitix_webservice_response SubmitEmailJob_Remote(long handle, MessageRecipientDetails[] recipients, MessageJobDetails JobSettings)
        {
            return base.Channel.SubmitEmailJob_Remote(handle, recipients, JobSettings);
        }
        
        /// <remarks/>
        public dravitix_webservice_response ClearGrabbedEmails_Remote(long handle)
        {
            return base.Channel.ClearGrabbedEmails_Remote(handle);
        }
        
        /// <remarks/>
        public MessageDetails[] GrabEmailsToSend_Remote(long handle, int limit)
        {
            return base.Channel.GrabEmailsToSend_Remote(handle, limit);
        }
        
        /// <remarks/>
        public dravitix_webservice_response UpdateEmailStatus_Remote(long handle, MessageDetails msg)
        {
            return base.Channel.UpdateEmailStatus_Remote(handle, msg);
        }
        
        /// <remarks/>
        public MessageJobDetails GetEmailJobAndDocs_Remote(long handle, long jobCode)
        {
            return base.Channel.GetEmailJobAndDocs_Remote(handle, jobCode);
        }
        
        /// <remarks/>
        public CountryDetails[] GetCountryList()
        {
            return base.Channel.GetCountryList();
        }
        
        /// <remarks/>
        public dravitix_webservice_response IsUniqueUserId(string userId) {
            return base.Channel.IsUniqueUserId(userId);
        }

        /// <remarks/>
        public dravitix_webservice_response SoftwareCustomerRegister(string company, string add1, string add2, string add3, long countryCode, string email, string password, string firstName, string lastName, string senderId, string source, CustomerDetailsSystemServices whichService)
        {
            return base.Channel.SoftwareCustomerRegister(company, add1, add2, add3, countryCode, email, password, firstName, lastName, senderId, source, whichService);
        }
        
        /// <remarks/>
        public void SoftwareMetric(string software, string action)
        {
            base.Channel.SoftwareMetric(software, action);
        }

        /// <remarks/>
        public CloudFile[] GetCloudFiles(long handle)
        {
            return base.Channel.GetCloudFiles(handle);
        }

        /// <remarks/>
        public dravitix_webservice_response UploadCloudFile(long handle, CloudFile file)
        {
            return base.Channel.UploadCloudFile(handle, file);
        }

        /// <remarks/>
        public dravitix_webservice_response DeleteCloudFile(long handle, CloudFile file)
        {
            return base.Channel.DeleteCloudFile(handle, file);
        }

        /// <remarks/>
        public byte[] GetCloudFileContent(long handle, long cloudFileCode)
        {
            return base.Channel.GetCloudFileContent(handle, cloudFileCode);
        }

        /// <remarks/>
        public dravitix_webservice_response UpdateCloudFileContent(long handle, CloudFile file)
        {
            return base.Channel.UpdateCloudFileContent(handle, file);
        }

        /// <remarks/>
        public PopupDetails[] GetPopupDetails(long handle, long userCode) {
            return base.Channel.GetPopupDetails(handle, userCode);
        }

        /// <remarks/>
        public EswitchContactList[] EswitchGetContactLists(long handle, long customerCode) {
            return base.Channel.EswitchGetContactLists(handle, customerCode);
        }
        
        /// <remarks/>
        public string EswitchGetContactTable(long handle, long customerCode, long listCode) {
            return base.Channel.EswitchGetContactTable(handle, customerCode, listCode);
        }

        /// <remarks/>
        public EswitchTelriZaRecord[] EswitchGetTelriZaWizardData(long handle) {
            return base.Channel.EswitchGetTelriZaWizardData(handle);
        }

        /// <remarks/>
        public dravitix_webservice_response EswitchConvertOldTelriZaQlists(long handle) {
            return base.Channel.EswitchConvertOldTelriZaQlists(handle);
        }


        /// <remarks/>
        public System.Nullable<long> Authenticate(string userID, string authString, string AppCode)
        {
            return base.Channel.Authenticate(userID, authString, AppCode);
        }

        /// <remarks/>
        public System.Nullable<long> AuthenticateClient(string userID, string authString, string clientId, string clientPwd, string AppCode)
        {
            return base.Channel.AuthenticateClient(userID, authString, clientId, clientPwd, AppCode);
        }

        /// <remarks/>
        public bool IsAuthenticated(long paramHandle)
        {
            return base.Channel.IsAuthenticated(paramHandle);
        }

        /// <remarks/>
        public DravitixUser GetDravitixUser(long paramHandle)
        {
            return base.Channel.GetDravitixUser(paramHandle);
        }

        /// <remarks/>
        public string GetLastError(long paramHandle)
        {
            return base.Channel.GetLastError(paramHandle);
        }
        
        /// <remarks/>
        public bool AreSoftwareUpdatesAvailable(string package, int currentVersion)
        {
            return base.Channel.AreSoftwareUpdatesAvailable(package, currentVersion);
        }

        /// <remarks/>
        public System.Nullable<long> GetCountryCode()
        {
            return base.Channel.GetCountryCode();
        }

        /// <remarks/>
        public decimal GetBalance(long paramHandle)
        {
            return base.Channel.GetBalance(paramHandle);
        }

        /// <remarks/>
        public System.Collections.Generic.KeyValuePair<string,string>[] GetInboxes(long handle)
        {
            return base.Channel.GetInboxes(handle);
        }
        
        /// <remarks/>
        public MessageDetails[] GetOutbox(long handle, long userCode, int month, int year)
        {
            return base.Channel.GetOutbox(handle, userCode, month, year);
        }
        
        /// <remarks/>
        public MessageDetails[] GetInbox(long handle, string inboxCode, int month, int year)
        {
            return base.Channel.GetInbox(handle, inboxCode, month, year);
        }

        /// <remarks/>
        public MessageDetails[] GetTextConversation(long handle, string mobileNumber)
        {
            return base.Channel.GetTextConversation(handle, mobileNumber);
        }

        /// <remarks/>
        public byte[] GetFileData(long handle, long msgCode) {
            return base.Channel.GetFileData(handle, msgCode);
        }

        /// <remarks/>
        public byte[] GetFaxPdf(long handle, long msgCode) {
            return base.Channel.GetFaxPdf(handle, msgCode);
        }

        /// <remarks/>
        public MessageTemplateDetails[] Templates_GetList(long handle) {
            return base.Channel.Templates_GetList(handle);
        }

        /// <remarks/>
        public long Templates_Save(long handle, MessageTemplateDetails template) {
            return base.Channel.Templates_Save(handle, template);
        }

        /// <remarks/>
        public ClientDetails[] GetContacts(long handle)
        {
            return base.Channel.GetContacts(handle);
        }
        
        /// <remarks/>
        public ClientGroupDetails[] GetContactGroups(long handle)
        {
            return base.Channel.GetContactGroups(handle);
        }
        
        /// <remarks/>
        public ClientGroupMapDetails[] GetContactGroupMappings(long handle)
        {
            return base.Channel.GetContactGroupMappings(handle);
        }
        
        /// <remarks/>
        public MessageJobQuote[] Job_GetQuote(long handle, MessageRecipientDetails[] recipients, MessageDetailsMessageFormat format)
        {
            return base.Channel.Job_GetQuote(handle, recipients, format);
        }
        
        /// <remarks/>
        public MessageJobDetails[] Jobs_GetList(long handle, System.DateTime monthReference)
        {
            return base.Channel.Jobs_GetList(handle, monthReference);
        }
        
        /// <remarks/>
        public dravitix_webservice_response Job_ChangeStatus(long handle, long jobCode, MessageJobDetailsJobStatus status)
        {
            return base.Channel.Job_ChangeStatus(handle, jobCode, status);
        }
        
        /// <remarks/>
        public dravitix_webservice_response SubmitFaxJob(long handle, recipientDetails[] recipients, byte[][] tifFiles, short pages, System.DateTime dateToSend)
        {
            return base.Channel.SubmitFaxJob(handle, recipients, tifFiles, pages, dateToSend);
        }
        
        /// <remarks/>
        public dravitix_webservice_response SubmitFaxJobEx(long handle, MessageJobDetails job, MessageRecipientDetails[] recipients)
        {
            return base.Channel.SubmitFaxJobEx(handle, job, recipients);
        }
        
        /// <remarks/>
        public dravitix_webservice_response SubmitSMSJob(long handle, recipientDetails[] recipients, System.DateTime dateToSend)
        {
            return base.Channel.SubmitSMSJob(handle, recipients, dateToSend);
        }
        
        /// <remarks/>
        public dravitix_webservice_response SubmitSMSJobEx(long handle, MessageRecipientDetails[] recipients, System.DateTime dateToSend)
        {
            return base.Channel.SubmitSMSJobEx(handle, recipients, dateToSend);
        }
        
        /// <remarks/>
        public dravitix_webservice_response SubmitSMSJobEx2(long handle, MessageRecipientDetails[] recipients, MessageJobDetails JobSettings)
        {
            return base.Channel.SubmitSMSJobEx2(handle, recipients, JobSettings);
        }
        
        /// <remarks/>
        public dravitix_webservice_response SubmitSMSMessage(long handle, MessageDetails Message, bool sentByClient)
        {
            return base.Channel.SubmitSMSMessage(handle, Message, sentByClient);
        }
    }
}
