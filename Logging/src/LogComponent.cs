/*
 * Lists the program's logging components, each tagged with a LogEventRole attribute that names the
 * server role it belongs to, so several components can share one role. Seven roles appear:
 * WebServer, AudioMiningServer, RecordingServer, MediaServer, MediaFileServer, InstallDeployConfig
 * and DatabaseServer.
 */
namespace Logging
{
    /// <summary>
    /// Name of the component, used to determine log / eventlog
    /// There can be more than one component for a role
    /// </summary>
    public enum LogComponent
    {
        /// <summary>
        /// Numbering starts at 100 and each later member takes the previous value plus one, so
        /// UserPortal is 101 and the last member, AudioTranscriptionServer, is 179. Inserting or
        /// removing a member shifts the value of every member after it, so new members belong at
        /// the end.
        /// </summary>
        [LogEventRole(LogRole.WebServer)]
        WebPortal = 100,
        [LogEventRole(LogRole.WebServer)]
        UserPortal,
        [LogEventRole(LogRole.WebServer)]
        AdminPortal,
        [LogEventRole(LogRole.WebServer)]
        Mobile,
        [LogEventRole(LogRole.WebServer)]
        DBService,
        [LogEventRole(LogRole.WebServer)]
        UserService,
        [LogEventRole(LogRole.WebServer)]
        AdminService,
        [LogEventRole(LogRole.WebServer)]
        ImportExport,
        [LogEventRole(LogRole.WebServer)]
        AutoProvisioning,
        [LogEventRole(LogRole.WebServer)]
        Evaluation,
        [LogEventRole(LogRole.WebServer)]
        Messaging,
        [LogEventRole(LogRole.WebServer)]
        StreamingMonitorService,
        [LogEventRole(LogRole.WebServer)]
        RecordedCallMetadata,
        [LogEventRole(LogRole.WebServer)]
        ScreenRecording,
        [LogEventRole(LogRole.WebServer)]
        ScreenRecordingService,
        [LogEventRole(LogRole.WebServer)]
        ScreenRecordingClient,
        [LogEventRole(LogRole.WebServer)]
        Alerting,
        [LogEventRole(LogRole.WebServer)]
        DesktopNotifier,
        [LogEventRole(LogRole.WebServer)]
        EventManager,
        [LogEventRole(LogRole.WebServer)]
        EventManagerPCIConsumer,
        [LogEventRole(LogRole.WebServer)]
        EventManagerCallProcessingConsumer,
        [LogEventRole(LogRole.WebServer)]
        EventManagerLogAlertToDatabaseConsumer,
        [LogEventRole(LogRole.WebServer)]
        LicenseExtract,
        [LogEventRole(LogRole.WebServer)]
        Archiving,
        [LogEventRole(LogRole.WebServer)]
        EmailNotification,
        [LogEventRole(LogRole.WebServer)]
        DeleteCalls,
        [LogEventRole(LogRole.WebServer)]
        PopulateSummaries,
        [LogEventRole(LogRole.WebServer)]
        DeleteScreenRecording,
        [LogEventRole(LogRole.WebServer)]
        FTPServer,
        [LogEventRole(LogRole.WebServer)]
        ElementManagement,
        [LogEventRole(LogRole.WebServer)]
        SiteSynchronization,
        [LogEventRole(LogRole.WebServer)]
        ProcessHeartbeat,
        /// <summary>
        /// AudioMining (value 132) carries the WebServer role, while the three AudioMining members
        /// after it, and AudioMiningLibrary further down, carry AudioMiningServer.
        /// </summary>
        [LogEventRole(LogRole.WebServer)]
        AudioMining,    // for audio mining web server
        [LogEventRole(LogRole.AudioMiningServer)]
        AudioMiningIndexing,
        [LogEventRole(LogRole.AudioMiningServer)]
        AudioMiningSearch,
        [LogEventRole(LogRole.AudioMiningServer)]
        AudioMiningWebService,
        /// <summary>
        /// RecordingServer (value 136) opens a run of RecordingServer components that continues
        /// through DataUpdator (value 149).
        /// </summary>
        [LogEventRole(LogRole.RecordingServer)]
        RecordingServer,
        [LogEventRole(LogRole.RecordingServer)]
        LISipServlet,
        [LogEventRole(LogRole.RecordingServer)]
        CRSipServer,
        [LogEventRole(LogRole.RecordingServer)]
        CiscoSipServer,
        [LogEventRole(LogRole.RecordingServer)]
        AvayaRecorder,
        [LogEventRole(LogRole.RecordingServer)]
        SpeakerbusRecorder,
        [LogEventRole(LogRole.RecordingServer)]
        MitelRecorder,
        [LogEventRole(LogRole.RecordingServer)]
        MitaiServer,
        [LogEventRole(LogRole.RecordingServer)]
        SrcClient,
        [LogEventRole(LogRole.RecordingServer)]
        AudioCodesIPN,
        [LogEventRole(LogRole.RecordingServer)]
        AudioCodesDP,
        [LogEventRole(LogRole.RecordingServer)]
        AudioCodesNGX,
        [LogEventRole(LogRole.RecordingServer)]
        GIService,
        [LogEventRole(LogRole.RecordingServer)]
        DataUpdator,           /* for Internal data syncing service */
        /// <summary>
        /// MediaServer (value 150) and PCIClient carry the MediaServer role, while PCIServer
        /// between them carries RecordingServer, so similar names do not imply the same role.
        /// </summary>
        [LogEventRole(LogRole.MediaServer)]
        MediaServer,
        [LogEventRole(LogRole.RecordingServer)]
        PCIServer,
        [LogEventRole(LogRole.MediaServer)]
        PCIClient,
        /// <summary>
        /// The temporary, permanent and quarantine storage components all belong to the
        /// MediaFileServer role.
        /// </summary>
        [LogEventRole(LogRole.MediaFileServer)]
        MediaFileServerTemp,
        [LogEventRole(LogRole.MediaFileServer)]
        MediaFileServerPerm,
        [LogEventRole(LogRole.MediaFileServer)]
        QuarantineStorage,     /* for quarantining recordings before persisting to media file servers */
        /// <summary>
        /// ConfigPortal and VersionMigration, and CustomInstallers further down, are the
        /// InstallDeployConfig members.
        /// </summary>
        [LogEventRole(LogRole.InstallDeployConfig)]
        ConfigPortal,
        [LogEventRole(LogRole.InstallDeployConfig)]
        VersionMigration,
        /// <summary>
        /// Sits after the InstallDeployConfig members yet carries MediaFileServer; its value, set
        /// by position, is 158.
        /// </summary>
        [LogEventRole(LogRole.MediaFileServer)]
        MediaFileServer,
        /// <summary>
        /// The EventManager members from here on are WebServer components like the earlier
        /// EventManager entries, numbered 159 through 164 for the next six.
        /// </summary>
        [LogEventRole(LogRole.WebServer)]
        EventManagerAPI,
        [LogEventRole(LogRole.WebServer)]
        EventManagerAlertProcessingConsumer,
        [LogEventRole(LogRole.WebServer)]
        EventManagerMessageProcessingConsumer,
        [LogEventRole(LogRole.WebServer)]
        EventManagerRemoteCallProcessingConsumer,
        [LogEventRole(LogRole.WebServer)]
        EventManagerScreenRecordingConsumer,
        [LogEventRole(LogRole.WebServer)]
        EventManagerSendAlertViaEmailConsumer,
        [LogEventRole(LogRole.AudioMiningServer)]
        AudioMiningLibrary,
        [LogEventRole(LogRole.WebServer)]
        EventManagerFileProcessingConsumer,
        [LogEventRole(LogRole.WebServer)]
        XMLBilling,
        [LogEventRole(LogRole.WebServer)]
        SmartRecordFile,
        /// <summary>
        /// RoyaltyReporting and BillExtractReporting are the only members with the DatabaseServer
        /// role.
        /// </summary>
        [LogEventRole(LogRole.DatabaseServer)]
        RoyaltyReporting,
        [LogEventRole(LogRole.WebServer)]
        VideoImportingService,
        [LogEventRole(LogRole.WebServer)]
        Classification,
        [LogEventRole(LogRole.WebServer)]
        Identity,
        [LogEventRole(LogRole.DatabaseServer)]
        BillExtractReporting,
        [LogEventRole(LogRole.MediaFileServer)]
        VideoEncodingServer,
        [LogEventRole(LogRole.WebServer)]
        MFSWebServicesApi,
        [LogEventRole(LogRole.InstallDeployConfig)]
        CustomInstallers,
        [LogEventRole(LogRole.MediaFileServer)]
        MediaFileMigrationTool,
        [LogEventRole(LogRole.WebServer)]
        SmartRecordWebServicesAPI,
        /// <summary>
        /// Last member, value 179; the trailing comma after it is allowed in C#.
        /// </summary>
        [LogEventRole(LogRole.MediaFileServer)]
        AudioTranscriptionServer,
        

    }
}
