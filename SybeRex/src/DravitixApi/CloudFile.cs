namespace SybeRex.DravitixApi {
    using System;
    using System.Runtime.Serialization;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="CloudFile", Namespace="http://schemas.datacontract.org/2004/07/dravitix_platform")]
    [System.SerializableAttribute()]
    public partial class CloudFile : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private long AutocodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private long CustomerCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.DateTime DateCreatedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string EmailFieldNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string FaxFieldNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private byte[] FileDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string FileNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int FileSizeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string FileSizeStrField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string MobileFieldNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int TotalEmailRecordsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int TotalFaxRecordsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int TotalMobileRecordsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int TotalRecordsField;
        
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
        public System.DateTime DateCreated {
            get {
                return this.DateCreatedField;
            }
            set {
                if ((this.DateCreatedField.Equals(value) != true)) {
                    this.DateCreatedField = value;
                    this.RaisePropertyChanged("DateCreated");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string EmailFieldName {
            get {
                return this.EmailFieldNameField;
            }
            set {
                if ((object.ReferenceEquals(this.EmailFieldNameField, value) != true)) {
                    this.EmailFieldNameField = value;
                    this.RaisePropertyChanged("EmailFieldName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string FaxFieldName {
            get {
                return this.FaxFieldNameField;
            }
            set {
                if ((object.ReferenceEquals(this.FaxFieldNameField, value) != true)) {
                    this.FaxFieldNameField = value;
                    this.RaisePropertyChanged("FaxFieldName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public byte[] FileData {
            get {
                return this.FileDataField;
            }
            set {
                if ((object.ReferenceEquals(this.FileDataField, value) != true)) {
                    this.FileDataField = value;
                    this.RaisePropertyChanged("FileData");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string FileName {
            get {
                return this.FileNameField;
            }
            set {
                if ((object.ReferenceEquals(this.FileNameField, value) != true)) {
                    this.FileNameField = value;
                    this.RaisePropertyChanged("FileName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int FileSize {
            get {
                return this.FileSizeField;
            }
            set {
                if ((this.FileSizeField.Equals(value) != true)) {
                    this.FileSizeField = value;
                    this.RaisePropertyChanged("FileSize");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string FileSizeStr {
            get {
                return this.FileSizeStrField;
            }
            set {
                if ((object.ReferenceEquals(this.FileSizeStrField, value) != true)) {
                    this.FileSizeStrField = value;
                    this.RaisePropertyChanged("FileSizeStr");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string MobileFieldName {
            get {
                return this.MobileFieldNameField;
            }
            set {
                if ((object.ReferenceEquals(this.MobileFieldNameField, value) != true)) {
                    this.MobileFieldNameField = value;
                    this.RaisePropertyChanged("MobileFieldName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int TotalEmailRecords {
            get {
                return this.TotalEmailRecordsField;
            }
            set {
                if ((this.TotalEmailRecordsField.Equals(value) != true)) {
                    this.TotalEmailRecordsField = value;
                    this.RaisePropertyChanged("TotalEmailRecords");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int TotalFaxRecords {
            get {
                return this.TotalFaxRecordsField;
            }
            set {
                if ((this.TotalFaxRecordsField.Equals(value) != true)) {
                    this.TotalFaxRecordsField = value;
                    this.RaisePropertyChanged("TotalFaxRecords");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int TotalMobileRecords {
            get {
                return this.TotalMobileRecordsField;
            }
            set {
                if ((this.TotalMobileRecordsField.Equals(value) != true)) {
                    this.TotalMobileRecordsField = value;
                    this.RaisePropertyChanged("TotalMobileRecords");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int TotalRecords {
            get {
                return this.TotalRecordsField;
            }
            set {
                if ((this.TotalRecordsField.Equals(value) != true)) {
                    this.TotalRecordsField = value;
                    this.RaisePropertyChanged("TotalRecords");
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
