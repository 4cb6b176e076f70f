/*
 * Drives the desktop client's windows against the server that ServerFixture starts, and checks
 * both what the forms show and the lines the server writes. Main-window tests log in through
 * DesktopNotifier and follow its status strip: a TextChanged handler appends each status text to a
 * list, and the waits read that list, with both sides locking it. Pop-up tests log in directly
 * through ServiceWrapper, fetch a call, build a NotifyForm for it, then work its controls and
 * check the results. A changed password placed in a form's ServerSettings makes that form's later
 * server calls fail.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using SmartRecordClient;
using SmartRecordClient.UX;
using Xunit;

namespace Tests
{
    /// <summary>The client at work against the DesktopNotifier service stand-in.</summary>
    public class EndToEndTests : IClassFixture<ServerFixture>
    {
        /// <summary>
        /// One server instance, supplied by xUnit through IClassFixture, serves every test in this
        /// class.
        /// </summary>
        readonly ServerFixture _server;

        public EndToEndTests(ServerFixture server)
        {
            _server = server;
        }

        /// <summary>Opens the main window, logs in through its button and records every status text.</summary>
        DesktopNotifier LogIn(string url, string user, string password, List<string> statuses)
        {
            return Ui.Do(() =>
            {
                var form = new DesktopNotifier();
                form.Show();
                var status = Ui.Get<StatusStrip>(form, "_statusStrip").Items[0];
                // The handler is attached before the login button is clicked, so the first status
                // text, which the login test expects to be "Authorizing...", is not missed.
                status.TextChanged += (s, e) => { lock (statuses) statuses.Add(status.Text); };
                Ui.Get<TextBox>(form, "_urlTextBox").Text = url;
                Ui.Get<TextBox>(form, "_userNameTextBox").Text = user;
                Ui.Get<TextBox>(form, "_passwordTextBox").Text = password;
                // The form is returned as soon as the click is made, and callers wait on the
                // recorded statuses for the outcome.
                Ui.Get<Button>(form, "_loginButton").PerformClick();
                return form;
            });
        }

        static void WaitForStatus(List<string> statuses, string text)
        {
            // Matches whole status texts anywhere in the list, so a text recorded earlier also
            // satisfies the wait; callers clear the list between passes so that an old text cannot
            // match.
            Ui.WaitUntil(() => { lock (statuses) return statuses.Contains(text); }, "status " + text);
        }

        /// <summary>A pop-up for one of alice's calls, joined as DesktopNotifier.ShowNotifyForm joins it.</summary>
        NotifyForm PopUp(string user, string password, long callId)
        {
            // The ServerSettings returned by Login give the client that fetches the call, and the
            // pop-up keeps them for its own later server calls.
            var settings = ServiceWrapper.GetClient(new ServerSettings { UXUrl = _server.Url }).Login(user, password);
            var call = ServiceWrapper.GetClient(settings).GetCallByID(user, password, callId);
            // EventTypeId 1 leaves the keep-recording box usable for calls that are not hashed;
            // the keep-recording test shows that EventTypeId 2 disables it.
            var alert = new AlertLog { CallId = callId, Message = "{{Resource:Keyword}} refund", Alert = new SmartRecordClient.UX.Alert { EventTypeId = 1 } };
            return Ui.Do(() => { var f = new NotifyForm(settings, alert, call, false); f.Show(); return f; });
        }

        [Fact]
        public void LoginSucceedsOrReportsWrongPasswordAndUnreachableServer()
        {
            // Logging is routed to memory before any login so that the failed attempts can be
            // counted at the end; the layout puts the event code first.
            var memory = LoggingTests.Capture("${event-properties:LogEventCode}|${message}");
            var statuses = new List<string>();
            var form = LogIn(_server.Url, "alice", "secret", statuses);
            WaitForStatus(statuses, "Authorized");
            // The first recorded status must be the one set as the login starts.
            Assert.Equal("Authorizing...", statuses[0]);
            Ui.Do(() => form.Close());

            // Clearing between passes stops WaitForStatus from matching a text left over from the
            // previous window.
            statuses.Clear();
            form = LogIn(_server.Url, "alice", "wrong", statuses);
            WaitForStatus(statuses, "Incorrect user name or password");
            _server.WaitForLine("Login alice: wrong user name or password");
            Ui.Do(() => form.Close());

            statuses.Clear();
            // No server is started at this address, so the client is expected to report that it
            // cannot authorize rather than a credential error.
            form = LogIn("http://127.0.0.1:9/", "alice", "secret", statuses);
            WaitForStatus(statuses, "Unable to authorize");
            Ui.Do(() => form.Close());

            // The wrong password and the unreachable server are each logged as an exception under
            // the login-result code 01-117-000001, and the successful login adds no such entry, so
            // exactly two match.
            Ui.WaitUntil(() => memory.Logs.Count(l => l.StartsWith("01-117-000001|EXCEPTION OCCURRED:\r\nError in DesktopNotifier.LoginResult")) == 2, "two logged log-in failures");
            // At least one of the two entries names the exception type for bad credentials.
            Assert.Contains(memory.Logs, l => l.Contains("BadUserNameOrPasswordException"));
        }

        [Fact]
        public void PollingShowsOneNewAlertAsPopUpAndSeveralAsAList()
        {
            var statuses = new List<string>();
            var form = LogIn(_server.Url, "alice", "secret", statuses);
            WaitForStatus(statuses, "Checking for alerts...");
            Thread.Sleep(4500);

            // A single new alert, for call 1002, is expected to open as a pop-up window rather
            // than go into the list, and its comment box shows the call's stored comment.
            _server.Raise("alice", 1, 1002);
            var popUp = (NotifyForm)Ui.OpenForm("NotifyForm");
            Assert.Contains("alert", Ui.Do(() => Ui.Get<LinkLabel>(popUp, "_alertMessage").Text));
            Assert.Equal("Asked for a refund", Ui.Do(() => Ui.Get<TextBox>(popUp, "_callCommentBox").Text));
            // The pass that opened the pop-up must still end with its normal done status.
            WaitForStatus(statuses, "Done checking for alerts");
            Ui.Do(() => popUp.Close());

            // Alerts raised two at a time go into the main window's list instead; "none" ties them
            // to no call, so their summaries carry a null Call.
            _server.Raise("alice", 2, "none");
            var list = Ui.Do(() => Ui.Get<ListBox>(form, "_alertList"));
            Ui.WaitUntil(() => Ui.Do(() => list.Items.Count == 2), "two listed alerts tied to no call");
            Assert.Null(Ui.Do(() => ((AlertSummary)list.Items[1]).Call));

            // A third alert, for call 1001, brings the list to three and the counter label to "3
            // alerts fired", and the summary at index 2 belongs to that call.
            _server.Raise("alice", 3, 1001);
            Ui.WaitUntil(() => Ui.Do(() => list.Items.Count == 3), "three listed alerts");
            Assert.Equal("3 alerts fired", Ui.Do(() => Ui.Get<Label>(form, "_alertsLabel").Text));
            var summary = Ui.Do(() => (AlertSummary)list.Items[2]);
            Assert.Equal(1001, summary.Call.CallID);
            Assert.StartsWith("alert ", summary.ToString());

            // With the third row selected, the form's OnAlertOpen handler is expected to open that
            // alert in a new NotifyForm.
            Ui.Do(() => { list.SelectedIndex = 2; Ui.Call(form, "OnAlertOpen", list, EventArgs.Empty); });
            var opened = (NotifyForm)Ui.OpenForm("NotifyForm");
            // A pop-up opened from the list is expected at full opacity with its fade timer off,
            // so it does not fade, and it shows the summary's text as its message.
            Assert.Equal(new object[] { 1.0, false, summary.ToString() }, Ui.Do(() => new object[] { opened.Opacity, Ui.Get<System.Windows.Forms.Timer>(opened, "_fadeTimer").Enabled, Ui.Get<LinkLabel>(opened, "_alertMessage").Text }));
            Ui.Do(() => { opened.Close(); form.Close(); });
            // The thread held in the wrapper's alertThread field must end within 10 seconds of the
            // window closing.
            Assert.True(Ui.Get<Thread>(Ui.Get<ServiceWrapper>(form, "_serviceWrapper"), "alertThread").Join(TimeSpan.FromSeconds(10)), "closing the window stops the alert thread");

            // The next pass is a 15th, whose credential check meets a server that has gone away.
            var gone = new ServerFixture();
            statuses = new List<string>();
            form = LogIn(gone.Url, "alice", "secret", statuses);
            WaitForStatus(statuses, "Checking for alerts...");
            gone.Dispose();
            // Setting the count to 14 and clearing the statuses both happen under the wrapper's
            // static _syncRoot lock, so any code that also takes that lock sees both changes
            // together.
            lock (typeof(ServiceWrapper).GetField("_syncRoot", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null))
            {
                typeof(ServiceWrapper).GetField("_currentCheckCount", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, 14);
                lock (statuses) statuses.Clear();
            }
            // SkipWhile drops every text before the first "Error checking for alerts", so the wait
            // ends only when a new "Checking for alerts..." follows that error; for example
            // [Checking, Error, Checking] passes, but [Checking, Error] does not.
            Ui.WaitUntil(() => { lock (statuses) return statuses.SkipWhile(s => s != "Error checking for alerts").Contains("Checking for alerts..."); }, "polling to go on after the failed credential check");
            Ui.Do(() => form.Close());
        }

        [Fact]
        public void CategoryChangeIsSavedOnTheServer()
        {
            var form = PopUp("alice", "secret", 1002);
            var list = Ui.Do(() => Ui.Get<ComboBox>(form, "_callCategoryList"));
            // The list shows a "(No category)" entry before the server's three categories, and
            // call 1002 starts in Support.
            Assert.Equal(new[] { "(No category)", "Sales", "Support", "Complaint" }, Ui.Do(() => list.Items.Cast<Categories>().Select(c => c.CategoryName).ToArray()));
            Assert.Equal("Support", Ui.Do(() => ((Categories)list.SelectedItem).CategoryName));

            // Choosing index 3, Complaint, saves at once: the form reports success in a message
            // box and the server logs the new category 3.
            Ui.Post(() => list.SelectedIndex = 3);
            Assert.Contains("The category was saved.", Ui.CloseMessageBox());
            _server.WaitForLine("SetCategoryForCall alice 1002: category now 3");

            // The call is fetched again with the pop-up's own settings, so the refreshed call
            // reflects the save.
            var call = ServiceWrapper.GetClient(Ui.Get<ServerSettings>(form, "_currentServerSettings")).GetCallByID("alice", "secret", 1002);
            // The refresh must finish within 10 seconds and, as the assertion message says, must
            // not send the category again.
            var update = Task.Run(() => form.UpdateCallAndAlert(call, Ui.Get<AlertLog>(form, "_currentAlert")));
            Assert.True(update.Wait(TimeSpan.FromSeconds(10)), "updating the pop-up again sends no category");
            // After the refresh the list still holds the same four entries, not a second copy, and
            // Complaint is still selected.
            Assert.Equal(new[] { "(No category)", "Sales", "Support", "Complaint" }, Ui.Do(() => list.Items.Cast<Categories>().Select(c => c.CategoryName).ToArray()));
            Assert.Equal("Complaint", Ui.Do(() => ((Categories)list.SelectedItem).CategoryName));
            Ui.Do(() => form.Close());
        }

        [Fact]
        public void KeepRecordingSavesExpiryUnlessTheCallIsHashedOrEventTypeTwo()
        {
            var form = PopUp("alice", "secret", 1001);
            var box = Ui.Do(() => Ui.Get<CheckBox>(form, "_saveRecordingCheckBox"));
            // Call 1001 starts with its recording not kept, so the box is clear.
            Assert.False(Ui.Do(() => box.Checked));
            // Ticking the box saves at once, and the server logs the call's expiry flag as now
            // False.
            Ui.Post(() => Ui.Click(box));
            Assert.Contains("The recording setting was saved.", Ui.CloseMessageBox());
            _server.WaitForLine("SetCallExpires alice 1001: expires now False");
            Ui.Do(() => form.Close());

            // Call 1003 is hashed on the server, and its pop-up is expected to disable the box.
            var hashed = PopUp("alice", "secret", 1003);
            Assert.False(Ui.Do(() => Ui.Get<CheckBox>(hashed, "_saveRecordingCheckBox").Enabled));
            Ui.Do(() => hashed.Close());
            // Built with no settings and an empty call, and never shown, because only the box's
            // enabled state under EventTypeId 2 is checked.
            var eventTypeTwo = Ui.Do(() => new NotifyForm(null, new AlertLog { Message = "x", Alert = new SmartRecordClient.UX.Alert { EventTypeId = 2 } }, new RecordedCalls(), false));
            Assert.False(Ui.Do(() => Ui.Get<CheckBox>(eventTypeTwo, "_saveRecordingCheckBox").Enabled));
        }

        [Fact]
        public void CommentPanelAppliesAndClearsTheComment()
        {
            var form = PopUp("alice", "secret", 1001);
            Ui.Do(() =>
            {
                // The first click on the add-comment picture opens the panel; the second click,
                // made after apply and clear, hides it again and returns the form to a width of
                // 318.
                Ui.Click(Ui.Get<PictureBox>(form, "_addCommentBox"));
                Assert.True(Ui.Get<Panel>(form, "_commentPanel").Visible);
                Ui.Get<TextBox>(form, "_callCommentBox").Text = "Call back tomorrow";
                // Apply sends the typed comment, which the server line awaited below confirms;
                // Clear then empties the box.
                Ui.Click(Ui.Get<Button>(form, "_applyCommentButton"));
                Ui.Click(Ui.Get<Button>(form, "_clearCommentButton"));
                Assert.Equal("", Ui.Get<TextBox>(form, "_callCommentBox").Text);
                Ui.Click(Ui.Get<PictureBox>(form, "_addCommentBox"));
                Assert.False(Ui.Get<Panel>(form, "_commentPanel").Visible);
                Assert.Equal(318, form.Width);
            });
            _server.WaitForLine("SetCommentForCall alice 1001: comments now \"Call back tomorrow\"");

            // The form takes its credentials from this settings object for each server call, so
            // the changed password makes the next apply fail, and the server's error appears in a
            // message box.
            Ui.Get<ServerSettings>(form, "_currentServerSettings").Password = "changed since";
            Ui.Post(() => Ui.Click(Ui.Get<Button>(form, "_applyCommentButton")));
            Assert.Contains("Invalid user name or password", Ui.CloseMessageBox());
            Ui.Do(() => form.Close());
        }

        [Fact]
        public void AlertMessageClickReportsAFailedLoginTokenRequest()
        {
            var form = PopUp("alice", "secret", 1001);
            // With the changed password, clicking the alert message asks the server for a login
            // token and is refused; the form shows the error and the server logs the refused
            // request.
            Ui.Get<ServerSettings>(form, "_currentServerSettings").Password = "changed since";
            Ui.Post(() => Ui.Click(Ui.Get<LinkLabel>(form, "_alertMessage")));
            Assert.Contains("Invalid user name or password", Ui.CloseMessageBox());
            _server.WaitForLine("GetLoginToken alice: wrong user name or password");
            Ui.Do(() => form.Close());
        }

        [Fact]
        public void CrmUploadAttachesTheNoteToEachTickedRecord()
        {
            var withoutCrm = PopUp("bob", "hunter2", 2001);
            // Bob's call 2001 gets a pop-up whose CRM upload button is disabled, while alice's
            // call 1001 below enables it.
            Assert.False(Ui.Do(() => Ui.Get<Button>(withoutCrm, "_crmUploadButton").Enabled));
            Ui.Do(() => withoutCrm.Close());

            var form = PopUp("alice", "secret", 1001);
            Ui.Do(() => Ui.Get<TextBox>(form, "_callCommentBox").Text = "Wants a refund");
            Assert.True(Ui.Do(() => Ui.Get<Button>(form, "_crmUploadButton").Enabled));
            // The upload button opens the CRMContactsList dialog, which searches for the call's
            // number 5551234 across accounts, cases and contacts.
            Ui.Post(() => Ui.Click(Ui.Get<Button>(form, "_crmUploadButton")));
            var dialog = (CRMContactsList)Ui.OpenForm("CRMContactsList");
            _server.WaitForLine("CRMContactsSearch alice 5551234 in Account/Case/Contact");
            var items = Ui.Do(() => Ui.Get<ListView>(dialog, "_crmContactsList").Items.Cast<ListViewItem>().ToList());
            // Rows arrive in this order with image indexes 0, 1 and 2.
            Assert.Equal(new[] { "Jane Doe 0", "Doe Trading Ltd 1", "Case 7: late delivery 2" }, Ui.Do(() => items.Select(i => i.Text + " " + i.ImageIndex).ToArray()));

            Ui.Do(() =>
            {
                // Unticking the second row leaves CON-1 and CAS-7 to receive the note, and
                // clearing the upload-file box sends no file.
                items[1].Checked = false;
                Ui.Get<TextBox>(dialog, "_noteSubject").Text = "Refund";
                Ui.Get<CheckBox>(dialog, "_uploadFileCheckBox").Checked = false;
                Ui.Click(Ui.Get<Button>(dialog, "_uploadToCRMButton"));
            });
            // The note carries the subject typed here and the text of the pop-up's comment box.
            _server.WaitForLine("AttachToCRM alice CON-1: subject \"Refund\", note \"Wants a refund\", attach file false, call 1001");
            _server.WaitForLine("AttachToCRM alice CAS-7");
            Ui.WaitUntil(() => Ui.Do(() => dialog.IsDisposed || !dialog.Visible), "the dialog to close");

            var stale = Ui.Get<ServerSettings>(form, "_currentServerSettings");
            stale.Password = "changed since";
            // A dialog built directly with the changed settings and one record; after the error is
            // shown, the failed upload still leaves the dialog closed or hidden.
            dialog = Ui.Do(() => { var d = new CRMContactsList(stale, "5551234", "", 1001, new[] { new CRMObject { CRMObjectID = "CON-1", CRMObjectTitle = "Jane Doe" } }); d.Show(); return d; });
            Ui.Post(() => Ui.Click(Ui.Get<Button>(dialog, "_uploadToCRMButton")));
            Assert.Contains("Invalid user name or password", Ui.CloseMessageBox());
            Ui.WaitUntil(() => Ui.Do(() => dialog.IsDisposed || !dialog.Visible), "the dialog to close after the failed upload");
            Ui.Do(() => form.Close());
        }

        [Fact]
        public void CrmDialogSearchesTickedCategoriesAndSelectsAllOrNone()
        {
            var settings = ServiceWrapper.GetClient(new ServerSettings { UXUrl = _server.Url }).Login("alice", "secret");
            var dialog = Ui.Do(() => { var d = new CRMContactsList(settings, "5559876", "", 1002, new CRMObject[0]); d.Show(); return d; });
            var list = Ui.Do(() => Ui.Get<ListView>(dialog, "_crmContactsList"));
            // Writes each row as its text followed by "+" when ticked or "-" when not, so one
            // array compares both the contents and the tick states.
            Func<string[]> shown = () => Ui.Do(() => list.Items.Cast<ListViewItem>().Select(i => i.Text + (i.Checked ? "+" : "-")).ToArray());
            Ui.Do(() =>
            {
                Assert.Equal("5559876", Ui.Get<TextBox>(dialog, "_searchTextBox").Text);
                // The constructor's number fills the search box; with contacts unticked the search
                // returns a single row, and rows arrive ticked.
                Ui.Get<CheckBox>(dialog, "_contactCheck").Checked = false;
                Ui.Click(Ui.Get<Button>(dialog, "_searchButton"));
            });
            Assert.Equal(new[] { "Mustermann GmbH+" }, shown());

            // With contacts ticked again a second row appears, and Select none and Select all then
            // change the tick on every row.
            Ui.Do(() => { Ui.Get<CheckBox>(dialog, "_contactCheck").Checked = true; Ui.Click(Ui.Get<Button>(dialog, "_searchButton")); });
            Assert.Equal(new[] { "Max Mustermann+", "Mustermann GmbH+" }, shown());
            Ui.Do(() => Ui.Click(Ui.Get<Button>(dialog, "_selectNoneButton")));
            Assert.Equal(new[] { "Max Mustermann-", "Mustermann GmbH-" }, shown());
            Ui.Do(() => Ui.Click(Ui.Get<Button>(dialog, "_selectAllButton")));
            Assert.Equal(new[] { "Max Mustermann+", "Mustermann GmbH+" }, shown());

            // With all three kinds unticked the search returns nothing, and the list is emptied
            // rather than left showing the previous rows.
            Ui.Do(() => { foreach (var box in new[] { "_accountCheck", "_contactCheck", "_caseCheck" }) Ui.Get<CheckBox>(dialog, box).Checked = false; Ui.Click(Ui.Get<Button>(dialog, "_searchButton")); });
            Assert.Empty(shown());
            Ui.Do(() => Ui.Get<Button>(dialog, "_cancelButton").PerformClick());
            Ui.Do(() => dialog.Close());
        }
    }
}
