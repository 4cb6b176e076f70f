namespace SmartRecordClient.UX {
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2102.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.talrato.com/SmartRecord/DesktopNotifier/")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AlertLog))]
    public abstract class BusinessObjectOfAlertLogInt64 : BusinessObject {
        
        private long iDField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public long ID {
            get {
                return this.iDField;
            }
            set {
                this.iDField = value;
                this.RaisePropertyChanged("ID");
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2102.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.talrato.com/SmartRecord/DesktopNotifier/")]
    public class AlertLog : BusinessObjectOfAlertLogInt64 {
        
        private System.Nullable<long> callIdField;
        private string messageField;
        private Alert alertField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0, IsNullable=true)]
        public System.Nullable<long> CallId {
            get {
                return this.callIdField;
            }
            set {
                this.callIdField = value;
                this.RaisePropertyChanged("CallId");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string Message {
            get {
                return this.messageField;
            }
            set {
                this.messageField = value;
                this.RaisePropertyChanged("Message");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public Alert Alert {
            get {
                return this.alertField;
            }
            set {
                this.alertField = value;
                this.RaisePropertyChanged("Alert");
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2102.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.talrato.com/SmartRecord/DesktopNotifier/")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Alert))]
    public abstract class BusinessObjectOfAlertInt32 : BusinessObject {
        
        private int iDField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public int ID {
            get {
                return this.iDField;
            }
            set {
                this.iDField = value;
                this.RaisePropertyChanged("ID");
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2102.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.talrato.com/SmartRecord/DesktopNotifier/")]
    public class Alert : BusinessObjectOfAlertInt32 {
        
        private int eventTypeIdField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public int EventTypeId {
            get {
                return this.eventTypeIdField;
            }
            set {
                this.eventTypeIdField = value;
                this.RaisePropertyChanged("EventTypeId");
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2102.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.talrato.com/SmartRecord/DesktopNotifier/")]
    public class EventType : BusinessObjectOfEventTypeInt32 {
        
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2102.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.talrato.com/SmartRecord/DesktopNotifier/")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(RecordedCalls))]
    public abstract class BusinessObjectOfRecordedCallsInt64 : BusinessObject {
        
        private long iDField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public long ID {
            get {
                return this.iDField;
            }
            set {
                this.iDField = value;
                this.RaisePropertyChanged("ID");
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2102.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.talrato.com/SmartRecord/DesktopNotifier/")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AudioTranscription))]
    public abstract class BusinessObjectOfAudioTranscriptionInt64 : BusinessObject {
        
        private long iDField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public long ID {
            get {
                return this.iDField;
            }
            set {
                this.iDField = value;
                this.RaisePropertyChanged("ID");
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2102.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.talrato.com/SmartRecord/DesktopNotifier/")]
    public class AudioTranscription : BusinessObjectOfAudioTranscriptionInt64 {
        
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class GetCategoriesForUserCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public GetCategoriesForUserCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public Categories[] Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((Categories[])(this.results[0]));
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class GetAlertCountCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public GetAlertCountCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public int Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((int)(this.results[0]));
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class GetAlertsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public GetAlertsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public AlertLog[] Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((AlertLog[])(this.results[0]));
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class GetCallByIDCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public GetCallByIDCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public RecordedCalls Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((RecordedCalls)(this.results[0]));
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class GetLoginTokenCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public GetLoginTokenCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public string Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((string)(this.results[0]));
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class CRMContactsSearchCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public CRMContactsSearchCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public CRMObject[] Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((CRMObject[])(this.results[0]));
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class LoginCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public LoginCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public ServerSettings Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((ServerSettings)(this.results[0]));
            }
        }
    }
}
