/*
 * Checks the Logging library's NLog entry writers, event-code helpers, key-field builders, text
 * reversal and syslog target. Most tests replace the global NLog configuration with one rule that
 * sends every level to a MemoryTarget, whose layout prints the chosen event properties, and then
 * split or search the captured lines. Event codes come from attributes on enum members: a member
 * with a component attribute gets a padded code, and a member without one falls back to "0-0-"
 * plus its raw value. Test parallelization is switched off for the assembly because these tests,
 * the end-to-end tests and the SNMP tests all assign LogManager.Configuration, which is a single
 * global.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using Logging;
using NLog;
using NLog.Config;
using NLog.Targets;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>
    /// Early and Alias share value 5 to give a duplicate; InRange sits on the upper bound of its 1
    /// to 9 range, and OutOfRange lies one above it.
    /// </summary>
    public enum TestEvent
    {
        [LogEventAuthor("ann")] Unowned = 40,
        [LogEventAuthor("bob")] Early = 5,
        [LogEventAuthor("bob")] Alias = 5,
        [LogEventComponent(LogComponent.DesktopNotifier)] [LogEventRangeValidator(1, 9)] [LogEventAuthor("dan")] InRange = 9,
        [LogEventComponent(LogComponent.DesktopNotifier)] [LogEventRangeValidator(1, 9)] [LogEventAuthor("eve")] OutOfRange = 10,
        /// <summary>
        /// Under the RecordingServer component, value 1 becomes 03-136-000001, so the prefix comes
        /// from the component.
        /// </summary>
        [LogEventComponent(LogComponent.RecordingServer)] Recorder = 1,
    }

    public class LoggingTests
    {
        /// <summary>Routes every logger to a memory target that prints the custom properties.</summary>
        internal static MemoryTarget Capture(string layout)
        {
            // AddRuleForAllLevels sends every level to the memory target, and assigning
            // LogManager.Configuration replaces any earlier setup, so each call starts a fresh
            // capture.
            var memory = new MemoryTarget { Layout = layout };
            var config = new LoggingConfiguration();
            config.AddRuleForAllLevels(memory);
            LogManager.Configuration = config;
            return memory;
        }

        [Fact]
        public void EntryCarriesEventPropertiesAndKeyFields()
        {
            var memory = Capture("${level}|${event-properties:LogEventCode}|${event-properties:LogEventName}|${event-properties:LogEventRole}|${event-properties:LogEventComponent}|${event-properties:LogEventUseCase}|${event-properties:Version}|${event-properties:LogSystemPlatform}|${event-properties:LogWindowsUptime}|${message}|${event-properties:KeyField}");
            var keyFields = new DictionaryLogEventKeyField().KeyFieldEntryBuilder(LogEventKeyField.UserName, "alice").LogEventKeyFieldsToString;

            LogEntry.WriteNLogEntry("logged in", LogLevel.Warn, LogEvent.DesktopNotifierLoginResult, keyFields);

            // Single fails if the write produced more than one entry.
            var parts = memory.Logs.Single().Split('|');
            // The first six fields come from the event's attributes: level, code, display name,
            // role, component and use case.
            Assert.Equal(new[] { "Warn", "01-117-000001", "Desktop Notifier Login Result", "WebServer", "DesktopNotifier", "Authentication" }, parts.Take(6));
            // Version and platform must be filled in rather than left at the "N/A" fallback.
            Assert.NotEqual("N/A", parts[6]);
            Assert.NotEqual("N/A", parts[7]);
            Assert.DoesNotContain(".", parts[8]);
            Assert.Equal("logged in", parts[9]);
            // The key-field text itself contains '|', so it is checked against the whole line
            // rather than as one split part.
            Assert.Contains("Key:UserName|Value(s):alice;", memory.Logs[0]);
        }

        [Fact]
        public void EntryWithoutEventFallsBackToZeroCodeAndNotAvailable()
        {
            var memory = Capture("${level}|${event-properties:LogEventCode}|${event-properties:LogEventName}|${event-properties:LogEventRole}|${event-properties:KeyField}");

            // Neither overload takes an event; both are expected at Info with code 0-0-0, N/A for
            // name and role, and no key fields, even when FailureAudit is passed.
            LogEntry.WriteNLogEntry("plain");
            LogEntry.WriteNLogEntry("audit", EventLogEntryType.FailureAudit);

            Assert.Equal(new[] { "Info|0-0-0|N/A|N/A|", "Info|0-0-0|N/A|N/A|" }, memory.Logs);
        }

        [Fact]
        public void ExceptionEntriesCarryTheWholeChain()
        {
            var memory = Capture("${level}|${message}");
            var chain = new InvalidOperationException("outer", new TimeoutException("inner"));
            chain.InnerException.Data["host"] = "recorder1";

            // The four overloads differ in level: an explicit Warn and EventLogEntryType.Warning
            // both give Warn, while the two without a level give Error.
            LogEntry.WriteNLogEntryEx("check failed", LogLevel.Warn, chain, LogEvent.DesktopNotifierCheckForNewAlerts);
            LogEntry.WriteNLogEntryEx("audit", chain, EventLogEntryType.Warning);
            LogEntry.WriteNLogEntryEx("bare", chain);
            LogEntry.WriteNLogEntryEx(chain);

            Assert.Equal(new[] { "Warn", "Warn", "Error", "Error" }, memory.Logs.Select(l => l.Split('|')[0]));
            var first = memory.Logs[0];
            // The entry starts with a fixed header followed by the caller's text.
            Assert.StartsWith("Warn|EXCEPTION OCCURRED:\r\ncheck failed", first);
            int outer = first.IndexOf("Exception Type: InvalidOperationException", StringComparison.Ordinal);
            int inner = first.IndexOf("Exception Type: TimeoutException", StringComparison.Ordinal);
            // The outer exception is described before the inner one.
            Assert.True(outer > 0 && inner > outer);
            // The inner exception's Data entries are listed under its message, and it is marked as
            // the root cause.
            Assert.Contains("Message: inner\n\tData: \r\n\t\t[Key]: host [Value]: recorder1", first);
            Assert.Contains("Exception Level: Base (root cause) exception", first.Substring(inner));
            // When no text is given, the outer exception's message takes its place.
            Assert.Contains("EXCEPTION OCCURRED:\r\nouter", memory.Logs[3]);
        }

        [Fact]
        public void EventCodesSortNumericallyIncludingUnpaddedFallbacks()
        {
            // Without a component the code is "0-0-" plus the raw value, unpadded, as 40 shows;
            // under DesktopNotifier, InRange's 9 becomes 01-117-000009.
            Assert.Equal("0-0-40", LogHelper.GetEventCode(TestEvent.Unowned));
            Assert.Equal("01-117-000009", LogHelper.GetEventCode(TestEvent.InRange));
            Assert.Equal("03-136-000001", LogHelper.GetEventCode(TestEvent.Recorder));
            // GetAttributeValue gives the attribute's value, or an empty string when the member
            // lacks that attribute.
            Assert.Equal("bob", LogHelper.GetAttributeValue<LogEventAuthor>(TestEvent.Early));
            Assert.Equal("", LogHelper.GetAttributeValue<LogEventName>(TestEvent.Early));

            var events = new List<Enum> { TestEvent.Recorder, TestEvent.OutOfRange, TestEvent.Unowned, TestEvent.InRange, TestEvent.Early, LogEvent.DesktopNotifierLoginResult };
            // LogHelper is itself the comparer and orders by the numbers in each code rather than
            // by the string: "0-0-5" sorts before "0-0-40", though plain string order would put it
            // after, and both sort before the 01-117 codes, which sort before 03-136.
            events.Sort(new LogHelper());

            Assert.Equal(new Enum[] { TestEvent.Early, TestEvent.Unowned, LogEvent.DesktopNotifierLoginResult, TestEvent.InRange, TestEvent.OutOfRange, TestEvent.Recorder }, events);
        }

        [Fact]
        public void DefinitionChecksReportDuplicatesAndOutOfRangeCodes()
        {
            // Early and Alias both hold 5, which gives one duplicate, reported with its author;
            // the member passed in selects the enum that is scanned.
            Assert.Equal(new[] { "bob; " + TestEvent.Early + ": 5" }, LogHelper.ListOfDuplicateEnumValues(TestEvent.Recorder));
            // Only OutOfRange is reported: 10 lies above its 1 to 9 range, and the report starts
            // with its author.
            Assert.Equal(new[] { "eve; Event code 10 is outside the defined Minimum=(1) and Maximum=(9)." }, LogHelper.ListOfInvalidEventCodes(TestEvent.Recorder));
            Assert.Equal("", LogHelper.ValidateEventCodeRangeValue<LogEventRangeValidator>(TestEvent.InRange));
            // The library's own LogEvent enum is expected to hold no duplicate values.
            Assert.Empty(LogHelper.ListOfDuplicateEnumValues(LogEvent.Invalid));
        }

        [Fact]
        public void KeyFieldsKeepTheFirstValueForAKey()
        {
            // Repeated keys keep the first value, so UserID stays 7 rather than 8, and the null
            // for UserName adds no entry.
            var built = new DictionaryLogEventKeyField()
                .KeyFieldEntryBuilder(LogEventKeyField.UserID, 7)
                .KeyFieldEntryBuilder(LogEventKeyField.UserID, 8)
                .KeyFieldEntryBuilder(LogEventKeyField.UserName, null)
                .LogEventKeyFieldsToString;
            // LogEventDict keeps the first value through both Add and AddLogEventKeyField, so
            // MessageID keeps 1 and ignores 2 and 3.
            var dict = LogEventDict.New().Add(LogEventKeyField.MessageID, 1).Add(LogEventKeyField.MessageID, 2);
            dict.AddLogEventKeyField(LogEventKeyField.MessageID, 3);
            dict.AddLogEventKeyField(LogEventKeyField.SpeechPackID, 4);
            // The capture is installed after the key fields are built but before the write, and
            // its layout prints only the KeyField property.
            var memory = Capture("${event-properties:KeyField}");

            LogEntry.WriteNLogEntry("keys", LogLevel.Info, LogEvent.Invalid, dict);

            Assert.Equal(new Dictionary<LogEventKeyField, string> { { LogEventKeyField.UserID, "7" } }, built);
            // Key fields are written as a block between begin and end markers, with one
            // tab-indented line per key.
            Assert.Equal(Environment.NewLine + "[Begin KeyField Details]" + Environment.NewLine + "\tKey:MessageID|Value(s):1;" + Environment.NewLine
                + "\tKey:SpeechPackID|Value(s):4;" + Environment.NewLine + "[End KeyField Details]" + Environment.NewLine, memory.Logs.Single());
            // A null value given to LogEventDict.Add throws NullReferenceException instead of
            // being skipped as the builder skips it.
            Assert.Throws<NullReferenceException>(() => LogEventDict.New().Add(LogEventKeyField.UserID, null));
        }

        [Fact]
        public void ReverseKeepsCombiningMarksAndSurrogatesWhole()
        {
            // Reversal works on text elements, so the e keeps its combining acute accent after it
            // and the emoji's surrogate pair stays together.
            Assert.Equal("\U0001F44D e\u0301ma", "ame\u0301 \U0001F44D".ReverseTextElements());
        }

        [Fact]
        public void SyslogTargetSendsASyslogDatagram()
        {
            // Port 0 lets the system pick a free port, which is then given to the Syslog target;
            // the five-second receive timeout makes Receive throw rather than block when no
            // datagram arrives.
            using (var listener = new UdpClient(new IPEndPoint(IPAddress.Loopback, 0)))
            {
                listener.Client.ReceiveTimeout = 5000;
                var config = new LoggingConfiguration();
                config.AddRuleForAllLevels(new Syslog { SyslogServer = "127.0.0.1", Port = ((IPEndPoint)listener.Client.LocalEndPoint).Port });
                LogManager.Configuration = config;

                LogEntry.WriteNLogEntry("to syslog", LogLevel.Warn);

                var from = new IPEndPoint(IPAddress.Any, 0);
                var line = Encoding.UTF8.GetString(listener.Receive(ref from));
                // The datagram starts with the syslog priority for a Warn entry and ends with the
                // logger name and the message.
                Assert.StartsWith("<12>", line);
                Assert.EndsWith(" Logging.LogEntry: to syslog", line);
            }
        }
    }
}
