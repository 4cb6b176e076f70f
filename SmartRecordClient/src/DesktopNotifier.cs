/*
 * Fills the log-in fields from saved settings, decrypting the stored password, then creates a
 * ServiceWrapper tied to this form. Clicking Log in saves the fields and calls
 * ServiceWrapper.Login, turning its two known exceptions into warning boxes. The public methods
 * each take one object argument and cast it to a string or an object array, so the caller must
 * pass exactly those shapes. Closing the form stops the wrapper.
 */
using System;
using System.Windows.Forms;
using SmartRecordClient.Properties;

namespace SmartRecordClient
{
    /// <summary>
    /// The main window: log-in fields, the status bar, and the list of alerts when several fire at
    /// once. ServiceWrapper calls its public methods by name through InvokeDelegate.
    /// </summary>
    public partial class DesktopNotifier : Form
    {
        private readonly ServiceWrapper _serviceWrapper;
        /// <summary>
        /// Null until UpdateServerSettings runs, and every NotifyForm opened here receives whatever
        /// value is held at that moment.
        /// </summary>
        private UX.ServerSettings _serverSettings;

        public DesktopNotifier()
        {
            InitializeComponent();
            _urlTextBox.Text = Settings.Default.ServerUrl;
            _userNameTextBox.Text = Settings.Default.UserName;
            _passwordTextBox.Text = CryptoUtil.Decrypt(Settings.Default.EncryptedPassword);
            _serviceWrapper = new ServiceWrapper(this);
            ServiceWrapper.SetCurrentForm(this);
        }

        public void UpdateStatusBarText(object text)
        {
            _statusLabel.Text = (string)text;
        }

        public void UpdateServerSettings(object serverSettings)
        {
            // "as" gives null for any other type instead of throwing, and that null is passed on
            // to the wrapper too.
            _serverSettings = serverSettings as UX.ServerSettings;
            _serviceWrapper.UpdateServerSettings(_serverSettings);
        }

        /// <summary>data: { alert, call }</summary>
        public void ShowNotifyForm(object data)
        {
            var alertAndCall = (object[])data;
            // Index 0 must be an AlertLog and index 1 a RecordedCalls, or the casts throw.
            new NotifyForm(_serverSettings, (UX.AlertLog)alertAndCall[0], (UX.RecordedCalls)alertAndCall[1]).Show();
        }

        /// <summary>data: { message, alerts, calls }, one call per alert.</summary>
        public void NotifyMultipleAlerts(object data)
        {
            var items = (object[])data;
            var alerts = (UX.AlertLog[])items[1];
            var calls = (UX.RecordedCalls[])items[2];
            _alertsLabel.Text = (string)items[0];
            _alertList.Items.Clear();
            // The loop is bounded by alerts alone, so calls needs at least as many entries; with 3
            // alerts and 2 calls, i = 2 throws IndexOutOfRangeException.
            for (int i = 0; i < alerts.Length; i++)
            {
                _alertList.Items.Add(new AlertSummary { Description = NotifyForm.FixAlertMessage(alerts[i].Message), Alert = alerts[i], Call = calls[i] });
            }
        }

        private void OnLoginClick(object sender, EventArgs e)
        {
            // The fields are saved before the login attempt, so they persist even when it fails.
            Settings.Default.ServerUrl = _urlTextBox.Text;
            Settings.Default.UserName = _userNameTextBox.Text;
            Settings.Default.EncryptedPassword = CryptoUtil.Encrypt(_passwordTextBox.Text);
            Settings.Default.Save();
            // Only these two exception types are caught; any other leaves the click handler.
            try
            {
                _serviceWrapper.Login(_urlTextBox.Text, _userNameTextBox.Text, _passwordTextBox.Text);
            }
            catch (InvalidUrlException)
            {
                MessageBox.Show(this, Resources.Resource.InvalidUrl, Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            catch (BadUserNameOrPasswordException)
            {
                MessageBox.Show(this, Resources.Resource.BadUserNameOrPassword, Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void OnAlertOpen(object sender, EventArgs e)
        {
            // Fails when nothing is selected, because SelectedItem is then null.
            if (_alertList.SelectedItem is AlertSummary)
            {
                var summary = (AlertSummary)_alertList.SelectedItem;
                new NotifyForm(_serverSettings, summary.Alert, summary.Call, false).Show();
            }
        }

        private void OnFormClosed(object sender, FormClosedEventArgs e)
        {
            _serviceWrapper.Stop();
        }
    }
}
