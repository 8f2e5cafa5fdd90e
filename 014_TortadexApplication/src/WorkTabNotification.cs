
namespace Tortadex.Application
{
	/// <summary>
	/// Message for work tab with propriate actions.
	/// </summary>
	public class WorkTabNotification
	{
		/// <summary>
		/// Work tab was closed and unloaded.
		/// </summary>
		public const string AfterClosed = "WorkTab.AfterClosed";
		/// <summary>
		/// Key notifications share the "WorkTab." prefix; the Workbench-level names use
		/// "Workbench.WorkTab." so the two sets never clash.
		/// </summary>
		public const string BeforeShow = "WorkTab.BeforeShow";
		public const string AfterShow = "WorkTab.AfterShow";
		public const string BeforeHide = "WorkTab.BeforeHide";
		public const string AfterHide = "WorkTab.AfterHide";
		public const string KeyPress = "WorkTab.KeyPress";
		public const string KeyDown = "WorkTab.KeyDown";
		public const string KeyUp = "WorkTab.KeyUp";

		/// <summary>
		/// Private constructor: the type only holds constants.
		/// </summary>
		private WorkTabNotification()
		{
		}
	}
}
