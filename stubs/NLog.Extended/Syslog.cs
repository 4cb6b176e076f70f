// Stand-in for the NLog.Targets.Syslog package, which no registry serves here. It hands each
// entry to NLog's own NetworkTarget as a UDP datagram in syslog form:
// "<PRI>timestamp host logger: message".
using System;
using System.Text;
using NLog.Layouts;

namespace NLog.Targets
{
    [Target("Syslog")]
    public class Syslog : NetworkTarget
    {
        public string SyslogServer { get; set; } = "127.0.0.1";

        public int Port { get; set; } = 514;

        /// <summary>Syslog facility number; 1 is user-level messages.</summary>
        public int Facility { get; set; } = 1;

        public Syslog()
        {
            Layout = "${message}";
        }

        protected override void InitializeTarget()
        {
            Address = "udp://" + SyslogServer + ":" + Port;
            base.InitializeTarget();
        }

        protected override byte[] GetBytesToWrite(LogEventInfo logEvent)
        {
            int severity = logEvent.Level >= LogLevel.Fatal ? 2 : logEvent.Level >= LogLevel.Error ? 3
                : logEvent.Level >= LogLevel.Warn ? 4 : logEvent.Level >= LogLevel.Info ? 6 : 7;
            string line = string.Format("<{0}>{1:MMM dd HH:mm:ss} {2} {3}: {4}", Facility * 8 + severity,
                logEvent.TimeStamp, Environment.MachineName, logEvent.LoggerName, Layout.Render(logEvent));
            return Encoding.UTF8.GetBytes(line);
        }
    }
}
