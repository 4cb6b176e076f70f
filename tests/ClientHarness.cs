/*
 * Starts a helper server process for the client tests and gives the tests one shared UI thread on
 * which to create, drive and inspect Windows Forms. ServerFixture launches the server on a free
 * loopback port and collects its standard output, so tests can wait for a line that proves a
 * request arrived. Ui runs a hidden control's message loop: Do blocks until a delegate has run on
 * that thread, and Post does not wait. WaitFor polls a probe until it gives a non-null value, and
 * the reflection helpers reach private fields, methods and OnClick.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

namespace Tests
{
    /// <summary>Starts the DesktopNotifier service stand-in on a free loopback port and keeps its output.</summary>
    public sealed class ServerFixture : IDisposable
    {
        /// <summary>
        /// Output lines arrive on a thread-pool thread, so every read and write of _output takes a
        /// lock on the list.
        /// </summary>
        readonly Process _process;
        readonly List<string> _output = new List<string>();

        public ServerFixture()
        {
            // Binding to port 0 makes the OS pick a free port; the listener is stopped at once so
            // the server process can bind that same port.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            Url = "http://127.0.0.1:" + port + "/";
            _process = Process.Start(new ProcessStartInfo("dotnet", "\"" + Path.Combine(Ui.Root, "stubs/DesktopNotifierService/bin/Debug/net10.0/DesktopNotifierService.dll") + "\" " + port)
            {
                UseShellExecute = false, RedirectStandardOutput = true,
            });
            // Null Data marks the end of the stream and is not stored.
            _process.OutputDataReceived += (s, e) => { if (e.Data != null) lock (_output) _output.Add(e.Data); };
            _process.BeginOutputReadLine();
            // Blocks the constructor, for up to 20 seconds, until the server reports that it is
            // listening; otherwise WaitFor throws TimeoutException.
            WaitForLine("listening on");
        }

        public string Url { get; private set; }

        /// <summary>Waits for a line of the server's output that contains every given piece.</summary>
        public string WaitForLine(params string[] pieces)
        {
            // Searches every line kept since start-up, so a line printed before this call still
            // matches and the earliest match is returned.
            return Ui.WaitFor(() => { lock (_output) return _output.FirstOrDefault(l => pieces.All(l.Contains)); }, "server line: " + string.Join(" ", pieces));
        }

        /// <summary>call: a call id, or "none" for alerts tied to no call.</summary>
        public void Raise(string user, int count, object call)
        {
            // Posts an empty body and puts the arguments unescaped in the query string; call is
            // formatted with ToString, so an int and "none" both work.
            using (var client = new WebClient())
                client.UploadString(Url + "raise?user=" + user + "&count=" + count + "&call=" + call, "");
        }

        public void Dispose()
        {
            _process.Kill();
        }
    }

    /// <summary>One UI thread with a message loop for every form the tests open.</summary>
    public static class Ui
    {
        static readonly Control Pump;
        public static readonly string Root = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../.."));

        static Ui()
        {
            // As Program.Main sets it.
            WindowsFormsSynchronizationContext.AutoInstall = false;
            var ready = new ManualResetEvent(false);
            Control pump = null;
            var thread = new Thread(() =>
            {
                // Invoke and BeginInvoke need a window handle, so reading Handle forces its
                // creation before the waiting constructor is released.
                pump = new Control();
                pump.CreateControl();
                var handle = pump.Handle;
                ready.Set();
                // Runs a message loop with no main form, which lasts until the process ends.
                Application.Run();
            });
            // STA is needed for Windows Forms; a background thread does not keep the test process
            // alive.
            thread.SetApartmentState(ApartmentState.STA);
            thread.IsBackground = true;
            thread.Start();
            ready.WaitOne();
            Pump = pump;
        }

        public static T Do<T>(Func<T> action)
        {
            // Invoke waits for the delegate and rethrows its exception on the calling thread.
            return (T)Pump.Invoke(action);
        }

        public static void Do(Action action)
        {
            Pump.Invoke(action);
        }

        /// <summary>Runs without waiting, for actions that open a modal window.</summary>
        public static void Post(Action action)
        {
            // Do would block here until the modal window closed, so the test could never close it.
            Pump.BeginInvoke(action);
        }

        public static T WaitFor<T>(Func<T> probe, string what, int timeoutMs = 20000) where T : class
        {
            var watch = Stopwatch.StartNew();
            while (watch.ElapsedMilliseconds < timeoutMs)
            {
                // The probe runs on the calling thread, so probes that touch controls wrap their
                // reads in Do.
                var result = probe();
                if (result != null)
                    return result;
                // Polls every 50 ms; with the default 20000 ms that is about 400 tries.
                Thread.Sleep(50);
            }
            throw new TimeoutException("waited in vain for " + what);
        }

        public static void WaitUntil(Func<bool> condition, string what, int timeoutMs = 20000)
        {
            // Maps true to the non-null "" and false to null, to reuse WaitFor.
            WaitFor(() => condition() ? "" : null, what, timeoutMs);
        }

        /// <summary>The first open form of type T (or whose type name contains the given text).</summary>
        public static Form OpenForm(string typeName)
        {
            // Matches only on a substring of the type name and needs the form to be visible;
            // Application.OpenForms is read on the UI thread.
            return WaitFor(() => Do(() => Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name.Contains(typeName) && f.Visible)), "form " + typeName);
        }

        /// <summary>Closes the message box the client shows and returns its text.</summary>
        public static string CloseMessageBox()
        {
            var box = OpenForm("MessageBox");
            var text = Do(() =>
            {
                // Gathers the text of every child control and the caption, since the message may
                // sit in any of them.
                var shown = string.Join(" ", box.Controls.Cast<Control>().Select(c => c.Text).Concat(new[] { box.Text }));
                // If the form type has a private instance field msgbox_text, its value is appended
                // as well.
                var field = box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                if (field != null) shown += " " + field.GetValue(box);
                box.Close();
                return shown;
            });
            // Close may only hide the form, so either hidden or disposed counts as closed.
            WaitUntil(() => Do(() => box.IsDisposed || !box.Visible), "the message box to close");
            return text;
        }

        public static T Get<T>(object owner, string field)
        {
            // GetField searches only the runtime type, so a private field declared on a base class
            // is not found; a name that does not match gives null and a NullReferenceException
            // here.
            return (T)owner.GetType().GetField(field, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static).GetValue(owner);
        }

        public static object Call(object owner, string method, params object[] args)
        {
            // An exception thrown by the method reaches the caller wrapped in
            // TargetInvocationException.
            return owner.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(owner, args);
        }

        /// <summary>Clicks a control as the user does, through its protected OnClick.</summary>
        public static void Click(Control control)
        {
            // Raises the Click event without a mouse, which also works for controls such as
            // PictureBox that have no PerformClick.
            typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { EventArgs.Empty });
        }
    }
}
