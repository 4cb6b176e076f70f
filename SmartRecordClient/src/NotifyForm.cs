/*
 * Shows a pop-up for one recorded call and its alert, and lets the user act on that call through
 * the server. The constructors load the call, and later updates go through UpdateCallAndAlert. A
 * timer fades the form in from zero opacity, holds it, fades it out and closes it, unless the
 * cursor is over the form, which keeps it open. The buttons and lists each get a fresh client from
 * ServiceWrapper.GetClient with the stored credentials to set category, expiry or comment, search
 * the CRM, or fetch a login token. The recording plays through a Windows Media Player object that
 * is created lazily and dropped again when playback stops.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using System.Globalization;

namespace SmartRecordClient
{
    public partial class NotifyForm : Form
    {
        private const int Shim = 20;
        /// <summary>
        /// Moves from Unloaded to Playing and Paused in OnPlayClick, and back to Unloaded only when
        /// OnDonePlaying sees the player stop.
        /// </summary>
        private PlayState _currentPlayState = PlayState.Unloaded;
        /// <summary>
        /// Holds the step of the fade sequence run by OnFadeTimerTick. StopAnimation freezes the
        /// form at full opacity.
        /// </summary>
        private FadeState _currentFadeState = FadeState.InitialFadeIn;
        /// <summary>
        /// Copied from the call's ExternalLink. It is the media source for playback and the body of
        /// the mail link.
        /// </summary>
        private string _recordedCallURL;
        private WMPLib.WindowsMediaPlayerClass _mediaPlayer;
        private UX.ServerSettings _currentServerSettings;
        private UX.AlertLog _currentAlert;
        private UX.RecordedCalls _currentCall;
        /// <summary>
        /// False while BindCategories refills the list, so the selection changes it makes do not
        /// reach OnCallCategoryChanged's server call. It stays false if binding throws.
        /// </summary>
        private bool _categoriesBound;
        #region delegates

        /// <summary>
        /// Lets UpdateCallAndAlert marshal its arguments onto the form's UI thread.
        /// </summary>
        private delegate void UpdateCallAndAlertDelegate(UX.RecordedCalls call, UX.AlertLog alert);

        #endregion
        public NotifyForm()
        {
            // Controls must exist before localization, the comment panel and the tooltips touch
            // them.
            InitializeComponent();
            SetCultureInfo();
            LocalizeUIItems(NotifyFormInternalResourceManager);
            TopMost = true;            
            // Starts collapsed at the 318-pixel width, with the comment panel hidden.
            HideCommentPanel();

            ToolTip mailToolTip = new ToolTip();
            mailToolTip.SetToolTip(_mailBox, Resources.Resource.EmailToolTip);
            ToolTip addCommentToolTip = new ToolTip();
            addCommentToolTip.SetToolTip(_addCommentBox, Resources.Resource.AddComment);
            ToolTip playToolTip = new ToolTip();
            playToolTip.SetToolTip(_playBox, Resources.Resource.PlayRecording);
        }
        /// <summary>
        /// Fades by default.
        /// </summary>
        public NotifyForm(UX.ServerSettings serverSettings, UX.AlertLog alert, UX.RecordedCalls call) : this(serverSettings, alert, call, true)
        {
        }

        public NotifyForm(UX.ServerSettings serverSettings, UX.AlertLog alert,UX.RecordedCalls call, bool showFade) : this()
        {
            // Without fading, the form is shown at once as a normal window that stays open until
            // the user closes it.
            _fadeTimer.Enabled = showFade;
            if (!showFade)
            {
                Opacity = 1;
                TopMost = false;
                ShowInTaskbar = true;
            }
            // Settings are stored before the update, because UpdateCallAndAlertImpl reads them for
            // the CRM button and the categories.
            _currentServerSettings = serverSettings;
            UpdateCallAndAlertImpl(call,alert);
        }
		/// <summary>
		/// Returns at once. The opacity change is posted to the UI thread and runs later.
		/// </summary>
		public void ChangeOpacity(double d)
		{
			this.BeginInvoke(new ChangeOpacityDelegate(ChangeOpacityImpl), d);
		}
		private void ChangeOpacityImpl(double val)
		{
			this.Opacity = val;
		}
		
        /// <summary>
        /// Blocks the caller until the UI thread has applied the new call and alert.
        /// </summary>
        public void UpdateCallAndAlert(UX.RecordedCalls call, UX.AlertLog alert)
        {
            Invoke(new UpdateCallAndAlertDelegate(UpdateCallAndAlertImpl), call, alert);
        }

        private void UpdateCallAndAlertImpl(UX.RecordedCalls call, UX.AlertLog alert)
        {
            // If either argument is null, the form is left unchanged.
            if (call != null && alert != null)
            {
                _recordedCallURL = call.ExternalLink;
                // Playback and mail need a link, so both icons are hidden when the call has none.
                _mailBox.Visible = _playBox.Visible = !String.IsNullOrEmpty(call.ExternalLink);
                _callCommentBox.Text = call.Comments;
                // The box means "keep", so it is the inverse of CallExpires.
                _saveRecordingCheckBox.Checked = !call.CallExpires;
                // A non-empty hash or an alert event type of 2 locks the box. Nothing here
                // re-enables it, so a later update keeps it locked.
                if (!String.IsNullOrEmpty(call.MD5Hash))
                {
                    _saveRecordingCheckBox.Enabled = false;
                }
                if (alert.Alert.EventTypeId == 2)
                {
                    _saveRecordingCheckBox.Enabled = false;
                }
                _alertMessage.Text = FixAlertMessage(alert.Message);
                _currentCall = call;
                _currentAlert = alert;
                if (_currentServerSettings != null)
                {
                    // CRM upload needs valid CRM settings and both phone numbers, because
                    // OnCRMUploadClick searches by one of them depending on direction.
                    _crmUploadButton.Enabled = _currentServerSettings.CRMEnabledAndValid &&
                                               !String.IsNullOrEmpty(_currentCall.FromNumber) && !String.IsNullOrEmpty(_currentCall.ToNumber);
                }
                // Reloads categories from the server on every update, so each call shows its own
                // category.
                BindCategories();
            }            
        }

        /// <summary>
        /// Builds the display line from up to four text pieces of the message. Regex.Split keeps
        /// the text of each captured {{...}} group as its own piece. Pieces starting with
        /// "Resource:" and blank pieces are dropped. For "Call {{Resource:X}} from {{123}}" the
        /// pieces are "Call ", "Resource:X", " from ", "123" and "". The arguments become "Call",
        /// "from", "123" and null. String.Format prints the null as empty.
        /// </summary>
        static internal string FixAlertMessage(string message)
        {
            Regex regex = new Regex("{{([^}]+)}}");
            string[] items = regex.Split(message);
            string[] argsArray = new string[4];
            //Fixed size array
            int index = 0;
            foreach (string item in items)
            {
                if (!item.Trim().StartsWith("Resource:") && item.Trim().Length > 0)
                {
                    argsArray[index] = item.Trim();
                    index++;
                    // Stops at four pieces, so extra ones are ignored rather than overrunning the
                    // array.
                    if(index >= argsArray.Length)
                        break;
                }
            }
            return String.Format(Resources.Resource.Alerts_Message_Line, argsArray[0], argsArray[1], argsArray[2], argsArray[3]);
        }

        private void BindCategories()
        {
            if (_currentServerSettings != null)
            {
                try
                {
                    _callCategoryList.DisplayMember = "CategoryName";
                    _callCategoryList.ValueMember = "CategoryID";
                    UX.DesktopNotifierSoapClient clnt = ServiceWrapper.GetClient(_currentServerSettings);
                    // The placeholder with ID -1 is always first, so the list has an entry even
                    // when the server returns nothing.
                    UX.Categories defCat = new UX.Categories();
                    defCat.CategoryID = -1;
                    defCat.CategoryName = Resources.Resource.DefaultCategoryName;
                    // A repeated update refills the list, so the flag is cleared before the list
                    // is emptied, and its selection changes are not sent to the server.
                    _categoriesBound = false;
                    _callCategoryList.Items.Clear();
                    _callCategoryList.Items.Add(defCat);
                    _callCategoryList.SelectedIndex = 0;
                    // A failed category fetch is ignored, and the list keeps only the placeholder.
                    try
                    {
                        UX.Categories[] cats = clnt.GetCategoriesForUser(_currentServerSettings.Username, _currentServerSettings.Password);
                        _callCategoryList.Items.AddRange(cats);
                        _callCategoryList.SelectedIndex = 0;
                    }
                    catch
                    {
                    }
                    // Selects the entry whose ID matches the call's category. If none matches, the
                    // placeholder stays selected. With duplicate IDs, the last match wins.
                    if (_currentCall != null)
                    {
                        foreach (UX.Categories cat in _callCategoryList.Items)
                        {
                            if (cat.CategoryID == _currentCall.CategoryID)
                            {
                                _callCategoryList.SelectedItem = cat;
                            }
                        }
                    }
                    // Only from here on do user changes of the selection go to the server.
                    _categoriesBound = true;
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// The pop-up appears without taking focus from the window the user is working in.
        /// </summary>
        protected override bool ShowWithoutActivation
        {
            get { return true; }
        }

        /// <summary>
        /// Runs on every tick, with the default 100 ms interval until changed here. Each tick in a
        /// fade step moves opacity by 0.05, so a full fade in or out takes about 20 ticks, roughly
        /// two seconds. The form then holds for one 3000 ms tick before fading out and closing.
        /// </summary>
        private void OnFadeTimerTick(object sender, EventArgs e)
        {
            // Hovering at any point ends the sequence for good. The form becomes fully visible,
            // leaves the top, and gets a taskbar button so it can be found later.
            if (Bounds.Contains(Cursor.Position))
            {
                Opacity = 1.0;
                _fadeTimer.Enabled = false;
                _currentFadeState = FadeState.StopAnimation;
                TopMost = false;
                ShowInTaskbar = true;
                return;
            }
            if (_currentFadeState != FadeState.StopAnimation)
            {
                if (_currentFadeState == FadeState.InitialFadeIn)
                {
                    if (Opacity < 1.0)
                    {
                        Opacity += 0.05;
                    }
                    else
                    {
                        // After one 3000 ms wait tick, the WaitPeriod branch restores the fast
                        // interval for the fade-out.
                        _fadeTimer.Interval = 3000;
                        _currentFadeState = FadeState.WaitPeriod;
                    }
                }
                else if (_currentFadeState == FadeState.WaitPeriod)
                {
                    _fadeTimer.Interval = 100;
                    _currentFadeState = FadeState.InitialFadeOut;
                }
                else if (_currentFadeState == FadeState.InitialFadeOut)
                {
                    if (Opacity > 0.0)
                    {
                        Opacity -= 0.05;
                    }
                    else
                    {
                        // The timer stops before Close, so no tick runs on a closing form.
                        _fadeTimer.Enabled = false;
                        Close();
                    }
                }
            }
        }
        private void OnAddCommentClick(object sender, EventArgs e)
        {
            if (!_commentPanel.Visible)
            {
               ShowCommentPanel();
            }
            else
            {
                HideCommentPanel();
            }
        }
        /// <summary>
        /// Doubles the width to 636 to make room for the panel. If the wider form would run past
        /// the primary screen's working area, it moves left so its right edge meets that edge. With
        /// the right edge at 1920, X 1500 becomes 1284.
        /// </summary>
        private void ShowCommentPanel()
        {
            _commentPanel.Visible = true;
            Width = 318 + 318;
            Rectangle workingArea = Screen.PrimaryScreen.WorkingArea;
            if (Location.X > workingArea.Right - Width)
            {
                Location = new Point(workingArea.Right - Width, Location.Y);
            }            
        }
        private void HideCommentPanel()
        {
            _commentPanel.Visible = false;
            Rectangle workingArea = Screen.PrimaryScreen.WorkingArea;
            Width = 318;
            // A form whose wide right edge was at the working area's right edge stays pinned
            // there after it shrinks. With the right edge at 1920, X 1284 becomes 1602.
            if (Location.X >= workingArea.Right - Width - 318)
            {
                Location = new Point(workingArea.Right - Width, Location.Y);
            }            
        }
        /// <summary>
        /// Stays empty on purpose. OnDonePlaying handles the icon when playback ends.
        /// </summary>
        private void OnMediaPlayerEndOfStream(int param)
        {
            // NOTE: Waiting for OnDonePlaying to switch images.
        }

        /// <summary>
        /// Acts only on a stop while playing. It restores the play icon and drops the player, so
        /// the next click builds a new one and starts from the beginning.
        /// </summary>
        private void OnDonePlaying(int newState)
        {
            if (_currentPlayState == PlayState.Playing && newState == (int)WMPLib.WMPPlayState.wmppsStopped)
            {
                TogglePlayPauseImage();
                _currentPlayState = PlayState.Unloaded;
                _mediaPlayer = null;
            }
        }

        /// <summary>
        /// The first click loads the recording into a new player and plays it; later clicks pause
        /// and resume. Every state change swaps the play/pause icon once.
        /// </summary>
        private void OnPlayClick(object sender, EventArgs e)
        {
            // The URL is set once, when the player is created. A paused player keeps its position.
            if (_mediaPlayer == null)
            {
                _mediaPlayer = new WMPLib.WindowsMediaPlayerClass();
                _mediaPlayer.EndOfStream += OnMediaPlayerEndOfStream;
                _mediaPlayer.PlayStateChange += OnDonePlaying;
                _mediaPlayer.URL = _recordedCallURL;
            }
            if (_currentPlayState == PlayState.Playing)
            {
                _mediaPlayer.controls.pause();
                _currentPlayState = PlayState.Paused;
            }
            else
            {
                _mediaPlayer.controls.play();
                _currentPlayState = PlayState.Playing;
            }
            TogglePlayPauseImage();
        }

        /// <summary>
        /// ErrorImage is used to store the other icon. Swapping the two switches between play and
        /// pause, so every call must match a state change, or the icon falls out of step.
        /// </summary>
        private void TogglePlayPauseImage()
        {
            Image image = _playBox.Image;
            _playBox.Image = _playBox.ErrorImage;
            _playBox.ErrorImage = image;
        }


        /// <summary>
        /// Opens the default mail handler through the shell with a mailto link. The recording URL
        /// is escaped into the body. A failure to start is shown to the user.
        /// </summary>
        private void OnMailClick(object sender, EventArgs e)
        {
            if (!String.IsNullOrEmpty(_recordedCallURL))
            {
                string mailtoString = String.Format("mailto:?subject={0}&body={1}", Resources.Resource.NotifyForm_OnMailClick_Call_Recording, Uri.EscapeDataString(_recordedCallURL));

                Process mailProcess = new Process();
                mailProcess.StartInfo.FileName = mailtoString;
                mailProcess.StartInfo.UseShellExecute = true;
                mailProcess.StartInfo.RedirectStandardOutput = false;
                try
                {
                    mailProcess.Start();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.GetBaseException().Message, Resources.Resource.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }    
        
        private void OnSaveRecordingClick(object sender, EventArgs e)
        {            
            Cursor = Cursors.WaitCursor;
            // A disabled box sends nothing. Without settings or a call, only the cursor flickers.
            if (_currentServerSettings != null && _currentCall != null && _saveRecordingCheckBox.Enabled)
            {
                try
                {
                    UX.DesktopNotifierSoapClient clnt = ServiceWrapper.GetClient(_currentServerSettings);
                    // Click fires after the box has toggled, so the new Checked state is sent,
                    // inverted to mean "expires". The success box appears only when the call
                    // returns; a failure is shown instead.
                    clnt.SetCallExpires(_currentServerSettings.Username, _currentServerSettings.Password,
                        _currentCall.CallID, !(_saveRecordingCheckBox.Checked));
                    MessageBox.Show(Resources.Resource.SuccessRecordingText, Resources.Resource.Success, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.GetBaseException().Message, Resources.Resource.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }            
            Cursor = Cursors.Default;
            return;           
        }
        /// <summary>
        /// Also fires when BindCategories sets the selection, and the _categoriesBound check keeps
        /// those changes local. Choosing the placeholder sends category -1.
        /// </summary>
        private void OnCallCategoryChanged(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            if (_categoriesBound && _currentServerSettings != null && _currentCall != null)
            {
                try
                {
                    UX.DesktopNotifierSoapClient clnt = ServiceWrapper.GetClient(_currentServerSettings);
                    long callID = _currentCall.CallID;
                    int categoryID = ((UX.Categories) _callCategoryList.SelectedItem).CategoryID;
                    clnt.SetCategoryForCall(_currentServerSettings.Username,
                        _currentServerSettings.Password, callID, categoryID);
                    MessageBox.Show(Resources.Resource.SuccessCategoryText, Resources.Resource.Success, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.GetBaseException().Message, Resources.Resource.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }            
            Cursor = Cursors.Default;
        }
        private void OnClearComments(object sender, EventArgs e)
        {
            _callCommentBox.Text = String.Empty;            
        }
        /// <summary>
        /// Sends the box's current text, which may be empty after Clear, as the call's comment.
        /// Only a failure produces a message.
        /// </summary>
        private void OnApplyComment(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            if (_currentServerSettings != null)
            {
                try
                {
                    UX.DesktopNotifierSoapClient clnt = ServiceWrapper.GetClient(_currentServerSettings);
                    long callID = _currentCall.CallID;
                    clnt.SetCommentForCall(_currentServerSettings.Username,
                        _currentServerSettings.Password, callID, _callCommentBox.Text);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.GetBaseException().Message, Resources.Resource.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            Cursor = Cursors.Default;
        }        
        /// <summary>
        /// Searches the CRM by the other party's number and opens a modal contacts dialog with the
        /// results and the current comment text.
        /// </summary>
        private void OnCRMUploadClick(object sender, EventArgs e)
        {           
            Cursor = Cursors.WaitCursor;
            UX.CRMObject[] crmObjects = new UX.CRMObject[0];
            if (_currentCall != null)
            {
                // DirectionFlag "I" takes the caller's number; any other value takes the dialled
                // number.
                string phone = _currentCall.DirectionFlag == "I" ? _currentCall.FromNumber : _currentCall.ToNumber;
                if (!String.IsNullOrEmpty(phone))
                {
                    if (_currentServerSettings != null)
                    {
                        try
                        {
                            UX.DesktopNotifierSoapClient clnt = ServiceWrapper.GetClient(_currentServerSettings);
                            if (!String.IsNullOrEmpty(phone))
                            {
                                // Searches Account and Case, plus the default value of
                                // SearchCategory.
                                crmObjects = clnt.CRMContactsSearch(_currentServerSettings.Username,
                                                                    _currentServerSettings.Password, phone,
                                                                    new[]
                                                                        {
                                                                            UX.SearchCategory.Account,
                                                                            UX.SearchCategory.Case,
                                                                            default(UX.SearchCategory)
                                                                        });
                            }
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(ex.GetBaseException().Message, Resources.Resource.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                    // The contacts dialog always gets a non-null array, even when the search
                    // failed (the failure has been shown) or returned nothing.
                    if(crmObjects == null)
                    {
                        crmObjects = new UX.CRMObject[0];
                    }
                    // The dialog opens even without server settings or after a failed search, with
                    // an empty list in those cases.
                    CRMContactsList crmContactsList = new CRMContactsList(_currentServerSettings, phone, _callCommentBox.Text,
                                                                          _currentCall.CallID, crmObjects);
                    crmContactsList.ShowDialog();
                }
            }
            Cursor = Cursors.Default;            
        }        
        /// <summary>
        /// Stops any playback, so audio does not continue after the pop-up has gone.
        /// </summary>
        private void OnFormClosed(object sender, FormClosedEventArgs e)
        {
            if (_mediaPlayer != null)
            {
                _mediaPlayer.controls.stop();
                _mediaPlayer = null;
            }
        }
        /// <summary>
        /// Gets a one-time login token and opens the web alerts page in the default browser, logged
        /// in through that token.
        /// </summary>
        private void OnAlertMessageClick(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            if (_currentServerSettings != null)
            {
                try
                {
                    UX.DesktopNotifierSoapClient clnt = ServiceWrapper.GetClient(_currentServerSettings);
                    string loginToken = clnt.GetLoginToken(_currentServerSettings.Username, _currentServerSettings.Password);
                    string uxUrl = _currentServerSettings.UXUrl;
                    // UXUrl is joined as is, so it must end with "/". A failed token request or
                    // start is shown to the user.
                    string redirectString = uxUrl + "Login/Default.aspx?logintoken=" + loginToken +
                                            "&ReturnUrl=~/Alerts.aspx";

                    Process process = new Process();
                    process.StartInfo.FileName = redirectString;
                    process.StartInfo.UseShellExecute = true;
                    process.StartInfo.RedirectStandardOutput = false;
                    process.Start();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.GetBaseException().Message, Resources.Resource.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            Cursor = Cursors.Default;
        }        
        #region UI
        /// <summary>
        /// Shared by all instances and used to re-apply localized resources after
        /// InitializeComponent.
        /// </summary>
        private static readonly ComponentResourceManager NotifyFormInternalResourceManager = new ComponentResourceManager(typeof(NotifyForm));      
        /// <summary>
        /// Sets the UI culture to match the formatting culture, so resources follow the user's
        /// regional setting. The strongly typed resources are pinned to that culture. Any failure
        /// leaves the cultures as they were.
        /// </summary>
        private static  void SetCultureInfo()
        {
            try
            {
                if (Thread.CurrentThread.CurrentUICulture.Name != Thread.CurrentThread.CurrentCulture.Name)
                {
                    Thread.CurrentThread.CurrentUICulture = new CultureInfo(Thread.CurrentThread.CurrentCulture.Name);
                }
                Resources.Resource.Culture = CultureInfo.CurrentCulture;
            }
            catch
            {
            }
        }
        private void LocalizeUIItems(ComponentResourceManager resourceManager)
        {
            if (resourceManager == null) return;
            // Re-applies the form's own "$this" resources in the culture chosen by SetCultureInfo.
            resourceManager.ApplyResources(this, "$this", Resources.Resource.Culture);
            ApplyResourcesToItems(resourceManager);
        }
        private void ApplyResourcesToItems(ComponentResourceManager resourceManager)
        {
            if (resourceManager == null) return;
            foreach (Control control in this.GetAllControls())
            {
                ApplyingResourcesToItem(control, resourceManager);            
            }        
        }
        private static void ApplyingResourcesToItem(Control control, ComponentResourceManager resourceManager)
        {
            if (resourceManager == null) return;
            if (control == null) return;
            // Looks up "<control name>.Text". A missing or empty entry leaves the control's text
            // unchanged, so controls without a resource keep their designer text.
            string text = resourceManager.GetString(control.Name + ".Text", Resources.Resource.Culture);
            if (!String.IsNullOrEmpty(text))
            {
                control.Text = text;
            }                     
        }
        #endregion
    }

}
