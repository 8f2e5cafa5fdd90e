using System;

using System.Drawing;

namespace Tortadex.Application.Workbench
{
	/// <summary>
	/// Arguments for custom rendering of a work tab.
	/// </summary>
	public class CustomRenderTabEventArgs : EventArgs
	{
		/// <summary>
		/// Default constructor
		/// </summary>
		public CustomRenderTabEventArgs(Graphics graphics, Rectangle bounds, string title, bool isActive, int visibleIndex)
		{
			this.Graphics = graphics;
			this.Bounds = bounds;
			this.Title = title;
			this.IsActive = isActive;
			this.VisibleIndex = visibleIndex;
			// Handled starts false so the standard drawing runs unless a handler sets it to true.
			this.Handled = false;
		}

		/// <summary>
		/// Graphic for draw action
		/// </summary>
		public Graphics Graphics { get; private set; }

		/// <summary>
		/// Bounds for drawing
		/// </summary>
		public Rectangle Bounds { get; private set; }

		/// <summary>
		/// Tab title
		/// </summary>
		public string Title { get; private set; }

		/// <summary>
		/// Information about active if tab
		/// </summary>
		public bool IsActive { get; private set; }

		/// <summary>
		/// Index of the tab among visible tabs
		/// </summary>
		public int VisibleIndex { get; set; }

		/// <summary>
		/// If true, tab isn't draw standard way
		/// </summary>
		public bool Handled { get; set; }
	}
}
