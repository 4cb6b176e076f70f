using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;

using Microsoft.Win32;

using NLog;
using NLog.Config;
using NLog.Layouts;
using NLog.Targets;

using LogLevel = NLog.LogLevel;

namespace Logging
{
    public class LogEntry
    {
        #region Fields (1)

        /// <summary>
        /// Used to hold and re-use a single instance representing a <see cref="Logger"/> through NLog 
        /// </summary>
        Logger _smartRecordNLogLoggingObject;

        private const string ExceptionTypeMessageStacktraceFormat = "\tException Type: {0}\n\tException Level: {3}\n\tMessage: {1}\n\tData: {4}\n\tStackTrace:\n{2}";
        
        private const string EventKeyFieldKeyValueFormat = "Key:{0}|Value(s):{1};"; 
        
        private const int CachedWaitTimeInMinutes = 5;

        private const string LoggingImplementationTransitionVersion = "v4.4";

        private string _appVersionNumber;
        private string _systemPlatformDescription;

        #endregion Fields

        #region Properties (3)

        /// <summary>
        /// Do not change this property directly. Use NLogHelper for logging.
        /// </summary>
        internal Logger SmartRecordNLogLoggingObject
        {
            get { return _smartRecordNLogLoggingObject ?? (_smartRecordNLogLoggingObject = LogManager.GetCurrentClassLogger()); }
        }       

        

        internal string AppVersionNumber
        {
            get { return _appVersionNumber ?? (_appVersionNumber = GetProductVersion()); }
        }

        internal string SystemPlatformDescription
        {
            get { return _systemPlatformDescription ?? (_systemPlatformDescription = GetSystemPlatform()); }
        }

        internal static Dictionary<EventLogEntryType, LogLevel> EventLogEntryTypesToLogLevels
        {
            get
            {
                return _eventLogEntryTypesToLogLevels ?? (_eventLogEntryTypesToLogLevels = new Dictionary<EventLogEntryType, LogLevel>
                                                                                                {
                                                                                                    { EventLogEntryType.Information, LogLevel.Info },
                                                                                                    { EventLogEntryType.SuccessAudit, LogLevel.Info },
                                                                                                    { EventLogEntryType.FailureAudit, LogLevel.Info },
                                                                                                    { EventLogEntryType.Warning, LogLevel.Warn },
                                                                                                    { EventLogEntryType.Error, LogLevel.Error },
                                                                                                }); 
            }
        }

        internal static Dictionary<LogLevel, EventLogEntryType> LogLevelsToEventLogEntryTypes
        {
            get
            {
                return _logLevelsToEventLogEntryTypes ?? (_logLevelsToEventLogEntryTypes = new Dictionary<LogLevel, EventLogEntryType>
                                                                                                {
                                                                                                    { LogLevel.Debug, EventLogEntryType.Information },
                                                                                                    { LogLevel.Trace, EventLogEntryType.Information },
                                                                                                    { LogLevel.Info , EventLogEntryType.Information },
                                                                                                    { LogLevel.Warn , EventLogEntryType.Warning },
                                                                                                    { LogLevel.Error, EventLogEntryType.Error },
                                                                                                    { LogLevel.Fatal, EventLogEntryType.Error },
                                                                                                });   
            } 
        }

        #endregion Properties

        #region Methods (19)
        
        #region LogHelper Access Methods

        /// <summary>
        /// Log a message to the NLog instance for this application instance.
        /// </summary>
        /// <param name="message">- Message to write to log file.</param>
        /// <param name="logEvent">- The event definition for this log message</param>
        /// <param name="logEventKeyFieldEntries">- Special key fields which may be used for log parsing or writing certain conditional logic</param>
        public static void WriteNLogEntry(string message, LogEvent logEvent = LogEvent.Invalid, Dictionary<LogEventKeyField, string> logEventKeyFieldEntries = null)
        {
            new LogEntry().RouteLogMessageByEventLogEntryType( message, EventLogEntryType.Information, logEvent, logEventKeyFieldEntries);     
        }

        /// <summary>
        /// Log a message to the NLog instance for this application instance.
        /// </summary>
        /// <param name="message">- Message to write to log file.</param>
        /// <param name="logLevel">- Log level of the message.</param>
        /// <param name="logEvent">- The event definition for this log message</param>
        /// <param name="logEventKeyFieldEntries">- Special key fields which may be used for log parsing or writing certain conditional logic</param>
        public static void WriteNLogEntry(string message, LogLevel logLevel, LogEvent logEvent = LogEvent.Invalid, Dictionary<LogEventKeyField, string> logEventKeyFieldEntries = null)
        {
            new LogEntry().RouteLogMessageByLogLevel(message, logLevel, logEvent, logEventKeyFieldEntries);
        }

        /// <summary>
        /// Log a message to the NLog instance for this application instance.
        /// </summary>
        /// <param name="message">- Message to write to log file.</param>
        /// <param name="entryType">- Event Log Type description embedded in log.</param>
        /// <param name="logEvent">- The event definition for this log message</param>
        /// <param name="logEventKeyFieldEntries">- Special key fields which may be used for log parsing or writing certain conditional logic</param>
        public static void WriteNLogEntry(string message, EventLogEntryType entryType,LogEvent logEvent = LogEvent.Invalid, Dictionary<LogEventKeyField, string> logEventKeyFieldEntries = null)
        {
            new LogEntry().RouteLogMessageByEventLogEntryType(message, entryType, logEvent, logEventKeyFieldEntries);
        }

        /// <summary>
        ///  Logs an error message to the NLog log instance for this application instance 
        /// </summary>
        /// <param name="message">Message to write to log file.</param>
        /// <param name="logLevel">Event Log Type description</param>
        /// <param name="ex">Source Exception that was raised and caught.</param>
        /// <param name="logEvent">- The event definition for this log message</param>
        /// <param name="logEventKeyFieldEntries">- Special key fields which may be used for log parsing or writing certain conditional logic</param>
        public static void WriteNLogEntryEx(string message, LogLevel logLevel, Exception ex, LogEvent logEvent = LogEvent.Invalid, Dictionary<LogEventKeyField, string> logEventKeyFieldEntries = null)
        {   
            new LogEntry().RouteLogMessageByException(message, ex, logLevel, logEvent, logEventKeyFieldEntries);
        }

        /// <summary>
        /// Logs an error message to the NLog log instance for this application instance. 
        /// </summary>
        /// <param name="message">Message to write to log file.</param>
        /// <param name="ex">Source Exception that was raised and caught.</param>
        /// <param name="logEvent">- The event definition for this log message</param>
        /// <param name="logEventKeyFieldEntries">- Special key fields which may be used for log parsing or writing certain conditional logic</param>
        public static void WriteNLogEntryEx(string message, Exception ex, LogEvent logEvent = LogEvent.Invalid, Dictionary<LogEventKeyField, string> logEventKeyFieldEntries = null)
        {
            new LogEntry().RouteLogMessageByException(message, ex, logEvent, logEventKeyFieldEntries);
        }

        /// <summary>
        /// Logs an error message to the NLog log instance for this application instance.
        /// </summary>
        /// <param name="message">Message to write to log file.</param>
        /// <param name="exception">Source Exception that was raised and caught.</param>
        /// <param name="entryType">Event Log Type description</param>
        /// <param name="logEvent">- The event definition for this log message</param>
        /// <param name="logEventKeyFieldEntries">- Special key fields which may be used for log parsing or writing certain conditional logic</param>
        public static void WriteNLogEntryEx(string message, Exception exception, EventLogEntryType entryType, LogEvent logEvent = LogEvent.Invalid, Dictionary<LogEventKeyField, string> logEventKeyFieldEntries = null)
        {
            // Event log entry types outside the mapping fall back to Error.
            new LogEntry().RouteLogMessageByException(message, exception, EventLogEntryTypesToLogLevels.ContainsKey(entryType) ? EventLogEntryTypesToLogLevels[entryType] : LogLevel.Error , logEvent, logEventKeyFieldEntries);
        }

        /// <summary>
        /// Logs an error message to the NLog log instance for this application instance.
        /// </summary>
        /// <param name="ex">Source Exception that was raised and caught.</param>
        /// <param name="logEvent">- The event definition for this log message</param>
        /// <param name="logEventKeyFieldEntries">- Special key fields which may be used for log parsing or writing certain conditional logic</param>
        public static void WriteNLogEntryEx(Exception ex, LogEvent logEvent = LogEvent.Invalid, Dictionary<LogEventKeyField, string> logEventKeyFieldEntries = null)
        {
            new LogEntry().RouteLogMessageByException(ex.Message, ex, logEvent, logEventKeyFieldEntries);
        }
        #endregion AccessMethods

        #region General Utility Logging Methods

        /// <summary>
        /// Routes the log message to an NLog log instance by the EventLogEntryType that was passed in
        /// </summary>
        /// <param name="message">The message.</param>
        /// <param name="entryType">Type of the entry.</param>
        /// <param name="logEvent">- The event definition for this log message</param> 
        /// <param name="logEventKeyFieldEntries">- Special key fields which may be used for log parsing or writing certain conditional logic</param>
        void RouteLogMessageByEventLogEntryType(string message, EventLogEntryType entryType, LogEvent logEvent = LogEvent.Invalid, Dictionary<LogEventKeyField, string> logEventKeyFieldEntries = null)
        {
            GenerateNLogEntry(message, EventLogEntryTypesToLogLevels.ContainsKey(entryType) ? EventLogEntryTypesToLogLevels[entryType] : LogLevel.Error , null , logEvent, logEventKeyFieldEntries);
        }

        /// <summary>
        /// Routes the log message to an NLog log instance by the specified LogLevel that was passed in
        /// </summary>
        /// <param name="message">The message.</param>
        /// <param name="logLevel">The log level.</param>
        /// <param name="logEvent">- The event definition for this log message</param>
        /// <param name="logEventKeyFieldEntries">- Special key fields which may be used for log parsing or writing certain conditional logic</param>
        void RouteLogMessageByLogLevel(string message, LogLevel logLevel, LogEvent logEvent = LogEvent.Invalid, Dictionary<LogEventKeyField, string> logEventKeyFieldEntries = null)
        {
            GenerateNLogEntry(message, logLevel, null, logEvent, logEventKeyFieldEntries);
        }

        /// <summary>
        /// Creates an NLog log entry from a raised exception and passes it one of the appropriate entry definition within NLog logging framework.
        /// </summary>
        /// <param name="message">The message.</param>
        /// <param name="ex">The exception.</param>
        /// <param name="logEvent">- The event definition for this log message</param>
        void RouteLogMessageByException(string message, Exception ex, LogEvent logEvent = LogEvent.Invalid)
        {
            GenerateNLogEntry(message, LogLevel.Error, ex, logEvent);
        }

        /// <summary>
        /// Creates an NLog log entry from a raised exception and passes it one of the appropriate entry definition within NLog logging framework.
        /// </summary>
        /// <param name="message">The message.</param>
        /// <param name="ex">The exception.</param>
        /// <param name="logEvent">- The event definition for this log message</param>
        /// <param name="logEventKeyFieldEntries">- Special key fields which may be used for log parsing or writing certain conditional logic</param>
        void RouteLogMessageByException(string message, Exception ex, LogLevel level, LogEvent logEvent = LogEvent.Invalid, Dictionary<LogEventKeyField, string> logEventKeyFieldEntries = null)
        {
            GenerateNLogEntry(message, level, ex, logEvent, logEventKeyFieldEntries);
        }

        /// <summary>
        /// Creates an NLog log entry from a raised exception and passes it one of the appropriate entry definition within NLog logging framework.
        /// </summary>
        /// <param name="message">The message.</param>
        /// <param name="ex">The ex.</param>
        /// <param name="logEvent">- The event definition for this log message</param>
        /// <param name="logEventKeyFieldEntries">- Special key fields which may be used for log parsing or writing certain conditional logic</param>
        void RouteLogMessageByException(string message, Exception ex, LogEvent logEvent, Dictionary<LogEventKeyField, string> logEventKeyFieldEntries)
        {
            GenerateNLogEntry(message, LogLevel.Error, ex, logEvent, logEventKeyFieldEntries);
        }

        void GenerateNLogEntry(string message, LogLevel logLevel, Exception errorException = null, LogEvent logEvent = LogEvent.Invalid, Dictionary<LogEventKeyField, string> logEventKeyFieldEntries = null)
        {
            // The message text is built before the custom properties so an exception chain is
            // already folded into the message body; the properties below never alter the message.
            var eventInfo = GenerateLogEventInfoObj(message, logLevel, errorException);
            
            // Every value here is computed on each call except product version and platform, which
            // are cached per LogEntry instance, and uptime, which is cached statically for five
            // minutes.
            var addCustomLogEventInfoParams = new AddSRCustomLogEventsToLogEventInfoParams
                                                  {
                                                      LogCallingAssembliesDetails = CreateCallingAssembliesDetailsString(),
                                                      LogEventCode = LogHelper.GetEventCode(logEvent),
                                                      LogEventComponent = LogHelper.GetAttributeValue<LogEventComponent>(logEvent),
                                                      LogEventKeyDetails = CreateLogEventKeyFieldString(logEventKeyFieldEntries),
                                                      LogEventName = LogHelper.GetAttributeValue<LogEventName>(logEvent),
                                                      LogEventRole = GetLogEventRole(logEvent),
                                                      LogEventUseCase = LogHelper.GetAttributeValue<LogEventUseCase>(logEvent),
                                                      LogProductVersion = AppVersionNumber,
                                                      LogSystemPlatform = SystemPlatformDescription,
                                                      LogWindowsUptime = GetUpTime(),
                                                  };

            AddSRCustomLogEventsToLogEventInfo(eventInfo, addCustomLogEventInfoParams);

            // Logging goes through the logger resolved on this instance; since every public entry
            // point builds a new LogEntry, that lookup happens once per message.
            SmartRecordNLogLoggingObject.Log(eventInfo);
        }

        [Conditional("DEBUG")]
        static void HandleInvalidLogEvent(AddSRCustomLogEventsToLogEventInfoParams infoParams)
        {
            var lstSpaceSeparatedParts = infoParams.LogProductVersion.Split(' ');

            if( lstSpaceSeparatedParts.Length <= 1 )
                return;

            var strSemiVersion = lstSpaceSeparatedParts[1];

            // Ordinal comparison of the second space-separated part of the product version against
            // the transition version string.
            var isLaterVersion = ( ( strSemiVersion != null ) && string.CompareOrdinal( strSemiVersion, LoggingImplementationTransitionVersion ) > 0 );

            if( isLaterVersion )
            {
                var invalidLogEventCodeMessage = string.Format( "A log message was created that does not have an event definition." + Environment.NewLine +
                                      "\t\t\t\tLook for messages with the following value in the header:" + Environment.NewLine +
                                      "\t\t\t\t'{0}'", "0-0-0 | N/A | N/A | N/A | N/A |" );

                throw new Exception( invalidLogEventCodeMessage );
            }
        }

        /// <summary>
        /// Adds the custom log event string properties to the compiled log event info
        /// </summary>
        /// <param name="logEventInfo"></param>
        /// <param name="customLogEventParams"></param>
        static void AddSRCustomLogEventsToLogEventInfo(LogEventInfo logEventInfo, AddSRCustomLogEventsToLogEventInfoParams customLogEventParams)
        {
            // Properties.Add throws on a duplicate key, so each name may be added only once per
            // LogEventInfo.
            logEventInfo.Properties.Add("LCID", System.Globalization.CultureInfo.CurrentCulture.Name);
            logEventInfo.Properties.Add("LogEventCode", string.IsNullOrEmpty(customLogEventParams.LogEventCode) ?"N/A" : customLogEventParams.LogEventCode);
            logEventInfo.Properties.Add("LogEventName", string.IsNullOrEmpty(customLogEventParams.LogEventName)? "N/A" : customLogEventParams.LogEventName);
            logEventInfo.Properties.Add("Version", string.IsNullOrEmpty(customLogEventParams.LogProductVersion) ? "N/A" : customLogEventParams.LogProductVersion);
            // KeyField is not defaulted to N/A; it stays empty when no key fields were given.
            logEventInfo.Properties.Add("KeyField", customLogEventParams.LogEventKeyDetails);
            logEventInfo.Properties.Add("LogEventRole", string.IsNullOrEmpty(customLogEventParams.LogEventRole) ? "N/A" : customLogEventParams.LogEventRole);
            logEventInfo.Properties.Add("LogEventComponent", string.IsNullOrEmpty(customLogEventParams.LogEventComponent) ? "N/A" : customLogEventParams.LogEventComponent);
            logEventInfo.Properties.Add("LogEventUseCase", string.IsNullOrEmpty(customLogEventParams.LogEventUseCase) ? "N/A" : customLogEventParams.LogEventUseCase);
            logEventInfo.Properties.Add("LogCallingAssembliesDetails", string.IsNullOrEmpty(customLogEventParams.LogCallingAssembliesDetails) ? "N/A" : customLogEventParams.LogCallingAssembliesDetails);    
            logEventInfo.Properties.Add("LogSystemPlatform", string.IsNullOrEmpty(customLogEventParams.LogSystemPlatform) ? "N/A" : customLogEventParams.LogSystemPlatform);
            
            // removing the milliseconds from the timespan
            var systemUpTime = customLogEventParams.LogWindowsUptime.ToString();
            // TimeSpan.ToString gives d.hh:mm:ss.fffffff; cutting at the last dot drops the
            // fraction, e.g. 1.02:03:04.5000000 becomes 1.02:03:04. A whole-second span has no
            // fraction dot and is kept whole.
            var idxOfMilliseconds = string.IsNullOrEmpty(systemUpTime) ? 0 : systemUpTime.LastIndexOf('.');

            if (idxOfMilliseconds < 0)
            {
                logEventInfo.Properties.Add("LogWindowsUptime", string.IsNullOrEmpty(systemUpTime) ? "N/A" : systemUpTime);
            }
            else
            {
                logEventInfo.Properties.Add("LogWindowsUptime", string.IsNullOrEmpty(systemUpTime) ? "N/A" : systemUpTime.Substring(0, idxOfMilliseconds));
            }

        }

        /// <summary>
        /// Try to obtain the product version from the running app
        /// </summary>
        /// <returns></returns>
        static string GetProductVersion()
        {
            var assembly = CachedAssembly;

            // Produces "ModuleName vX"; when the file version cannot be read the part after "v" is
            // empty.
            return assembly == null ?
                    string.Empty
                    : string.Format("{0} v{1}", assembly.ManifestModule.Name, GetFileVersionInfo(assembly));
        }

        /// <summary>
        /// Returns null when the assembly is null, has no file on disk, or reading the version
        /// fails.
        /// </summary>
        static string GetFileVersionInfo(Assembly assembly)
        {
            string assemblyFileVersion = null;

            try
            {
                if (assembly != null)
                {
                    var location = assembly.Location;

                    if (File.Exists(location))
                    {
                        FileVersionInfo fvi = FileVersionInfo.GetVersionInfo(location);

                        assemblyFileVersion = fvi.ProductVersion;
                    }
                }
            }
            // ReSharper disable EmptyGeneralCatchClause
            catch { }
            // ReSharper restore EmptyGeneralCatchClause

            return assemblyFileVersion;
        }

        static string GetSystemPlatform()
        {
            string osPlatform = null;

            try
            {
                var fullOperatingSystemDetails = Environment.OSVersion;

                if (fullOperatingSystemDetails != null && fullOperatingSystemDetails.VersionString != null)
                    osPlatform = string.Format("{0}, {1}", fullOperatingSystemDetails.Platform, fullOperatingSystemDetails.VersionString);
            }
            // ReSharper disable EmptyGeneralCatchClause
            catch { }
            // ReSharper restore EmptyGeneralCatchClause

            return osPlatform;
        }

        /// <summary>
        /// Obtains a TimeSpan object that contains the amount of time that the current operating system has been running.
        /// </summary>
        /// <returns></returns>
        static TimeSpan GetUpTime()
        {
            // The uptime query runs at most once per five minutes; any failure returns zero
            // instead of throwing into the logging call.
            try
            {
                DateTime now = DateTime.Now;

                TimeSpan timeSinceLastUpdate = now.Subtract(_uptimeLastUpdated);

                // _uptimeLastUpdated starts at MinValue, so the first call always queries.
                if (timeSinceLastUpdate.TotalMinutes >= CachedWaitTimeInMinutes)
                {
                    // ReSharper disable PossibleNullReferenceException
                    using (var mo = new System.Management.ManagementObject("\\\\.\\root\\cimv2:Win32_OperatingSystem=@"))
                    // ReSharper restore PossibleNullReferenceException
                    {
                        DateTime startTime = System.Management.ManagementDateTimeConverter.ToDateTime(mo["LastBootUpTime"].ToString());

                        _uptimeLastUpdated = DateTime.Now;

                        // Both sides are converted to UTC so a local time-zone offset does not
                        // skew the difference.
                        _cachedSystemUpTime = _uptimeLastUpdated.ToUniversalTime() - startTime.ToUniversalTime();
                    }
                }

                return _cachedSystemUpTime;
            }
            // ReSharper disable EmptyGeneralCatchClause
            catch { }
            // ReSharper restore EmptyGeneralCatchClause

            return default(TimeSpan);
        }

        LogEventInfo GenerateLogEventInfoObj(string message, LogLevel logLevel, Exception errorException)
        {
            if (errorException != null)
            {
                // The exception header goes before the caller's message, with the chain details
                // appended after; Trim then removes the leading line break.
                message = "\r\n" + "EXCEPTION OCCURRED:" + "\r\n" + message;
                message += CreateExceptionDetailMessage(errorException);
            }

            return new LogEventInfo(logLevel, SmartRecordNLogLoggingObject.Name, message.Trim());
        }

        internal class AddSRCustomLogEventsToLogEventInfoParams
        {
            public string LogEventCode {get;set;}
            public string LogEventName { get; set; }
            public string LogEventKeyDetails { get; set; }
            public string LogEventRole { get; set; }
            public string LogEventComponent { get; set; }
            public string LogEventUseCase { get; set; }
            public string LogCallingAssembliesDetails { get; set; }
            public string LogSystemPlatform { get; set; }
            public TimeSpan LogWindowsUptime { get; set; }
            public string LogProductVersion { get; set; }  
        }

        #region Helper Methods

        /// <summary>
        /// Returns an empty string when no frames are available or anything throws, so a failure
        /// here never stops the message from being written.
        /// </summary>
        static string CreateCallingAssembliesDetailsString()
        {
            string executionAssemblyDetails = string.Empty;

            // take only the first four frames and reverse them to present the correct heirarchy when debugging
            // will always skip the first 4 frames because that will be (in order): this method, GenerateNLogEntry(), RouteLogMessage(), some public WriteNLogEntry() method 
            
            // ReSharper disable TooWideLocalVariableScope
            var lstStackFrameItems = new List<string>();
            // ReSharper restore TooWideLocalVariableScope
            
            var frames = new StackTrace(4, false).GetFrames();

            try
            {
                if (frames != null)
                {
                    lstStackFrameItems.Add("[Begin Caller Details]");

                    // Frames whose method has no reflected type become empty strings and are
                    // filtered out before Take(4), so up to four typed frames are kept, then
                    // reversed so the outermost caller prints first.
                    lstStackFrameItems.AddRange(frames.Select(stackFrame =>
                    {
                        var methodName = stackFrame.GetMethod().Name;

                        var methodType = stackFrame.GetMethod().ReflectedType;
                        
                        if (methodType != null)
                        {
                            var assembly = methodType.Assembly;

                            var nameSpaceWithClass = methodType.FullName;

                            var manifestModName = assembly.ManifestModule.Name;

                            var assemblyVersionString = GetFileVersionInfo(assembly);

                            var stackFrameDetail =
                                (manifestModName.Trim() +
                                 " v" + assemblyVersionString +
                                 "; " +
                                 nameSpaceWithClass +
                                 "; "
                                 + methodName + "();").Trim();

                            return stackFrameDetail;
                        }
                        return string.Empty;
                    }).Where(frameItem => !string.IsNullOrEmpty(frameItem)).Take(4).Reverse());

                    lstStackFrameItems.Add("[End Caller Details]");

                    // A count of exactly two means only the begin and end markers were added, so
                    // nothing is emitted rather than an empty block.
                    if (lstStackFrameItems.Count > 2)
                    {
                        // Markers are written flush left and frame lines tab-indented; the seed
                        // AppendLine puts the block on its own line after the preceding text.
                        executionAssemblyDetails +=
                            lstStackFrameItems.Aggregate(new StringBuilder().AppendLine(), (stringBuilder, itemExecutionAssemblyDetails) => stringBuilder.AppendLine(((itemExecutionAssemblyDetails.Equals("[Begin Caller Details]") || itemExecutionAssemblyDetails.Equals("[End Caller Details]")) ? "" : "\t")  +  itemExecutionAssemblyDetails),
                                                        stringBuilder => stringBuilder.ToString());
                    }
                }
            }
            // ReSharper disable EmptyGeneralCatchClause
            catch { }
            // ReSharper restore EmptyGeneralCatchClause

            return executionAssemblyDetails;
        }

        /// <summary>
        /// Walks from the outer exception inward through InnerException, one block per level; a
        /// chain of three gives three blocks, with only the last labelled as the base exception.
        /// </summary>
        static string CreateExceptionDetailMessage(Exception errorException)
        {
            // ReSharper disable TooWideLocalVariableScope
            var lstExceptionDetailsItems = new List<string>();
            // ReSharper restore TooWideLocalVariableScope

            // Start with empty string; additional texts to be added and returned by this method will be concatenated to this string. There is always a base exception, it will never be null.
            string exceptionDetailMessage = string.Empty;
            
            while (errorException != null)
            {
                lstExceptionDetailsItems.Add(string.Format(ExceptionTypeMessageStacktraceFormat, 
                                                            errorException.GetType().Name, 
                                                            errorException.Message, 
                                                            errorException.StackTrace, 
                                                            (errorException.InnerException == null ? "Base (root cause) exception" : "Derived (subsequent) exception"),
                                                            GetExceptionData(errorException)));

                errorException = errorException.InnerException;
            }

            // A non-null exception always produces at least one item, so this is empty only when
            // called with null.
            if (lstExceptionDetailsItems.Count > 0)
            {
                exceptionDetailMessage +=
                    lstExceptionDetailsItems.Aggregate(new StringBuilder("\r\n\r\nException Details:").AppendLine(),(stringBuilder, exceptionDetail) => stringBuilder.AppendLine( "\n" +
                                                                                                                                                                                      exceptionDetail)  , stringBuilder => stringBuilder.ToString());
            }
            
            return exceptionDetailMessage;
        }

        static string GetExceptionData(Exception exception)
        {
            // Each Data entry becomes its own tab-indented line; an exception with no Data yields
            // an empty string.
            return exception.Data.Cast<System.Collections.DictionaryEntry>().Aggregate(string.Empty, (current, rec) => string.Format("{0}{1}", current, string.Format("\r\n\t\t[Key]: {0} [Value]: {1}", rec.Key, rec.Value)));
        }

        /// <summary>
        /// A null dictionary yields an empty string, and an empty one also does, because only the
        /// two markers would be present.
        /// </summary>
        static string CreateLogEventKeyFieldString(Dictionary<LogEventKeyField, string> logEventKeyFieldEntries)
        {
            var lstEventKeyItems = new List<string>();

            string keyFieldDetails = string.Empty;

            if( logEventKeyFieldEntries != null )
            {
                lstEventKeyItems.Add( "[Begin KeyField Details]" );

                lstEventKeyItems.AddRange( logEventKeyFieldEntries.Select( entry => string.Format( EventKeyFieldKeyValueFormat, entry.Key, entry.Value ) ) );

                lstEventKeyItems.Add( "[End KeyField Details]" );

                if( lstEventKeyItems.Count > 2 )
                {
                    keyFieldDetails +=
                        lstEventKeyItems.Aggregate( new StringBuilder().AppendLine(), ( stringBuilder, eventKeyDetail ) => stringBuilder.AppendLine( ( ( eventKeyDetail.Equals( "[Begin KeyField Details]" ) || eventKeyDetail.Equals( "[End KeyField Details]" ) ) ? "" : "\t" ) + eventKeyDetail ),
                                                    stringBuilder => stringBuilder.ToString() );
                }
            }

            return keyFieldDetails;

        }

        /// <summary>
        /// The role is read from the component enum rather than the event itself: the event's
        /// component text must parse exactly, case-sensitively, as a LogComponent name, otherwise
        /// null is returned and the property later shows N/A.
        /// </summary>
        static string GetLogEventRole(LogEvent logEvent)
        {
            LogComponent component;
            string componentDesc = LogHelper.GetAttributeValue<LogEventComponent>(logEvent);
            if (Enum.TryParse(componentDesc, false, out component))
            {
                return LogHelper.GetAttributeValue<LogEventRole>(component);
            }
            return null;
        }
        #endregion Helper Methods

        #endregion General Utility Logging Methods

        #region Special DEV Support

        [Conditional("DEBUG")]
        static void ValidateEventDefinitionContent(ref string logMessage, LogLevel logLevel, Exception errorException, LogEvent logEvent)
        {
            // ReSharper disable ConditionIsAlwaysTrueOrFalse
            if (_validEventDefinitionContent)
                return;
            // ReSharper restore ConditionIsAlwaysTrueOrFalse

            // NOTE: This is a special case; only validate items when NOT logging an exception; exceptions correspond to 
            // a transaction/operation failure.
            if (errorException != null || logLevel.Equals(LogLevel.Error) || logLevel.Equals(LogLevel.Fatal))
            {
                return;
            }

            // The flag is set only after a check finds no problems, so later calls skip the lookup
            // entirely.
            var devActionItemsMessage = CreateSpecialDevActionItemsMessage(logEvent);

            if (!string.IsNullOrEmpty(devActionItemsMessage))
            {
                logMessage += devActionItemsMessage;
            }
            else
            {
                _validEventDefinitionContent = true;
            }
        }

        static string CreateSpecialDevActionItemsMessage(LogEvent logEvent)
        {
            string result = string.Empty;
            
            List<string> invalidLogEventCodes = LogHelper.ListOfInvalidEventCodes(logEvent);

            if (invalidLogEventCodes.Count > 0)
            {
                result += "\n\n[Start DEV Action Item(s)]\n";
                result += invalidLogEventCodes.Aggregate(new StringBuilder("\tInvalid codes found in Event Definition list:").AppendLine(),(sb, invalidItem) => sb.AppendLine(string.Format("\t\t{0}", invalidItem)),sb => sb.ToString());
            }
            
            var duplicateYetValidEventCodes = LogHelper.ListOfDuplicateEnumValues(logEvent);

            if (duplicateYetValidEventCodes.Count > 0)
            {
                if(string.IsNullOrEmpty(result))
                    result += "\n\n[Start DEV Action Item(s)]\n";

                result += duplicateYetValidEventCodes.Aggregate(new StringBuilder("\tDuplicate entries found in Event Definition list:").AppendLine(),(sb, invalidItem) => sb.AppendLine(string.Format("\t\t{0}", invalidItem)),sb => sb.ToString());
            }

            if (!string.IsNullOrEmpty(result))
            {
                result += "[End DEV Action Item(s)]\n";
            }
            
            return result;
        }
        #endregion Special DEV Support

        #endregion Methods

        #region Fields (5)

        // NOTE: Support for Event Log Type is still supported as forcaseable future resolution
        static Dictionary<EventLogEntryType, LogLevel> _eventLogEntryTypesToLogLevels = null;
        static Dictionary<LogLevel, EventLogEntryType> _logLevelsToEventLogEntryTypes = null;
        // This should only be triggered to fire ONCE. It will continue to check for valid LogEvent content. Once validity is determined, flag is set to true and no further action will be taken on subsequent checks.
        // This protects logging performance.
        static bool _validEventDefinitionContent = false;
        
        static TimeSpan _cachedSystemUpTime = TimeSpan.Zero;
        static DateTime _uptimeLastUpdated = DateTime.MinValue;
        static Assembly _cachedAssembly = null;
        #endregion Fields


        static Assembly CachedAssembly
        {
            // Falls back to the executing assembly when no entry assembly exists, which is the
            // case when hosted from unmanaged code.
            get { return _cachedAssembly ?? (_cachedAssembly = Assembly.GetEntryAssembly() ?? Assembly.GetExecutingAssembly()); }
        }

        /// <summary>
        /// Rewrites only the root of each file and archive path to C:\ and keeps the remainder
        /// unchanged; the casts assume both layouts are SimpleLayout.
        /// </summary>
        void SetFileTargetPaths()
        {
            foreach (var fileTarget in LogManager.Configuration.AllTargets.OfType<FileTarget>())
            {
                var strFileName = Path.GetFileName(fileTarget.FileName.ToString().Trim());
                var strArchiveName = Path.GetFileName(fileTarget.ArchiveFileName?.ToString().Trim());
                
                // if path provided
                if (!string.IsNullOrEmpty(strFileName))
                {
                    var fileNameSLayout = (SimpleLayout)fileTarget.FileName;

                    var strOrigLayout = Path.GetPathRoot(fileNameSLayout.Text);

                    if (!string.IsNullOrEmpty(strOrigLayout))
                    {
                        var fileNameResult = "C:\\" + fileNameSLayout.Text.Substring(strOrigLayout.Length);
                        fileTarget.FileName = fileNameResult;
                    }
                }

                if( !string.IsNullOrEmpty( strArchiveName ) )
                {
                    var archiveSLayout = (SimpleLayout)fileTarget.ArchiveFileName;

                    var strOrigLayout = Path.GetPathRoot( archiveSLayout.Text );

                    if( !string.IsNullOrEmpty( strOrigLayout ) )
                    {
                        var fileArchiveResult = "C:\\" + archiveSLayout.Text.Substring( strOrigLayout.Length );
                        fileTarget.ArchiveFileName = fileArchiveResult;
                    }
                }
            }
        }
    }
}
