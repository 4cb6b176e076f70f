/*
 * Drives the Logging library once from end to end. It builds key fields in two ways and writes
 * seven entries through WriteNLogEntry and WriteNLogEntryEx overloads, using NLog levels,
 * event-log entry types, LogEvent values and an exception that wraps a TimeoutException. It then
 * lists every LogEvent in LogHelper's order with its code and LogEventName, prints the duplicate
 * and out-of-range checks and a reversed string, and shuts NLog down.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using Logging;
using NLog;

namespace LoggingExample
{
    /// <summary>Writes entries through every LogEntry overload, then shows event codes and checks.</summary>
    static class Program
    {
        static void Main()
        {
            var keyFields = new DictionaryLogEventKeyField()
                .KeyFieldEntryBuilder(LogEventKeyField.UserName, "alice")
                .KeyFieldEntryBuilder(LogEventKeyField.CallRecordingID, 4711)
                .LogEventKeyFieldsToString;
            var dict = LogEventDict.New().Add(LogEventKeyField.ExtensionNumber, "2001").Add(LogEventKeyField.UserRole, "Agent");
            dict.AddLogEventKeyField(LogEventKeyField.UserID, Guid.Empty);
            var failure = new InvalidOperationException("alert check failed", new TimeoutException("server did not answer"));

            LogEntry.WriteNLogEntry("Plain entry without an event definition");
            LogEntry.WriteNLogEntry("Login succeeded", LogLevel.Info, LogEvent.DesktopNotifierLoginResult, keyFields);
            LogEntry.WriteNLogEntry("Alert check slow", EventLogEntryType.Warning, LogEvent.DesktopNotifierCheckForNewAlerts, dict);
            LogEntry.WriteNLogEntryEx("Login failed", LogLevel.Warn, failure, LogEvent.DesktopNotifierLoginResult, keyFields);
            LogEntry.WriteNLogEntryEx("Alert check failed", failure, LogEvent.DesktopNotifierCheckForNewAlerts, dict);
            LogEntry.WriteNLogEntryEx("Audit failure", failure, EventLogEntryType.FailureAudit, LogEvent.DesktopNotifierLoginResult);
            LogEntry.WriteNLogEntryEx(failure, LogEvent.DesktopNotifierCheckForNewAlerts);

            // Reversing the list first shows that the printed order comes from LogHelper's
            // comparison, not from the by-value order that Enum.GetValues already returns.
            var events = Enum.GetValues(typeof(LogEvent)).Cast<Enum>().Reverse().ToList();
            events.Sort(new LogHelper());
            Console.WriteLine("Events by code:");
            foreach (var logEvent in events)
                Console.WriteLine("  {0,-8} {1} ({2})", LogHelper.GetEventCode(logEvent), logEvent, LogHelper.GetAttributeValue<LogEventName>(logEvent));
            Console.WriteLine("Duplicate values: {0}", string.Join(", ", LogHelper.ListOfDuplicateEnumValues(LogEvent.Invalid)));
            Console.WriteLine("Codes out of range: {0}", string.Join(", ", LogHelper.ListOfInvalidEventCodes(LogEvent.Invalid)));
            // The text holds an e followed by a combining acute accent (U+0301) and an emoji
            // stored as a surrogate pair; reversing it char by char would split both.
            Console.WriteLine("Reversed: {0}", "Ame\u0301lie 👍".ReverseTextElements());

            // Informs are acknowledged asynchronously; give the answers time to arrive.
            Thread.Sleep(500);
            LogManager.Shutdown();
        }
    }
}
