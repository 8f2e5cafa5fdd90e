namespace Tortadex.Application.AppTracker
{
    /// <summary>
    /// Receives each app tracker notification as its single argument.
    /// </summary>
    public delegate void AppTrackerNotificationEventHandler(AppTrackerNotificationEvent appTrackerEvent);
}
