/*
 * Declares three enumerations naming the key fields of a log event, the server role that produces
 * it, and its use case category.
 */
namespace Logging
{
    /// <summary>
    /// Members take implicit values from 0 in declaration order, so inserting or reordering names
    /// changes their numbers.
    /// </summary>
    public enum LogEventKeyField
    {
        UserID,
        CallRecordingID,
        HttpRequestDetails,
        EmployeeID,
        ExtensionID,
        UserName,
        ExtensionNumber,
        UserRole,
        ScreenRecordID,
        MessageID,				
        MessageAttachmentID,
        SpeechPackID,
    }

    /// <summary>
    /// Values start at 1, so a default LogRole of 0 matches no named member.
    /// </summary>
    public enum LogRole
	{
        WebServer = 1,
        DatabaseServer = 2,
        RecordingServer = 3,
        MediaServer = 4,
        AudioMiningServer = 5,
        MediaFileServer = 6,
        InstallDeployConfig = 7
    }

    public enum LogUseCase
    {
		//Known use case categories:
        VoiceRecording = 1,
        ScreenRecording = 2,
        MessageRecording = 3,
        Archiving = 4,
        Maintenance = 5,
        InstallConfig = 6,
		Authentication = 7,
		Portal = 8,
		Provisioning = 9,
		Storage = 10,
		Database = 11,
		Networking = 12,
		Platform = 13,
		VideoRecording = 14,
        CustomInstallers = 15,
		
    }
}
