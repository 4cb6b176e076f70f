using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using SmartRecordClient;
using SmartRecordClient.Properties;
using SmartRecordClient.UX;
using Xunit;

namespace Tests
{
    public class ClientTests : IClassFixture<ServerFixture>
    {
        readonly ServerFixture _server;

        public ClientTests(ServerFixture server)
        {
            _server = server;
        }

        static AlertLog Alert(string message, int eventType = 1)
        {
            // CallId 1001 matches the recording id that the playback test fetches from the server.
            return new AlertLog { CallId = 1001, Message = message, Alert = new SmartRecordClient.UX.Alert { EventTypeId = eventType } };
        }

        [Fact]
        public void LoginRejectsMalformedUrlAndMissingCredentials()
        {
            var wrapper = new ServiceWrapper(null);
            try
            {
                // A URL with no scheme is rejected as an invalid URL before credentials are
                // checked.
                Assert.Throws<InvalidUrlException>(() => wrapper.Login("127.0.0.1:8088", "alice", "secret"));
                Assert.Throws<BadUserNameOrPasswordException>(() => wrapper.Login("http://127.0.0.1:9/", "alice", ""));
                Assert.Throws<BadUserNameOrPasswordException>(() => wrapper.Login("http://127.0.0.1:9/", null, "secret"));
            }
            finally
            {
                // Runs in finally so the wrapper is stopped even when an assertion fails.
                wrapper.Stop();
            }
        }

        [Fact]
        public void LoginIsRememberedWithAnEncryptedPasswordAndErrorsAreShown()
        {
            var first = Ui.Do(() => { var f = new DesktopNotifier(); f.Show(); return f; });
            Ui.Do(() =>
            {
                Ui.Get<TextBox>(first, "_urlTextBox").Text = "not a url";
                Ui.Get<TextBox>(first, "_userNameTextBox").Text = "carol";
                Ui.Get<TextBox>(first, "_passwordTextBox").Text = "p+a/s=s";
            });
            // Posted because the error opens a modal message box, which CloseMessageBox then
            // closes from the test thread.
            Ui.Post(() => Ui.Get<Button>(first, "_loginButton").PerformClick());
            Assert.Contains("not a valid absolute URL", Ui.CloseMessageBox());
            Ui.Do(() => { Ui.Get<TextBox>(first, "_urlTextBox").Text = "http://127.0.0.1:9/"; Ui.Get<TextBox>(first, "_passwordTextBox").Text = ""; });
            Ui.Post(() => Ui.Get<Button>(first, "_loginButton").PerformClick());
            Assert.Contains("Enter a user name and a password", Ui.CloseMessageBox());
            // With valid inputs no message box is expected, so the click runs inside Do; the test
            // expects it to save the login before the form closes.
            Ui.Do(() => { Ui.Get<TextBox>(first, "_passwordTextBox").Text = "p+a/s=s"; Ui.Get<Button>(first, "_loginButton").PerformClick(); first.Close(); });

            // Reload rereads the saved settings, so the asserts see what the click stored and not
            // values cached in memory.
            Settings.Default.Reload();
            Assert.NotEqual("p+a/s=s", Settings.Default.EncryptedPassword);
            // The plain password contains '+', '/' and '='; the test expects the stored form to
            // differ from it and to contain no '+'.
            Assert.DoesNotContain("+", Settings.Default.EncryptedPassword);
            var second = Ui.Do(() => new DesktopNotifier());
            // A new form is expected to fill all three boxes from the saved settings, with the
            // password decrypted.
            Assert.Equal(new[] { "http://127.0.0.1:9/", "carol", "p+a/s=s" },
                Ui.Do(() => new[] { "_urlTextBox", "_userNameTextBox", "_passwordTextBox" }.Select(n => Ui.Get<TextBox>(second, n).Text).ToArray()));
            Ui.Do(() => second.Close());
            // Input that is not base64 is expected to decrypt to "" rather than throw.
            Assert.Equal("", CryptoUtil.Decrypt("not base64!"));
        }

        [Fact]
        public void PopUpShowsTheAlertMessageFixedUp()
        {
            var form = Ui.Do(() => new NotifyForm(null, Alert("{{Resource:Keyword}} refund {{Resource:From}} 5551234 {{Resource:To}}  2001 {{Resource:At}} noon {{Resource:Too}} many"),
                new RecordedCalls { CallID = 1001, ExternalLink = "http://127.0.0.1:9/r.wav", Comments = "old note" }, false));

            // The Resource tokens are expected to go away and the spaces to collapse, giving
            // "refund 5551234 2001 noon"; the trailing "many" is also expected to be dropped.
            Assert.Equal("refund 5551234 2001 noon", Ui.Do(() => Ui.Get<LinkLabel>(form, "_alertMessage").Text));
            Assert.Equal("old note", Ui.Do(() => Ui.Get<TextBox>(form, "_callCommentBox").Text));
            Assert.Equal("   ", NotifyForm.FixAlertMessage("{{Resource:OnlyResources}}"));
            // The form is expected to be 318 pixels wide and to double to 636 after a click on the
            // add-comment box.
            Assert.Equal(new Size(318, 318 + 318), Ui.Do(() =>
            {
                var narrow = form.Width;
                Ui.Click(Ui.Get<PictureBox>(form, "_addCommentBox"));
                return new Size(narrow, form.Width);
            }));
            Ui.Do(() => form.Close());
        }

        [Fact]
        public void PopUpFadesInWaitsFadesOutAndHoverStopsIt()
        {
            // Puts the cursor at the screen corner, away from the form at (400, 300), so the hover
            // check does not stop the fade.
            Ui.Do(() => Cursor.Position = new Point(0, 0));
            var form = Ui.Do(() =>
            {
                var f = new NotifyForm(null, Alert("fading"), new RecordedCalls(), true);
                // With the timer off, only the manual ticks below move the fade forward.
                Ui.Get<Timer>(f, "_fadeTimer").Enabled = false;
                f.StartPosition = FormStartPosition.Manual;
                f.Location = new Point(400, 300);
                f.Show();
                return f;
            });
            Func<string> tick = () => Ui.Do(() => { Ui.Call(form, "OnFadeTimerTick", form, EventArgs.Empty); return Ui.Get<FadeState>(form, "_currentFadeState") + " " + Ui.Get<Timer>(form, "_fadeTimer").Interval; });

            Assert.Equal(FadeState.InitialFadeIn, Ui.Do(() => Ui.Get<FadeState>(form, "_currentFadeState")));
            // Each tick while opacity is below 1.0 is expected to stay in InitialFadeIn with a 100
            // ms interval; the loop is capped at 30 ticks.
            for (int i = 0; i < 30 && Ui.Do(() => form.Opacity) < 1.0; i++)
                Assert.Equal("InitialFadeIn 100", tick());
            // Once fully opaque, the next tick is expected to switch to a 3000 ms wait, and the
            // one after to start fading out at 100 ms.
            Assert.Equal("WaitPeriod 3000", tick());
            Assert.Equal("InitialFadeOut 100", tick());
            for (int i = 0; i < 30 && !Ui.Do(() => form.IsDisposed); i++)
                tick();
            Assert.True(Ui.Do(() => form.IsDisposed));

            // The cursor is placed 20 pixels inside the form's bounds, so the first tick sees the
            // form as hovered.
            var hovered = Ui.Do(() => { var f = new NotifyForm(null, Alert("hovered"), new RecordedCalls(), true); f.Show(); Cursor.Position = new Point(f.Bounds.X + 20, f.Bounds.Y + 20); return f; });
            Ui.Do(() => Ui.Call(hovered, "OnFadeTimerTick", hovered, EventArgs.Empty));
            // A hover is expected to stop the animation at full opacity, clear TopMost and disable
            // the timer.
            Assert.Equal(new object[] { FadeState.StopAnimation, 1.0, false, false }, Ui.Do(() => new object[] { Ui.Get<FadeState>(hovered, "_currentFadeState"), hovered.Opacity, hovered.TopMost, Ui.Get<Timer>(hovered, "_fadeTimer").Enabled }));
            Ui.Do(() => hovered.Close());
        }

        [Fact]
        public void PlayPausesResumesAndSwapsTheIconUntilTheEnd()
        {
            // This is a static value, so it also applies to every player created later in this
            // process.
            WMPLib.WindowsMediaPlayerClass.PlaybackMilliseconds = 1500;
            var form = Ui.Do(() => { var f = new NotifyForm(null, Alert("play"), new RecordedCalls { CallID = 1001, ExternalLink = _server.Url + "recordings/1001.wav" }, false); f.Show(); return f; });
            var playBox = Ui.Do(() => Ui.Get<PictureBox>(form, "_playBox"));
            var play = Ui.Do(() => playBox.Image);
            // The test expects the pause icon to be kept in ErrorImage while Image shows the
            // current icon.
            var pause = Ui.Do(() => playBox.ErrorImage);
            Func<Image> click = () => Ui.Do(() => { Ui.Click(playBox); return playBox.Image; });

            Assert.Same(pause, click());
            _server.WaitForLine("recording 1001 fetched");
            Assert.Same(play, click());
            Assert.Equal(PlayState.Paused, Ui.Do(() => Ui.Get<PlayState>(form, "_currentPlayState")));
            // Resuming plays only the time left from 1500 ms, minus what ran before the pause.
            Assert.Same(pause, click());
            // At the end the icon should return to play and the player field should be cleared.
            Ui.WaitUntil(() => Ui.Do(() => playBox.Image == play && Ui.Get<object>(form, "_mediaPlayer") == null), "the end of the recording");
            Assert.Equal(PlayState.Unloaded, Ui.Do(() => Ui.Get<PlayState>(form, "_currentPlayState")));

            // A click after the end is expected to create a new player, and closing the form is
            // expected to stop it.
            Assert.Same(pause, click());
            var player = Ui.Do(() => Ui.Get<WMPLib.WindowsMediaPlayerClass>(form, "_mediaPlayer"));
            Ui.Do(() => form.Close());
            Assert.Equal(WMPLib.WMPPlayState.wmppsStopped, player.playState);
        }
    }
}
