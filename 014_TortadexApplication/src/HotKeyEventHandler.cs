using System;

namespace Tortadex.Application
{
	public class HotKeyEventArgs : EventArgs
	{
		public HotKey HotKey { get; set; }
	}

	/// <summary>
	/// A hot key was pressed in a control.
	/// </summary>
	public delegate void HotKeyEventHandler(HotKeyEventArgs e);
}
