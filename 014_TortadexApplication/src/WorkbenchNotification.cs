
namespace Tortadex.Application
{
	/// <summary>
	/// Notification names raised by the workbench.
	/// </summary>
	public class WorkbenchNotification
	{
		/// <summary>
		/// Notification before show selected destination
		/// </summary>
		public const string WorkTabBeforeShow = "Workbench.WorkTab.BeforeShow";

		/// <summary>
		/// Notification after show selected destination
		/// </summary>
		public const string WorkTabAfterShow = "Workbench.WorkTab.AfterShow";


		/// <summary>
		/// Notification before hide selected destination
		/// </summary>
		public const string WorkTabBeforeHide = "Workbench.WorkTab.BeforeHide";

		/// <summary>
		/// Notification after hide selected destination
		/// </summary>
		public const string WorkTabAfterHide = "Workbench.WorkTab.AfterHide";

		
		/// <summary>
		/// Private constructor: the type only holds notification name constants and is never
		/// created.
		/// </summary>
		private WorkbenchNotification()
		{
		}
	}
}
