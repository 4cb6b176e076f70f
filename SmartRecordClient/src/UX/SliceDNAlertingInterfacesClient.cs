namespace SmartRecordClient.UX {
    using System.ServiceModel.Channels;
    using System;
    using System.ComponentModel;

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2102.0")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.talrato.com/SmartRecord/DesktopNotifier/")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(BusinessObjectOfAlertInt32))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(BusinessObjectOfRecordedCallsInt64))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AudioTranscription))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(RecordedCalls))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(BusinessObjectOfEventTypeInt32))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(EventType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(BusinessObjectOfAudioTranscriptionInt64))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Alert))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(BusinessObjectOfAlertLogInt64))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AlertLog))]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.SerializableAttribute()]
    public abstract class BusinessObject : System.ComponentModel.INotifyPropertyChanged {
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2102.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.talrato.com/SmartRecord/DesktopNotifier/")]
    public class Categories : object, System.ComponentModel.INotifyPropertyChanged {
        private int categoryIDField;
        private System.Guid userIDField;
        private string categoryNameField;
        private string categoryIconUrlField;

        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public int CategoryID {
            get {
                return this.categoryIDField;
            }
            set {
                this.categoryIDField = value;
                this.RaisePropertyChanged("CategoryID");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public System.Guid UserID {
            get {
                return this.userIDField;
            }
            set {
                this.userIDField = value;
                this.RaisePropertyChanged("UserID");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string CategoryName {
            get {
                return this.categoryNameField;
            }
            set {
                this.categoryNameField = value;
                this.RaisePropertyChanged("CategoryName");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string CategoryIconUrl {
            get {
                return this.categoryIconUrlField;
            }
            set {
                this.categoryIconUrlField = value;
                this.RaisePropertyChanged("CategoryIconUrl");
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
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2102.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.talrato.com/SmartRecord/DesktopNotifier/")]
    public class ServerSettings : object, System.ComponentModel.INotifyPropertyChanged {
        private string uXUrlField;
        private string logoUrlField;
        private string productNameField;
        private string productVersionField;
        private string usernameField;
        private string passwordField;
        private bool cRMEnabledAndValidField;

        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string UXUrl {
            get {
                return this.uXUrlField;
            }
            set {
                this.uXUrlField = value;
                this.RaisePropertyChanged("UXUrl");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string LogoUrl {
            get {
                return this.logoUrlField;
            }
            set {
                this.logoUrlField = value;
                this.RaisePropertyChanged("LogoUrl");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string ProductName {
            get {
                return this.productNameField;
            }
            set {
                this.productNameField = value;
                this.RaisePropertyChanged("ProductName");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string ProductVersion {
            get {
                return this.productVersionField;
            }
            set {
                this.productVersionField = value;
                this.RaisePropertyChanged("ProductVersion");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string Username {
            get {
                return this.usernameField;
            }
            set {
                this.usernameField = value;
                this.RaisePropertyChanged("Username");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public string Password {
            get {
                return this.passwordField;
            }
            set {
                this.passwordField = value;
                this.RaisePropertyChanged("Password");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public bool CRMEnabledAndValid {
            get {
                return this.cRMEnabledAndValidField;
            }
            set {
                this.cRMEnabledAndValidField = value;
                this.RaisePropertyChanged("CRMEnabledAndValid");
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
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2102.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.talrato.com/SmartRecord/DesktopNotifier/")]
    public class CRMObject : object, System.ComponentModel.INotifyPropertyChanged {
        private string cRMObjectIDField;
        private SearchCategory cRMObjectTypeField;
        private string cRMObjectTitleField;
        private string searchCategoryImageField;

        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string CRMObjectID {
            get {
                return this.cRMObjectIDField;
            }
            set {
                this.cRMObjectIDField = value;
                this.RaisePropertyChanged("CRMObjectID");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public SearchCategory CRMObjectType {
            get {
                return this.cRMObjectTypeField;
            }
            set {
                this.cRMObjectTypeField = value;
                this.RaisePropertyChanged("CRMObjectType");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string CRMObjectTitle {
            get {
                return this.cRMObjectTitleField;
            }
            set {
                this.cRMObjectTitleField = value;
                this.RaisePropertyChanged("CRMObjectTitle");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string SearchCategoryImage {
            get {
                return this.searchCategoryImageField;
            }
            set {
                this.searchCategoryImageField = value;
                this.RaisePropertyChanged("SearchCategoryImage");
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
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2102.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.talrato.com/SmartRecord/DesktopNotifier/")]
    public class CallMediaFileInfo : object, System.ComponentModel.INotifyPropertyChanged {
        private long mediaStorageIdField;
        private long optionalIdField;
        private MediaType mediaTypeField;
        private string mediaFileLocationField;
        private int encryptionKeyIdField;
        private string mD5HashField;
        private long contentLengthField;
        private long startOffsetField;
        private long mediaDurationField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public long MediaStorageId {
            get {
                return this.mediaStorageIdField;
            }
            set {
                this.mediaStorageIdField = value;
                this.RaisePropertyChanged("MediaStorageId");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public long OptionalId {
            get {
                return this.optionalIdField;
            }
            set {
                this.optionalIdField = value;
                this.RaisePropertyChanged("OptionalId");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public MediaType MediaType {
            get {
                return this.mediaTypeField;
            }
            set {
                this.mediaTypeField = value;
                this.RaisePropertyChanged("MediaType");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string MediaFileLocation {
            get {
                return this.mediaFileLocationField;
            }
            set {
                this.mediaFileLocationField = value;
                this.RaisePropertyChanged("MediaFileLocation");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public int EncryptionKeyId {
            get {
                return this.encryptionKeyIdField;
            }
            set {
                this.encryptionKeyIdField = value;
                this.RaisePropertyChanged("EncryptionKeyId");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public string MD5Hash {
            get {
                return this.mD5HashField;
            }
            set {
                this.mD5HashField = value;
                this.RaisePropertyChanged("MD5Hash");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public long ContentLength {
            get {
                return this.contentLengthField;
            }
            set {
                this.contentLengthField = value;
                this.RaisePropertyChanged("ContentLength");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public long StartOffset {
            get {
                return this.startOffsetField;
            }
            set {
                this.startOffsetField = value;
                this.RaisePropertyChanged("StartOffset");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public long MediaDuration {
            get {
                return this.mediaDurationField;
            }
            set {
                this.mediaDurationField = value;
                this.RaisePropertyChanged("MediaDuration");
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
