/*
 * Connects the desktop client to a SOAP alert service and pushes results to Windows Forms. The
 * constructor starts a polling thread. Once settings are stored, that thread checks the alert
 * count every four seconds and fetches any new alerts and their calls. Every fifteenth check it
 * logs in again with the stored credentials. Login checks its input and starts an asynchronous
 * login whose callback sends the resulting settings, or null, to the form. Every UI update goes
 * through UpdateForm, which queues a form method by name on the UI thread. serverSettingsLock
 * guards the settings, and _syncRoot guards the static count, check counter and current form.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Threading;
using System.ServiceModel;
using Logging;
using NLog;

namespace SmartRecordClient
{
    public class ServiceWrapper
    {
        #region Private members

        /*****BEGIN SYNCROOT MEMBERS*****/
        static object _syncRoot = new object();
        /// <summary>
        /// A baseline of -1 means none has been set yet, so the first successful count only records
        /// it.
        /// </summary>
        static int _userAlertCount = -1; //Watch out: only set in CheckForNewAlerts, only read/set under syncroot.
        static Form _currentForm = null; //[regression][bug 38555] Added for authorize msg displayed in status bar
        static int _currentCheckCount = 0;//Counts the number of checks,
                                          //Used to determine when the backup check credentials should be used.
        /***********END SYNCROOT MEMBERS*****/

        private DesktopNotifier _form;
        /// <summary>
        /// The constructor creates a client with default endpoint settings. Login replaces it with
        /// one aimed at the given URL.
        /// </summary>
        private UX.DesktopNotifierSoapClient _soapClient = null;
        private Thread alertThread; //Never changes through execution

        //Any access of serverSettings should lock on serverSettingsLock
        private UX.ServerSettings serverSettings = null;
        private object serverSettingsLock = new object(); //Lock of last resort. Alert thread should never lock another form stuff while holding this lock.

        #endregion

        #region Component Startup/Shutdown

        /// <summary>
        /// If form is null, _form stays null and login status updates do nothing. Polling starts
        /// right away but does nothing until settings are stored.
        /// </summary>
        public ServiceWrapper(DesktopNotifier form)
        {
            if (form != null)
            {
                _form = form;
            }
            _soapClient = new UX.DesktopNotifierSoapClient();
            // The thread is a foreground thread by default, so it keeps the process alive until
            // Stop aborts it.
            alertThread = new Thread(AlertCheckThread);
            alertThread.Start();
        }

        public string GetLoginToken(string username, string password)
        {
            return _soapClient.GetLoginToken(username, password);
        }

        /// <summary>
        /// Bad input throws here, on the caller's thread. Otherwise this returns at once, and the
        /// outcome arrives later in LoginResult.
        /// </summary>
        public void Login(string url, string username, string password)
        {
            //validate url and username and password
            if (!Uri.IsWellFormedUriString(url, UriKind.Absolute))
            {
                throw new InvalidUrlException();
            }

            if (string.IsNullOrEmpty(username) || string.IsNullOrEmpty(password))
            {
                throw new BadUserNameOrPasswordException();
            }

            _soapClient = new UX.DesktopNotifierSoapClient();
            _soapClient.Endpoint.Address = new EndpointAddress(GetDesktopNotifierService(url));

            // The "https" prefix test is case-sensitive. Any other URL gets a binding with no
            // transport security.
            _soapClient.Endpoint.Binding =
                url.StartsWith("https")
                ? new BasicHttpBinding(BasicHttpSecurityMode.Transport)
                : new BasicHttpBinding(BasicHttpSecurityMode.None);


            // [Bug #38555][Regression] 6.3 Resources\Desktop Notifer - Unable to authorize when login connect using Resources > Desktop Notifier tab
            UpdateForm("UpdateStatusBarText", Resources.Resource.Authorizing);
            // The client is passed as async state so LoginResult ends the call on this client,
            // even if a later Login has replaced _soapClient.
            _soapClient.BeginLogin(username, password, LoginResult, _soapClient);
        }

        public void Stop()
        {
            this.alertThread.Abort();
        }

        #endregion

        /// <summary>
        /// Replacing the settings under the lock lets the polling thread see the change on its next
        /// loop. Null pauses polling.
        /// </summary>
        public void UpdateServerSettings(UX.ServerSettings newServerSettings)
        {
            lock (this.serverSettingsLock)
            {
                this.serverSettings = newServerSettings;
            }
        }

        private static string GetDesktopNotifierService(string url)
        {
            return url + (url.EndsWith("/") ? "" : "/") +
                "DesktopNotifier/DesktopNotifier.asmx";
        }

        /// <summary>
        /// Runs on the thread that completes the async call, so it reaches the form only through
        /// UpdateForm.
        /// </summary>
        private void LoginResult(IAsyncResult result)
        {
            UX.ServerSettings serverSettings = null;
            try
            {
                serverSettings = ((UX.DesktopNotifierSoapClient)result.AsyncState).EndLogin(result);
                // A null reply is treated the same as rejected credentials.
                if (serverSettings == null)
                {
                    throw new BadUserNameOrPasswordException();
                }

                // [Bug #38555][Regression] 6.3 Resources\Desktop Notifer - Unable to authorize when login connect using Resources > Desktop Notifier tab
                UpdateForm("UpdateStatusBarText", Resources.Resource.Authorized);
            }
            catch (Exception ex)
            {
                serverSettings = null;
                if (ex is ProtocolException)
                {
                    UpdateForm("UpdateStatusBarText", Resources.Resource.UnableToConnect);
                }
                else if (ex is BadUserNameOrPasswordException)
                {
                    UpdateForm("UpdateStatusBarText", Resources.Resource.IncorrectUserPass);
                }
                else
                {
                    UpdateForm("UpdateStatusBarText", Resources.Resource.UnableToAuth);
                }
                string additionalInfo = string.Format("Error in DesktopNotifier.LoginResult - Result: {0}", result);
                LogEntry.WriteNLogEntryEx(additionalInfo, NLog.LogLevel.Warn, ex, LogEvent.DesktopNotifierLoginResult, null);
            }

            // Runs after both success and failure. On failure the form receives null. This method
            // does not store the settings itself.
            UpdateForm("UpdateServerSettings", serverSettings);
            return;
        }
        public void UpdateForm(string methodName, object parameter)
        {
            UpdateForm(_form, methodName, parameter);
        }

        /// <summary>
        /// CreateDelegate binds the form's instance method with this name, which must take one
        /// object argument. It throws if no such method exists. BeginInvoke queues the call on the
        /// UI thread without waiting for it, and it throws if the form's handle has not been
        /// created yet.
        /// </summary>
        private static void UpdateForm(Form form, string methodName, object parameter)
        {
            if (form != null)
            {
                InvokeDelegate invoker = (InvokeDelegate)Delegate.CreateDelegate(
                    typeof(InvokeDelegate), form, methodName);
                form.BeginInvoke(invoker, parameter);
            }
        }

        /// <summary>
        /// A null form is ignored, so the current form can be replaced but never cleared.
        /// </summary>
        public static void SetCurrentForm(Form currentForm)
        {
            if(currentForm != null)
            {
                lock (_syncRoot)
                {
                    _currentForm = currentForm;
                }
            }
        }

        #region AlertCheck Thread

        private void AlertCheckThread()
        {
            while (true)
            {
                UX.ServerSettings localServerSettings;
                // The settings are copied under the short-held lock, and the null test then uses
                // the copy.
                lock (this.serverSettingsLock)
                {
                    localServerSettings = serverSettings;
                }

                if (localServerSettings != null)
                {
                    // _syncRoot stays held across the network calls below, so SetCurrentForm
                    // blocks while a check is running.
                    lock (_syncRoot)
                    {
                        _currentCheckCount++;
                        CheckForNewAlerts(this.serverSettings);

                        // Fifteen checks with a 4000 ms sleep each come to about 60 seconds, plus
                        // the time spent on requests.
                        if (_currentCheckCount % 15 == 0)
                        {
                            // this only occurs once every 15 times this thread is called (once every 1 minute)
                            UX.ServerSettings verified = VerifyCredentials(this.serverSettings);
                            // If the server returns null here, storing it stops polling until new
                            // settings arrive.
                            UpdateForm(_currentForm, "UpdateServerSettings", verified);
                            lock (this.serverSettingsLock)
                            {
                                this.serverSettings = verified;
                            }
                        }
                    } //end of OWN LOCK 
                } //end of main IF statement

                Thread.Sleep(4000);
            }
        }

        /// <summary>
        /// Builds a new client for each call from UXUrl, keeping the configured binding. For a
        /// non-https URL, a BasicHttpBinding has its security turned off. serverSettings must not
        /// be null.
        /// </summary>
        public static UX.DesktopNotifierSoapClient GetClient(UX.ServerSettings serverSettings)
        {
            UX.DesktopNotifierSoapClient client = new UX.DesktopNotifierSoapClient();
            client.Endpoint.Address = new EndpointAddress(GetDesktopNotifierService(serverSettings.UXUrl));

            if (client.Endpoint.Binding is BasicHttpBinding && !serverSettings.UXUrl.StartsWith("https"))
            {
                ((BasicHttpBinding)client.Endpoint.Binding).Security.Mode = BasicHttpSecurityMode.None;
            }

            return client;
        }

        /// <summary>
        /// Returns null for null input, the server's Login reply when the call succeeds, and the
        /// input unchanged when the call throws.
        /// </summary>
        private static UX.ServerSettings VerifyCredentials(UX.ServerSettings serverSettings)
        {
            UX.ServerSettings verified = null;
            try
            {
                if (null != serverSettings)
                {
                    UX.DesktopNotifierSoapClient client = GetClient(serverSettings);
                    if (null != client)
                    {
                        verified = client.Login(serverSettings.Username, serverSettings.Password);
                    }
                }
            }
            catch
            {
                // A failed request says nothing of the credentials, so the settings are kept.
                verified = serverSettings;
            }
            return verified;            
        }

        /// <summary>
        /// Compares the server's alert count with the stored baseline. For example, with a baseline
        /// of 5, a count of 8 gives 3 new alerts, so it fetches alerts 5 to 7 and their calls and
        /// sends one combined notification. A count of 6 fetches only alert 5 and shows it alone. A
        /// count of 4 just lowers the baseline.
        /// </summary>
        private static void CheckForNewAlerts(UX.ServerSettings serverSettings)
        {            
            if (null != serverSettings)
            {
                try
                {
                    UpdateForm(_currentForm, "UpdateStatusBarText", Resources.Resource.CheckingAlerts);
                    UX.DesktopNotifierSoapClient soapClient = GetClient(serverSettings);
                    int alertCount = soapClient.GetAlertCount(serverSettings.Username,
                        serverSettings.Password);

                    if (_userAlertCount == -1)
                    {
                        //first time through, just set the count
                        _userAlertCount = alertCount;
                        return;
                    }
                    else if (alertCount <= _userAlertCount)
                    {
                        _userAlertCount = alertCount;
                        return;
                    }

                    //if we're here, there are new alerts
                    int newAlerts = alertCount - _userAlertCount;
                    if (newAlerts > 1)
                    {
                        UX.AlertLog[] alerts = soapClient.GetAlerts(serverSettings.Username,
                             serverSettings.Password, alertCount - newAlerts, newAlerts);
                        // Makes one GetCallByID request for each alert that has a CallId. Alerts
                        // without one get a null entry, so callList lines up with alerts by index.
                        List<UX.RecordedCalls> callList = new List<UX.RecordedCalls>(from a in alerts
                                                                                     select a.CallId.HasValue ? soapClient.GetCallByID(serverSettings.Username,
                                                                                        serverSettings.Password, a.CallId.Value) : null);

                        // The array goes in as the single object argument, which the form method
                        // has to unpack.
                        UpdateForm(_currentForm, "NotifyMultipleAlerts",
                            new object[] { newAlerts + " " + Resources.Resource.AlertsFired, alerts, callList.ToArray() });
                    }
                    else
                    {
                        UX.AlertLog[] alerts = soapClient.GetAlerts(serverSettings.Username,
                            serverSettings.Password, alertCount - 1, 1);

                        // If the server does not return exactly one alert, or the call id is
                        // missing or not positive, or the call is null, nothing is shown. The
                        // baseline still moves forward below.
                        if (alerts.Length == 1)
                        {
                            UX.AlertLog alert = alerts[0];

                            if (alert != null && alert.CallId.HasValue && alert.CallId.Value > 0)
                            {
                                UX.RecordedCalls call = soapClient.GetCallByID(serverSettings.Username,
                                   serverSettings.Password, alert.CallId.Value);

                                if (call != null)
                                {
                                    UpdateForm(_currentForm, "ShowNotifyForm", new object[] { alert, call });
                                }
                            }
                        }
                    }

                    UpdateForm(_currentForm, "UpdateStatusBarText", Resources.Resource.DoneChecking);

                    // The baseline is stored only after the notifications are sent. An exception
                    // earlier leaves the old baseline, so the same alerts are fetched again on the
                    // next loop.
                    _userAlertCount = alertCount;
                }
                catch (Exception ex)
                {
                    // The log entry names the user but not the password.
                    string additionalInfo = String.Format("Error in DesktopNotifier.CheckForNewAlerts - UXUrl: {0} Username: {1} ProductName: {2} ProductVersion: {3}",
                                                          serverSettings.UXUrl, serverSettings.Username, serverSettings.ProductName, serverSettings.ProductVersion);
                    LogEntry.WriteNLogEntryEx(additionalInfo, NLog.LogLevel.Warn, ex, LogEvent.DesktopNotifierCheckForNewAlerts, null);
                    
                    UpdateForm(_currentForm, "UpdateStatusBarText", Resources.Resource.ErrorChecking);
                }
            }
            return;
        }

        #endregion
    }

    public class DesktopNotifierException : Exception
    {

        public DesktopNotifierException() { }
    }

    /// <summary>
    /// Thrown by Login for empty credentials and by LoginResult for a null reply. LoginResult shows
    /// it as IncorrectUserPass.
    /// </summary>
    public class BadUserNameOrPasswordException : DesktopNotifierException
    {

        public BadUserNameOrPasswordException() { }
    }

    /// <summary>
    /// Thrown by Login when the URL is not a well-formed absolute URI.
    /// </summary>
    public class InvalidUrlException : DesktopNotifierException
    {

        public InvalidUrlException() { }
    }
}
