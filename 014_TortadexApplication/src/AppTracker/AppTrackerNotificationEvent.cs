/*
 * Carries one tracker notification: the module name, an event path, and up to three name/value
 * context pairs.
 */
using System.Collections.Generic;


namespace Tortadex.Application.AppTracker
{
	public class AppTrackerNotificationEvent
	{
		public string ModuleName { get; set; }
		public string EventPath { get; set; }
		public KeyValuePair<string, string> Context1 { get; set; }
		public KeyValuePair<string, string> Context2 { get; set; }
		public KeyValuePair<string, string> Context3 { get; set; }
	}
}
