using System.Collections.Generic;


namespace Tortadex.Application.AppTracker
{
	/// <summary>
	/// Event for namespace for sharing event in any module.
	/// It is not recieved and traced by main application - it has to handle as own 
	/// notification in own utils - for example: SomeProductTrackerUtils.cs for product 
	/// </summary>
	public static class AppTrackerNotifications
	{
		/// <summary>
		/// Static event, so subscribers stay referenced for the life of the process unless they
		/// unsubscribe.
		/// </summary>
		public static event AppTrackerNotificationEventHandler TrackerEvent;

		public static void DoTrackerEvent(AppTrackerNotificationEvent appTrackerEvent)
		{
			// Copying to a local avoids a race with unsubscription between the null check and the
			// call.
			var handler = TrackerEvent;
			if (handler != null)
			{
				handler(appTrackerEvent);
			}
		}

		public static void DoTrackerEvent(string moduleName, string eventPath, string contextName1 = null, string contextValue1 = null, string contextName2 = null, string contextValue2 = null, string contextName3 = null, string contextValue3 = null)
		{
			var handler = TrackerEvent;
			if (handler != null)
			{
				// Built only when there is a subscriber; unused context pairs have null key and
				// value.
				var appTrackerEvent = new AppTrackerNotificationEvent
				{
					ModuleName = moduleName,
					EventPath = eventPath,
					Context1 = new KeyValuePair<string, string>(contextName1, contextValue1),
					Context2 = new KeyValuePair<string, string>(contextName2, contextValue2),
					Context3 = new KeyValuePair<string, string>(contextName3, contextValue3)
				};

				handler(appTrackerEvent);
			}
		}
	}
}
