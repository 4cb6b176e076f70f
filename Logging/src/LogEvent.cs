namespace Logging
{
    /// <summary>
    /// Event definitions. Each member names its component (which gives the role), its name and
    /// its use case; GetEventCode turns them into "role-component-event". Invalid carries none,
    /// so its code falls back to "0-0-0".
    /// </summary>
    public enum LogEvent
    {
        Invalid = 0,

        [LogEventComponent(LogComponent.DesktopNotifier)]
        [LogEventName("Desktop Notifier Login Result")]
        [LogEventUseCase(LogUseCase.Authentication)]
        DesktopNotifierLoginResult = 1,

        [LogEventComponent(LogComponent.DesktopNotifier)]
        [LogEventName("Desktop Notifier Check For New Alerts")]
        [LogEventUseCase(LogUseCase.Portal)]
        DesktopNotifierCheckForNewAlerts = 2,
    }
}
