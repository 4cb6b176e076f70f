namespace SmartRecordClient.UX
{
    using System;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class DesktopNotifierSoapClient : System.ServiceModel.ClientBase<DesktopNotifierSoap>, DesktopNotifierSoap {
        
        private BeginOperationDelegate onBeginGetCategoriesForUserDelegate;
        
        private EndOperationDelegate onEndGetCategoriesForUserDelegate;
        
        private System.Threading.SendOrPostCallback onGetCategoriesForUserCompletedDelegate;
        
        private BeginOperationDelegate onBeginSetCategoryForCallDelegate;
        
        private EndOperationDelegate onEndSetCategoryForCallDelegate;
        
        private System.Threading.SendOrPostCallback onSetCategoryForCallCompletedDelegate;
        
        private BeginOperationDelegate onBeginSetCallExpiresDelegate;
        
        private EndOperationDelegate onEndSetCallExpiresDelegate;
        
        private System.Threading.SendOrPostCallback onSetCallExpiresCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetAlertCountDelegate;
        
        private EndOperationDelegate onEndGetAlertCountDelegate;
        
        private System.Threading.SendOrPostCallback onGetAlertCountCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetAlertsDelegate;
        
        private EndOperationDelegate onEndGetAlertsDelegate;
        
        private System.Threading.SendOrPostCallback onGetAlertsCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetCallByIDDelegate;
        
        private EndOperationDelegate onEndGetCallByIDDelegate;
        
        private System.Threading.SendOrPostCallback onGetCallByIDCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetLoginTokenDelegate;
        
        private EndOperationDelegate onEndGetLoginTokenDelegate;
        
        private System.Threading.SendOrPostCallback onGetLoginTokenCompletedDelegate;
        
        private BeginOperationDelegate onBeginSetCommentForCallDelegate;
        
        private EndOperationDelegate onEndSetCommentForCallDelegate;
        
        private System.Threading.SendOrPostCallback onSetCommentForCallCompletedDelegate;
        
        private BeginOperationDelegate onBeginCRMContactsSearchDelegate;
        
        private EndOperationDelegate onEndCRMContactsSearchDelegate;
        
        private System.Threading.SendOrPostCallback onCRMContactsSearchCompletedDelegate;
        
        private BeginOperationDelegate onBeginAttachToCRMDelegate;
        
        private EndOperationDelegate onEndAttachToCRMDelegate;
        
        private System.Threading.SendOrPostCallback onAttachToCRMCompletedDelegate;
        
        private BeginOperationDelegate onBeginLoginDelegate;
        
        private EndOperationDelegate onEndLoginDelegate;
        
        private System.Threading.SendOrPostCallback onLoginCompletedDelegate;
        
        public DesktopNotifierSoapClient() {
        }
        
        public DesktopNotifierSoapClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public DesktopNotifierSoapClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public DesktopNotifierSoapClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public DesktopNotifierSoapClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public event System.EventHandler<GetCategoriesForUserCompletedEventArgs> GetCategoriesForUserCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SetCategoryForCallCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SetCallExpiresCompleted;
        
        public event System.EventHandler<GetAlertCountCompletedEventArgs> GetAlertCountCompleted;
        
        public event System.EventHandler<GetAlertsCompletedEventArgs> GetAlertsCompleted;
        
        public event System.EventHandler<GetCallByIDCompletedEventArgs> GetCallByIDCompleted;
        
        public event System.EventHandler<GetLoginTokenCompletedEventArgs> GetLoginTokenCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SetCommentForCallCompleted;
        
        public event System.EventHandler<CRMContactsSearchCompletedEventArgs> CRMContactsSearchCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> AttachToCRMCompleted;
        
        public event System.EventHandler<LoginCompletedEventArgs> LoginCompleted;
        
        public SmartRecordClient.UX.Categories[] GetCategoriesForUser(string username, string password) {
            return base.Channel.GetCategoriesForUser(username, password);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetCategoriesForUser(string username, string password, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetCategoriesForUser(username, password, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public SmartRecordClient.UX.Categories[] EndGetCategoriesForUser(System.IAsyncResult result) {
            return base.Channel.EndGetCategoriesForUser(result);
        }
        
        private System.IAsyncResult OnBeginGetCategoriesForUser(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            return this.BeginGetCategoriesForUser(username, password, callback, asyncState);
        }
        
        private object[] OnEndGetCategoriesForUser(System.IAsyncResult result) {
            SmartRecordClient.UX.Categories[] retVal = this.EndGetCategoriesForUser(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetCategoriesForUserCompleted(object state) {
            if ((this.GetCategoriesForUserCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetCategoriesForUserCompleted(this, new GetCategoriesForUserCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetCategoriesForUserAsync(string username, string password) {
            this.GetCategoriesForUserAsync(username, password, null);
        }
        
        public void GetCategoriesForUserAsync(string username, string password, object userState) {
            if ((this.onBeginGetCategoriesForUserDelegate == null)) {
                this.onBeginGetCategoriesForUserDelegate = new BeginOperationDelegate(this.OnBeginGetCategoriesForUser);
            }
            if ((this.onEndGetCategoriesForUserDelegate == null)) {
                this.onEndGetCategoriesForUserDelegate = new EndOperationDelegate(this.OnEndGetCategoriesForUser);
            }
            if ((this.onGetCategoriesForUserCompletedDelegate == null)) {
                this.onGetCategoriesForUserCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetCategoriesForUserCompleted);
            }
            base.InvokeAsync(this.onBeginGetCategoriesForUserDelegate, new object[] {
                        username,
                        password}, this.onEndGetCategoriesForUserDelegate, this.onGetCategoriesForUserCompletedDelegate, userState);
        }
        
        public void SetCategoryForCall(string username, string password, long callID, int categoryID) {
            base.Channel.SetCategoryForCall(username, password, callID, categoryID);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSetCategoryForCall(string username, string password, long callID, int categoryID, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSetCategoryForCall(username, password, callID, categoryID, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndSetCategoryForCall(System.IAsyncResult result) {
            base.Channel.EndSetCategoryForCall(result);
        }
        
        private System.IAsyncResult OnBeginSetCategoryForCall(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            long callID = ((long)(inValues[2]));
            int categoryID = ((int)(inValues[3]));
            return this.BeginSetCategoryForCall(username, password, callID, categoryID, callback, asyncState);
        }
        
        private object[] OnEndSetCategoryForCall(System.IAsyncResult result) {
            this.EndSetCategoryForCall(result);
            return null;
        }
        
        private void OnSetCategoryForCallCompleted(object state) {
            if ((this.SetCategoryForCallCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.SetCategoryForCallCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void SetCategoryForCallAsync(string username, string password, long callID, int categoryID) {
            this.SetCategoryForCallAsync(username, password, callID, categoryID, null);
        }
        
        public void SetCategoryForCallAsync(string username, string password, long callID, int categoryID, object userState) {
            if ((this.onBeginSetCategoryForCallDelegate == null)) {
                this.onBeginSetCategoryForCallDelegate = new BeginOperationDelegate(this.OnBeginSetCategoryForCall);
            }
            if ((this.onEndSetCategoryForCallDelegate == null)) {
                this.onEndSetCategoryForCallDelegate = new EndOperationDelegate(this.OnEndSetCategoryForCall);
            }
            if ((this.onSetCategoryForCallCompletedDelegate == null)) {
                this.onSetCategoryForCallCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetCategoryForCallCompleted);
            }
            base.InvokeAsync(this.onBeginSetCategoryForCallDelegate, new object[] {
                        username,
                        password,
                        callID,
                        categoryID}, this.onEndSetCategoryForCallDelegate, this.onSetCategoryForCallCompletedDelegate, userState);
        }
        
        public void SetCallExpires(string username, string password, long callID, bool callExpires) {
            base.Channel.SetCallExpires(username, password, callID, callExpires);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSetCallExpires(string username, string password, long callID, bool callExpires, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSetCallExpires(username, password, callID, callExpires, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndSetCallExpires(System.IAsyncResult result) {
            base.Channel.EndSetCallExpires(result);
        }
        
        private System.IAsyncResult OnBeginSetCallExpires(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            long callID = ((long)(inValues[2]));
            bool callExpires = ((bool)(inValues[3]));
            return this.BeginSetCallExpires(username, password, callID, callExpires, callback, asyncState);
        }
        
        private object[] OnEndSetCallExpires(System.IAsyncResult result) {
            this.EndSetCallExpires(result);
            return null;
        }
        
        private void OnSetCallExpiresCompleted(object state) {
            if ((this.SetCallExpiresCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.SetCallExpiresCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void SetCallExpiresAsync(string username, string password, long callID, bool callExpires) {
            this.SetCallExpiresAsync(username, password, callID, callExpires, null);
        }
        
        public void SetCallExpiresAsync(string username, string password, long callID, bool callExpires, object userState) {
            if ((this.onBeginSetCallExpiresDelegate == null)) {
                this.onBeginSetCallExpiresDelegate = new BeginOperationDelegate(this.OnBeginSetCallExpires);
            }
            if ((this.onEndSetCallExpiresDelegate == null)) {
                this.onEndSetCallExpiresDelegate = new EndOperationDelegate(this.OnEndSetCallExpires);
            }
            if ((this.onSetCallExpiresCompletedDelegate == null)) {
                this.onSetCallExpiresCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetCallExpiresCompleted);
            }
            base.InvokeAsync(this.onBeginSetCallExpiresDelegate, new object[] {
                        username,
                        password,
                        callID,
                        callExpires}, this.onEndSetCallExpiresDelegate, this.onSetCallExpiresCompletedDelegate, userState);
        }
        
        public int GetAlertCount(string username, string password) {
            return base.Channel.GetAlertCount(username, password);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetAlertCount(string username, string password, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetAlertCount(username, password, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public int EndGetAlertCount(System.IAsyncResult result) {
            return base.Channel.EndGetAlertCount(result);
        }
        
        private System.IAsyncResult OnBeginGetAlertCount(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            return this.BeginGetAlertCount(username, password, callback, asyncState);
        }
        
        private object[] OnEndGetAlertCount(System.IAsyncResult result) {
            int retVal = this.EndGetAlertCount(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetAlertCountCompleted(object state) {
            if ((this.GetAlertCountCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetAlertCountCompleted(this, new GetAlertCountCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetAlertCountAsync(string username, string password) {
            this.GetAlertCountAsync(username, password, null);
        }
        
        public void GetAlertCountAsync(string username, string password, object userState) {
            if ((this.onBeginGetAlertCountDelegate == null)) {
                this.onBeginGetAlertCountDelegate = new BeginOperationDelegate(this.OnBeginGetAlertCount);
            }
            if ((this.onEndGetAlertCountDelegate == null)) {
                this.onEndGetAlertCountDelegate = new EndOperationDelegate(this.OnEndGetAlertCount);
            }
            if ((this.onGetAlertCountCompletedDelegate == null)) {
                this.onGetAlertCountCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetAlertCountCompleted);
            }
            base.InvokeAsync(this.onBeginGetAlertCountDelegate, new object[] {
                        username,
                        password}, this.onEndGetAlertCountDelegate, this.onGetAlertCountCompletedDelegate, userState);
        }
        
        public SmartRecordClient.UX.AlertLog[] GetAlerts(string username, string password, int startIndex, int count) {
            return base.Channel.GetAlerts(username, password, startIndex, count);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetAlerts(string username, string password, int startIndex, int count, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetAlerts(username, password, startIndex, count, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public SmartRecordClient.UX.AlertLog[] EndGetAlerts(System.IAsyncResult result) {
            return base.Channel.EndGetAlerts(result);
        }
        
        private System.IAsyncResult OnBeginGetAlerts(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            int startIndex = ((int)(inValues[2]));
            int count = ((int)(inValues[3]));
            return this.BeginGetAlerts(username, password, startIndex, count, callback, asyncState);
        }
        
        private object[] OnEndGetAlerts(System.IAsyncResult result) {
            SmartRecordClient.UX.AlertLog[] retVal = this.EndGetAlerts(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetAlertsCompleted(object state) {
            if ((this.GetAlertsCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetAlertsCompleted(this, new GetAlertsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetAlertsAsync(string username, string password, int startIndex, int count) {
            this.GetAlertsAsync(username, password, startIndex, count, null);
        }
        
        public void GetAlertsAsync(string username, string password, int startIndex, int count, object userState) {
            if ((this.onBeginGetAlertsDelegate == null)) {
                this.onBeginGetAlertsDelegate = new BeginOperationDelegate(this.OnBeginGetAlerts);
            }
            if ((this.onEndGetAlertsDelegate == null)) {
                this.onEndGetAlertsDelegate = new EndOperationDelegate(this.OnEndGetAlerts);
            }
            if ((this.onGetAlertsCompletedDelegate == null)) {
                this.onGetAlertsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetAlertsCompleted);
            }
            base.InvokeAsync(this.onBeginGetAlertsDelegate, new object[] {
                        username,
                        password,
                        startIndex,
                        count}, this.onEndGetAlertsDelegate, this.onGetAlertsCompletedDelegate, userState);
        }
        
        public SmartRecordClient.UX.RecordedCalls GetCallByID(string username, string password, long callID) {
            return base.Channel.GetCallByID(username, password, callID);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetCallByID(string username, string password, long callID, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetCallByID(username, password, callID, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public SmartRecordClient.UX.RecordedCalls EndGetCallByID(System.IAsyncResult result) {
            return base.Channel.EndGetCallByID(result);
        }
        
        private System.IAsyncResult OnBeginGetCallByID(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            long callID = ((long)(inValues[2]));
            return this.BeginGetCallByID(username, password, callID, callback, asyncState);
        }
        
        private object[] OnEndGetCallByID(System.IAsyncResult result) {
            SmartRecordClient.UX.RecordedCalls retVal = this.EndGetCallByID(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetCallByIDCompleted(object state) {
            if ((this.GetCallByIDCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetCallByIDCompleted(this, new GetCallByIDCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetCallByIDAsync(string username, string password, long callID) {
            this.GetCallByIDAsync(username, password, callID, null);
        }
        
        public void GetCallByIDAsync(string username, string password, long callID, object userState) {
            if ((this.onBeginGetCallByIDDelegate == null)) {
                this.onBeginGetCallByIDDelegate = new BeginOperationDelegate(this.OnBeginGetCallByID);
            }
            if ((this.onEndGetCallByIDDelegate == null)) {
                this.onEndGetCallByIDDelegate = new EndOperationDelegate(this.OnEndGetCallByID);
            }
            if ((this.onGetCallByIDCompletedDelegate == null)) {
                this.onGetCallByIDCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetCallByIDCompleted);
            }
            base.InvokeAsync(this.onBeginGetCallByIDDelegate, new object[] {
                        username,
                        password,
                        callID}, this.onEndGetCallByIDDelegate, this.onGetCallByIDCompletedDelegate, userState);
        }
        
        public string GetLoginToken(string username, string password) {
            return base.Channel.GetLoginToken(username, password);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetLoginToken(string username, string password, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetLoginToken(username, password, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string EndGetLoginToken(System.IAsyncResult result) {
            return base.Channel.EndGetLoginToken(result);
        }
        
        private System.IAsyncResult OnBeginGetLoginToken(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            return this.BeginGetLoginToken(username, password, callback, asyncState);
        }
        
        private object[] OnEndGetLoginToken(System.IAsyncResult result) {
            string retVal = this.EndGetLoginToken(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetLoginTokenCompleted(object state) {
            if ((this.GetLoginTokenCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetLoginTokenCompleted(this, new GetLoginTokenCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetLoginTokenAsync(string username, string password) {
            this.GetLoginTokenAsync(username, password, null);
        }
        
        public void GetLoginTokenAsync(string username, string password, object userState) {
            if ((this.onBeginGetLoginTokenDelegate == null)) {
                this.onBeginGetLoginTokenDelegate = new BeginOperationDelegate(this.OnBeginGetLoginToken);
            }
            if ((this.onEndGetLoginTokenDelegate == null)) {
                this.onEndGetLoginTokenDelegate = new EndOperationDelegate(this.OnEndGetLoginToken);
            }
            if ((this.onGetLoginTokenCompletedDelegate == null)) {
                this.onGetLoginTokenCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetLoginTokenCompleted);
            }
            base.InvokeAsync(this.onBeginGetLoginTokenDelegate, new object[] {
                        username,
                        password}, this.onEndGetLoginTokenDelegate, this.onGetLoginTokenCompletedDelegate, userState);
        }
        
        public void SetCommentForCall(string username, string password, long callID, string comment) {
            base.Channel.SetCommentForCall(username, password, callID, comment);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSetCommentForCall(string username, string password, long callID, string comment, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSetCommentForCall(username, password, callID, comment, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndSetCommentForCall(System.IAsyncResult result) {
            base.Channel.EndSetCommentForCall(result);
        }
        
        private System.IAsyncResult OnBeginSetCommentForCall(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            long callID = ((long)(inValues[2]));
            string comment = ((string)(inValues[3]));
            return this.BeginSetCommentForCall(username, password, callID, comment, callback, asyncState);
        }
        
        private object[] OnEndSetCommentForCall(System.IAsyncResult result) {
            this.EndSetCommentForCall(result);
            return null;
        }
        
        private void OnSetCommentForCallCompleted(object state) {
            if ((this.SetCommentForCallCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.SetCommentForCallCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void SetCommentForCallAsync(string username, string password, long callID, string comment) {
            this.SetCommentForCallAsync(username, password, callID, comment, null);
        }
        
        public void SetCommentForCallAsync(string username, string password, long callID, string comment, object userState) {
            if ((this.onBeginSetCommentForCallDelegate == null)) {
                this.onBeginSetCommentForCallDelegate = new BeginOperationDelegate(this.OnBeginSetCommentForCall);
            }
            if ((this.onEndSetCommentForCallDelegate == null)) {
                this.onEndSetCommentForCallDelegate = new EndOperationDelegate(this.OnEndSetCommentForCall);
            }
            if ((this.onSetCommentForCallCompletedDelegate == null)) {
                this.onSetCommentForCallCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetCommentForCallCompleted);
            }
            base.InvokeAsync(this.onBeginSetCommentForCallDelegate, new object[] {
                        username,
                        password,
                        callID,
                        comment}, this.onEndSetCommentForCallDelegate, this.onSetCommentForCallCompletedDelegate, userState);
        }
        
        public SmartRecordClient.UX.CRMObject[] CRMContactsSearch(string username, string password, string interestingPhoneNumber, SmartRecordClient.UX.SearchCategory[] searchCategories) {
            return base.Channel.CRMContactsSearch(username, password, interestingPhoneNumber, searchCategories);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginCRMContactsSearch(string username, string password, string interestingPhoneNumber, SmartRecordClient.UX.SearchCategory[] searchCategories, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginCRMContactsSearch(username, password, interestingPhoneNumber, searchCategories, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public SmartRecordClient.UX.CRMObject[] EndCRMContactsSearch(System.IAsyncResult result) {
            return base.Channel.EndCRMContactsSearch(result);
        }
        
        private System.IAsyncResult OnBeginCRMContactsSearch(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            string interestingPhoneNumber = ((string)(inValues[2]));
            SmartRecordClient.UX.SearchCategory[] searchCategories = ((SmartRecordClient.UX.SearchCategory[])(inValues[3]));
            return this.BeginCRMContactsSearch(username, password, interestingPhoneNumber, searchCategories, callback, asyncState);
        }
        
        private object[] OnEndCRMContactsSearch(System.IAsyncResult result) {
            SmartRecordClient.UX.CRMObject[] retVal = this.EndCRMContactsSearch(result);
            return new object[] {
                    retVal};
        }
        
        private void OnCRMContactsSearchCompleted(object state) {
            if ((this.CRMContactsSearchCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.CRMContactsSearchCompleted(this, new CRMContactsSearchCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void CRMContactsSearchAsync(string username, string password, string interestingPhoneNumber, SmartRecordClient.UX.SearchCategory[] searchCategories) {
            this.CRMContactsSearchAsync(username, password, interestingPhoneNumber, searchCategories, null);
        }
        
        public void CRMContactsSearchAsync(string username, string password, string interestingPhoneNumber, SmartRecordClient.UX.SearchCategory[] searchCategories, object userState) {
            if ((this.onBeginCRMContactsSearchDelegate == null)) {
                this.onBeginCRMContactsSearchDelegate = new BeginOperationDelegate(this.OnBeginCRMContactsSearch);
            }
            if ((this.onEndCRMContactsSearchDelegate == null)) {
                this.onEndCRMContactsSearchDelegate = new EndOperationDelegate(this.OnEndCRMContactsSearch);
            }
            if ((this.onCRMContactsSearchCompletedDelegate == null)) {
                this.onCRMContactsSearchCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnCRMContactsSearchCompleted);
            }
            base.InvokeAsync(this.onBeginCRMContactsSearchDelegate, new object[] {
                        username,
                        password,
                        interestingPhoneNumber,
                        searchCategories}, this.onEndCRMContactsSearchDelegate, this.onCRMContactsSearchCompletedDelegate, userState);
        }
        
        public void AttachToCRM(string username, string password, SmartRecordClient.UX.CRMObject crmObject, string subject, string note, bool attachFile, long callID) {
            base.Channel.AttachToCRM(username, password, crmObject, subject, note, attachFile, callID);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginAttachToCRM(string username, string password, SmartRecordClient.UX.CRMObject crmObject, string subject, string note, bool attachFile, long callID, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginAttachToCRM(username, password, crmObject, subject, note, attachFile, callID, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndAttachToCRM(System.IAsyncResult result) {
            base.Channel.EndAttachToCRM(result);
        }
        
        private System.IAsyncResult OnBeginAttachToCRM(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            SmartRecordClient.UX.CRMObject crmObject = ((SmartRecordClient.UX.CRMObject)(inValues[2]));
            string subject = ((string)(inValues[3]));
            string note = ((string)(inValues[4]));
            bool attachFile = ((bool)(inValues[5]));
            long callID = ((long)(inValues[6]));
            return this.BeginAttachToCRM(username, password, crmObject, subject, note, attachFile, callID, callback, asyncState);
        }
        
        private object[] OnEndAttachToCRM(System.IAsyncResult result) {
            this.EndAttachToCRM(result);
            return null;
        }
        
        private void OnAttachToCRMCompleted(object state) {
            if ((this.AttachToCRMCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.AttachToCRMCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void AttachToCRMAsync(string username, string password, SmartRecordClient.UX.CRMObject crmObject, string subject, string note, bool attachFile, long callID) {
            this.AttachToCRMAsync(username, password, crmObject, subject, note, attachFile, callID, null);
        }
        
        public void AttachToCRMAsync(string username, string password, SmartRecordClient.UX.CRMObject crmObject, string subject, string note, bool attachFile, long callID, object userState) {
            if ((this.onBeginAttachToCRMDelegate == null)) {
                this.onBeginAttachToCRMDelegate = new BeginOperationDelegate(this.OnBeginAttachToCRM);
            }
            if ((this.onEndAttachToCRMDelegate == null)) {
                this.onEndAttachToCRMDelegate = new EndOperationDelegate(this.OnEndAttachToCRM);
            }
            if ((this.onAttachToCRMCompletedDelegate == null)) {
                this.onAttachToCRMCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnAttachToCRMCompleted);
            }
            base.InvokeAsync(this.onBeginAttachToCRMDelegate, new object[] {
                        username,
                        password,
                        crmObject,
                        subject,
                        note,
                        attachFile,
                        callID}, this.onEndAttachToCRMDelegate, this.onAttachToCRMCompletedDelegate, userState);
        }
        
        public SmartRecordClient.UX.ServerSettings Login(string username, string password) {
            return base.Channel.Login(username, password);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginLogin(string username, string password, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginLogin(username, password, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public SmartRecordClient.UX.ServerSettings EndLogin(System.IAsyncResult result) {
            return base.Channel.EndLogin(result);
        }
        
        private System.IAsyncResult OnBeginLogin(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            return this.BeginLogin(username, password, callback, asyncState);
        }
        
        private object[] OnEndLogin(System.IAsyncResult result) {
            SmartRecordClient.UX.ServerSettings retVal = this.EndLogin(result);
            return new object[] {
                    retVal};
        }
        
        private void OnLoginCompleted(object state) {
            if ((this.LoginCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.LoginCompleted(this, new LoginCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void LoginAsync(string username, string password) {
            this.LoginAsync(username, password, null);
        }
        
        public void LoginAsync(string username, string password, object userState) {
            if ((this.onBeginLoginDelegate == null)) {
                this.onBeginLoginDelegate = new BeginOperationDelegate(this.OnBeginLogin);
            }
            if ((this.onEndLoginDelegate == null)) {
                this.onEndLoginDelegate = new EndOperationDelegate(this.OnEndLogin);
            }
            if ((this.onLoginCompletedDelegate == null)) {
                this.onLoginCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnLoginCompleted);
            }
            base.InvokeAsync(this.onBeginLoginDelegate, new object[] {
                        username,
                        password}, this.onEndLoginDelegate, this.onLoginCompletedDelegate, userState);
        }
    }
}
