using System;

namespace Hyperion.Schema
{
	public class SelectedTabChangedEventArgs : EventArgs
	{
		/// <summary>
		/// The setters are private, so handlers cannot change the tabs they get.
		/// </summary>
		public SelectedTabChangedEventArgs( LayoutTabContainer aSelectedTab, LayoutTabContainer aPreviousTab )
		{
			SelectedTab = aSelectedTab;
			PreviousTab = aPreviousTab;
		}

		public LayoutTabContainer SelectedTab { get; private set; }

		/// <summary>
		/// The tab selected before, or null.
		/// </summary>
		public LayoutTabContainer PreviousTab { get; private set; }
	}
}
