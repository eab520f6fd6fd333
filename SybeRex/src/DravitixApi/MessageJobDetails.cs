namespace SybeRex.DravitixApi {
    using System.Runtime.Serialization;
    using System;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="MessageJobDetails", Namespace="http://schemas.datacontract.org/2004/07/")]
    [System.SerializableAttribute()]
    public class MessageJobDetails : System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private SybeRex.DravitixApi.MessageJobDocs[] AttachmentsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private long AutocodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CompanyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private SybeRex.DravitixApi.MessageJobDetailsconversionState ConversionStatusField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private long CustomerCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.DateTime DateAddedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.DateTime DateQueuedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.DateTime DateToSendField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private short EmailManagementLevelField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool EmailManagementLinksField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private long EventCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private long FailedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private byte[] FileContentsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private SybeRex.DravitixApi.MessageDetailsFileFormat FileTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string FromAddressField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string FromNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsBroadcastField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool MergedMessageField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string MessageField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private SybeRex.DravitixApi.MessageDetailsMessageFormat MessageTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private SybeRex.DravitixApi.MessageJobDetailsoriginState OriginStatusField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int RetryCounterField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private long SentField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private SybeRex.DravitixApi.MessageJobDetailsJobStatus StatusField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SubjectField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SubmitErrorField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private long TotalField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private long TotalBouncedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private long TotalCancelledField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private long TotalClicksField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private long TotalDeliveredField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private long TotalDeliveryFailedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private long TotalDeliveryTimeoutField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private long TotalPendingField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private long TotalReadField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private long TotalRepliesField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private long TotalUnsubscribesField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private long UserCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string UserNameField;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public SybeRex.DravitixApi.MessageJobDocs[] Attachments {
            get {
                return this.AttachmentsField;
            }
            set {
                if ((object.ReferenceEquals(this.AttachmentsField, value) != true)) {
                    this.AttachmentsField = value;
                    this.RaisePropertyChanged("Attachments");
                }
            }
        }
        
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
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Company {
            get {
                return this.CompanyField;
            }
            set {
                if ((object.ReferenceEquals(this.CompanyField, value) != true)) {
                    this.CompanyField = value;
                    this.RaisePropertyChanged("Company");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public SybeRex.DravitixApi.MessageJobDetailsconversionState ConversionStatus {
            get {
                return this.ConversionStatusField;
            }
            set {
                if ((this.ConversionStatusField.Equals(value) != true)) {
                    this.ConversionStatusField = value;
                    this.RaisePropertyChanged("ConversionStatus");
                }
            }
        }
        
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
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime DateAdded {
            get {
                return this.DateAddedField;
            }
            set {
                if ((this.DateAddedField.Equals(value) != true)) {
                    this.DateAddedField = value;
                    this.RaisePropertyChanged("DateAdded");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime DateQueued {
            get {
                return this.DateQueuedField;
            }
            set {
                if ((this.DateQueuedField.Equals(value) != true)) {
                    this.DateQueuedField = value;
                    this.RaisePropertyChanged("DateQueued");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime DateToSend {
            get {
                return this.DateToSendField;
            }
            set {
                if ((this.DateToSendField.Equals(value) != true)) {
                    this.DateToSendField = value;
                    this.RaisePropertyChanged("DateToSend");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public short EmailManagementLevel {
            get {
                return this.EmailManagementLevelField;
            }
            set {
                if ((this.EmailManagementLevelField.Equals(value) != true)) {
                    this.EmailManagementLevelField = value;
                    this.RaisePropertyChanged("EmailManagementLevel");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool EmailManagementLinks {
            get {
                return this.EmailManagementLinksField;
            }
            set {
                if ((this.EmailManagementLinksField.Equals(value) != true)) {
                    this.EmailManagementLinksField = value;
                    this.RaisePropertyChanged("EmailManagementLinks");
                }
            }
        }
        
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
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long Failed {
            get {
                return this.FailedField;
            }
            set {
                if ((this.FailedField.Equals(value) != true)) {
                    this.FailedField = value;
                    this.RaisePropertyChanged("Failed");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public byte[] FileContents {
            get {
                return this.FileContentsField;
            }
            set {
                if ((object.ReferenceEquals(this.FileContentsField, value) != true)) {
                    this.FileContentsField = value;
                    this.RaisePropertyChanged("FileContents");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public SybeRex.DravitixApi.MessageDetailsFileFormat FileType {
            get {
                return this.FileTypeField;
            }
            set {
                if ((this.FileTypeField.Equals(value) != true)) {
                    this.FileTypeField = value;
                    this.RaisePropertyChanged("FileType");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string FromAddress {
            get {
                return this.FromAddressField;
            }
            set {
                if ((object.ReferenceEquals(this.FromAddressField, value) != true)) {
                    this.FromAddressField = value;
                    this.RaisePropertyChanged("FromAddress");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string FromName {
            get {
                return this.FromNameField;
            }
            set {
                if ((object.ReferenceEquals(this.FromNameField, value) != true)) {
                    this.FromNameField = value;
                    this.RaisePropertyChanged("FromName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsBroadcast {
            get {
                return this.IsBroadcastField;
            }
            set {
                if ((this.IsBroadcastField.Equals(value) != true)) {
                    this.IsBroadcastField = value;
                    this.RaisePropertyChanged("IsBroadcast");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool MergedMessage {
            get {
                return this.MergedMessageField;
            }
            set {
                if ((this.MergedMessageField.Equals(value) != true)) {
                    this.MergedMessageField = value;
                    this.RaisePropertyChanged("MergedMessage");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Message {
            get {
                return this.MessageField;
            }
            set {
                if ((object.ReferenceEquals(this.MessageField, value) != true)) {
                    this.MessageField = value;
                    this.RaisePropertyChanged("Message");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public SybeRex.DravitixApi.MessageDetailsMessageFormat MessageType {
            get {
                return this.MessageTypeField;
            }
            set {
                if ((this.MessageTypeField.Equals(value) != true)) {
                    this.MessageTypeField = value;
                    this.RaisePropertyChanged("MessageType");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public SybeRex.DravitixApi.MessageJobDetailsoriginState OriginStatus {
            get {
                return this.OriginStatusField;
            }
            set {
                if ((this.OriginStatusField.Equals(value) != true)) {
                    this.OriginStatusField = value;
                    this.RaisePropertyChanged("OriginStatus");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int RetryCounter {
            get {
                return this.RetryCounterField;
            }
            set {
                if ((this.RetryCounterField.Equals(value) != true)) {
                    this.RetryCounterField = value;
                    this.RaisePropertyChanged("RetryCounter");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long Sent {
            get {
                return this.SentField;
            }
            set {
                if ((this.SentField.Equals(value) != true)) {
                    this.SentField = value;
                    this.RaisePropertyChanged("Sent");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public SybeRex.DravitixApi.MessageJobDetailsJobStatus Status {
            get {
                return this.StatusField;
            }
            set {
                if ((this.StatusField.Equals(value) != true)) {
                    this.StatusField = value;
                    this.RaisePropertyChanged("Status");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Subject {
            get {
                return this.SubjectField;
            }
            set {
                if ((object.ReferenceEquals(this.SubjectField, value) != true)) {
                    this.SubjectField = value;
                    this.RaisePropertyChanged("Subject");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SubmitError {
            get {
                return this.SubmitErrorField;
            }
            set {
                if ((object.ReferenceEquals(this.SubmitErrorField, value) != true)) {
                    this.SubmitErrorField = value;
                    this.RaisePropertyChanged("SubmitError");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long Total {
            get {
                return this.TotalField;
            }
            set {
                if ((this.TotalField.Equals(value) != true)) {
                    this.TotalField = value;
                    this.RaisePropertyChanged("Total");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long TotalBounced {
            get {
                return this.TotalBouncedField;
            }
            set {
                if ((this.TotalBouncedField.Equals(value) != true)) {
                    this.TotalBouncedField = value;
                    this.RaisePropertyChanged("TotalBounced");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long TotalCancelled {
            get {
                return this.TotalCancelledField;
            }
            set {
                if ((this.TotalCancelledField.Equals(value) != true)) {
                    this.TotalCancelledField = value;
                    this.RaisePropertyChanged("TotalCancelled");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long TotalClicks {
            get {
                return this.TotalClicksField;
            }
            set {
                if ((this.TotalClicksField.Equals(value) != true)) {
                    this.TotalClicksField = value;
                    this.RaisePropertyChanged("TotalClicks");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long TotalDelivered {
            get {
                return this.TotalDeliveredField;
            }
            set {
                if ((this.TotalDeliveredField.Equals(value) != true)) {
                    this.TotalDeliveredField = value;
                    this.RaisePropertyChanged("TotalDelivered");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long TotalDeliveryFailed {
            get {
                return this.TotalDeliveryFailedField;
            }
            set {
                if ((this.TotalDeliveryFailedField.Equals(value) != true)) {
                    this.TotalDeliveryFailedField = value;
                    this.RaisePropertyChanged("TotalDeliveryFailed");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long TotalDeliveryTimeout {
            get {
                return this.TotalDeliveryTimeoutField;
            }
            set {
                if ((this.TotalDeliveryTimeoutField.Equals(value) != true)) {
                    this.TotalDeliveryTimeoutField = value;
                    this.RaisePropertyChanged("TotalDeliveryTimeout");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long TotalPending {
            get {
                return this.TotalPendingField;
            }
            set {
                if ((this.TotalPendingField.Equals(value) != true)) {
                    this.TotalPendingField = value;
                    this.RaisePropertyChanged("TotalPending");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long TotalRead {
            get {
                return this.TotalReadField;
            }
            set {
                if ((this.TotalReadField.Equals(value) != true)) {
                    this.TotalReadField = value;
                    this.RaisePropertyChanged("TotalRead");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long TotalReplies {
            get {
                return this.TotalRepliesField;
            }
            set {
                if ((this.TotalRepliesField.Equals(value) != true)) {
                    this.TotalRepliesField = value;
                    this.RaisePropertyChanged("TotalReplies");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long TotalUnsubscribes {
            get {
                return this.TotalUnsubscribesField;
            }
            set {
                if ((this.TotalUnsubscribesField.Equals(value) != true)) {
                    this.TotalUnsubscribesField = value;
                    this.RaisePropertyChanged("TotalUnsubscribes");
                }
            }
        }
        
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
}
