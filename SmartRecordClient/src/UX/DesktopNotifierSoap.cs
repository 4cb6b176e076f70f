// Dieser Quellcode wurde automatisch generiert von svcutil.exe, Version=4.0.30319.1. PLEASE DO NOT CHANGE THIS FILE BY HAND!


namespace SmartRecordClient.UX {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2102.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.talrato.com/Alert")]
    public enum Priority {
        
        /// <remarks/>
        low,
        
        /// <remarks/>
        normal,
        
        /// <remarks/>
        high,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2102.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.talrato.com/SmartRecord/DesktopNotifier/")]
    public enum DTMFOperator {
        
        /// <remarks/>
        Contains,
        
        /// <remarks/>
        Clip,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2102.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.talrato.com/SmartRecord/DesktopNotifier/")]
    public enum StringMatchOperator {
        
        /// <remarks/>
        None,
        
        /// <remarks/>
        EqualTo,
        
        /// <remarks/>
        Contains,
        
        /// <remarks/>
        StartsWith,
        
        /// <remarks/>
        EndsWith,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2102.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.talrato.com/SmartRecord/DesktopNotifier/")]
    public enum ComparisonOperator {
        
        /// <remarks/>
        None,
        
        /// <remarks/>
        LessThan,
        
        /// <remarks/>
        LessThanEqual,
        
        /// <remarks/>
        EqualTo,
        
        /// <remarks/>
        GreaterThanEqual,
        
        /// <remarks/>
        GreaterThan,
        
        /// <remarks/>
        Between,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2102.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.talrato.com/SmartRecord/DesktopNotifier/")]
    public enum MediaType {
        
        /// <remarks/>
        Unknown,
        
        /// <remarks/>
        AudioRecording,
        
        /// <remarks/>
        AudioMiningIndex,
        
        /// <remarks/>
        ScreenRecording,
        
        /// <remarks/>
        MessagingAttachment,
        
        /// <remarks/>
        VideoRecording,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2102.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.talrato.com/SmartRecord/DesktopNotifier/")]
    public enum SearchCategory {
        
        /// <remarks/>
        Contact,
        
        /// <remarks/>
        Account,
        
        /// <remarks/>
        Case,
    }

    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://www.talrato.com/SmartRecord/DesktopNotifier/", ConfigurationName="UX.DesktopNotifierSoap")]
    public interface DesktopNotifierSoap {
        
        // CODEGEN: Generating message contract since the operation GetCategoriesForUser is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://www.talrato.com/SmartRecord/DesktopNotifier/GetCategoriesForUser", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BusinessObject))]
        Categories[] GetCategoriesForUser(string username, string password);
        
        // CODEGEN: Generating message contract since the operation GetCategoriesForUser is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.talrato.com/SmartRecord/DesktopNotifier/GetCategoriesForUser", ReplyAction="*")]
        System.IAsyncResult BeginGetCategoriesForUser(string username, string password, System.AsyncCallback callback, object asyncState);
        
        Categories[] EndGetCategoriesForUser(System.IAsyncResult result);
        
        // CODEGEN: Generating message contract since the operation SetCategoryForCall is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://www.talrato.com/SmartRecord/DesktopNotifier/SetCategoryForCall", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BusinessObject))]
        void SetCategoryForCall(string username, string password, long callID, int categoryID);
        
        // CODEGEN: Generating message contract since the operation SetCategoryForCall is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.talrato.com/SmartRecord/DesktopNotifier/SetCategoryForCall", ReplyAction="*")]
        System.IAsyncResult BeginSetCategoryForCall(string username, string password, long callID, int categoryID, System.AsyncCallback callback, object asyncState);
        
        void EndSetCategoryForCall(System.IAsyncResult result);
        
        // CODEGEN: Generating message contract since the operation SetCallExpires is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://www.talrato.com/SmartRecord/DesktopNotifier/SetCallExpires", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BusinessObject))]
        void SetCallExpires(string username, string password, long callID, bool callExpires);
        
        // CODEGEN: Generating message contract since the operation SetCallExpires is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.talrato.com/SmartRecord/DesktopNotifier/SetCallExpires", ReplyAction="*")]
        System.IAsyncResult BeginSetCallExpires(string username, string password, long callID, bool callExpires, System.AsyncCallback callback, object asyncState);
        
        void EndSetCallExpires(System.IAsyncResult result);
        
        // CODEGEN: Generating message contract since the operation GetAlertCount is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://www.talrato.com/SmartRecord/DesktopNotifier/GetAlertCount", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BusinessObject))]
        int GetAlertCount(string username, string password);
        
        // CODEGEN: Generating message contract since the operation GetAlertCount is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.talrato.com/SmartRecord/DesktopNotifier/GetAlertCount", ReplyAction="*")]
        System.IAsyncResult BeginGetAlertCount(string username, string password, System.AsyncCallback callback, object asyncState);
        
        int EndGetAlertCount(System.IAsyncResult result);
        
        // CODEGEN: Generating message contract since the operation GetAlerts is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://www.talrato.com/SmartRecord/DesktopNotifier/GetAlerts", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BusinessObject))]
        AlertLog[] GetAlerts(string username, string password, int startIndex, int count);
        
        // CODEGEN: Generating message contract since the operation GetAlerts is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.talrato.com/SmartRecord/DesktopNotifier/GetAlerts", ReplyAction="*")]
        System.IAsyncResult BeginGetAlerts(string username, string password, int startIndex, int count, System.AsyncCallback callback, object asyncState);
        
        AlertLog[] EndGetAlerts(System.IAsyncResult result);
        
        // CODEGEN: Generating message contract since the operation GetCallByID is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://www.talrato.com/SmartRecord/DesktopNotifier/GetCallByID", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BusinessObject))]
        RecordedCalls GetCallByID(string username, string password, long callID);
        
        // CODEGEN: Generating message contract since the operation GetCallByID is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.talrato.com/SmartRecord/DesktopNotifier/GetCallByID", ReplyAction="*")]
        System.IAsyncResult BeginGetCallByID(string username, string password, long callID, System.AsyncCallback callback, object asyncState);
        
        RecordedCalls EndGetCallByID(System.IAsyncResult result);
        
        // CODEGEN: Generating message contract since the operation GetLoginToken is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://www.talrato.com/SmartRecord/DesktopNotifier/GetLoginToken", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BusinessObject))]
        string GetLoginToken(string username, string password);
        
        // CODEGEN: Generating message contract since the operation GetLoginToken is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.talrato.com/SmartRecord/DesktopNotifier/GetLoginToken", ReplyAction="*")]
        System.IAsyncResult BeginGetLoginToken(string username, string password, System.AsyncCallback callback, object asyncState);
        
        string EndGetLoginToken(System.IAsyncResult result);
        
        // CODEGEN: Generating message contract since the operation SetCommentForCall is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://www.talrato.com/SmartRecord/DesktopNotifier/SetCommentForCall", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BusinessObject))]
        void SetCommentForCall(string username, string password, long callID, string comment);
        
        // CODEGEN: Generating message contract since the operation SetCommentForCall is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.talrato.com/SmartRecord/DesktopNotifier/SetCommentForCall", ReplyAction="*")]
        System.IAsyncResult BeginSetCommentForCall(string username, string password, long callID, string comment, System.AsyncCallback callback, object asyncState);
        
        void EndSetCommentForCall(System.IAsyncResult result);
        
        // CODEGEN: Generating message contract since the operation CRMContactsSearch is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://www.talrato.com/SmartRecord/DesktopNotifier/CRMContactsSearch", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BusinessObject))]
        CRMObject[] CRMContactsSearch(string username, string password, string interestingPhoneNumber, SearchCategory[] searchCategories);
        
        // CODEGEN: Generating message contract since the operation CRMContactsSearch is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.talrato.com/SmartRecord/DesktopNotifier/CRMContactsSearch", ReplyAction="*")]
        System.IAsyncResult BeginCRMContactsSearch(string username, string password, string interestingPhoneNumber, SearchCategory[] searchCategories, System.AsyncCallback callback, object asyncState);
        
        CRMObject[] EndCRMContactsSearch(System.IAsyncResult result);
        
        // CODEGEN: Generating message contract since the operation AttachToCRM is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://www.talrato.com/SmartRecord/DesktopNotifier/AttachToCRM", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BusinessObject))]
        void AttachToCRM(string username, string password, CRMObject crmObject, string subject, string note, bool attachFile, long callID);
        
        // CODEGEN: Generating message contract since the operation AttachToCRM is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.talrato.com/SmartRecord/DesktopNotifier/AttachToCRM", ReplyAction="*")]
        System.IAsyncResult BeginAttachToCRM(string username, string password, CRMObject crmObject, string subject, string note, bool attachFile, long callID, System.AsyncCallback callback, object asyncState);
        
        void EndAttachToCRM(System.IAsyncResult result);
        
        // CODEGEN: Generating message contract since the operation Login is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://www.talrato.com/SmartRecord/DesktopNotifier/Login", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BusinessObject))]
        ServerSettings Login(string username, string password);
        
        // CODEGEN: Generating message contract since the operation Login is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.talrato.com/SmartRecord/DesktopNotifier/Login", ReplyAction="*")]
        System.IAsyncResult BeginLogin(string username, string password, System.AsyncCallback callback, object asyncState);
        
        ServerSettings EndLogin(System.IAsyncResult result);
    }
}
