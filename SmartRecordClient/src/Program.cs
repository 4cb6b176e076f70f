using System;
using System.Windows.Forms;

namespace SmartRecordClient
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            // Under Mono, a synchronous SOAP call made on a thread whose current context is the
            // Windows Forms one can wait on a completion posted back to that same, blocked thread
            // until the call times out; the forms call the service synchronously on the UI thread.
            WindowsFormsSynchronizationContext.AutoInstall = false;
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new DesktopNotifier());
        }
    }
}
