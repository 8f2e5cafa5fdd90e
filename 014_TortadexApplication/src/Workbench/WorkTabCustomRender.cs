namespace Tortadex.Application.Workbench
{
	/// <summary>
	/// Permit run custome renderer
	/// </summary>
	public static class WorkTabCustomRender
	{
		/// <summary>
		/// Event for custome render tab
		/// </summary>
		public static event CustomRenderTabHandler RenderTab;

		/// <summary>
		/// Raises the render tab event.
		/// </summary>
		/// <param name="args">Render arguments</param>
		public static void DoRenderTab(CustomRenderTabEventArgs args)
		{
			// With no subscriber nothing happens and args.Handled stays false.
			if (RenderTab != null)
			{
				RenderTab(args);
			}
		}
	}
}
