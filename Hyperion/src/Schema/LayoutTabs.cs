using System;
using System.Windows.Controls;

namespace Hyperion.Schema
{
	/// <summary>
	/// Tabs of a Hyperion form; each tab is a <see cref="LayoutTabContainer"/>.
	/// </summary>
	public class LayoutTabs : TabControl
	{
		/// <summary>
		/// The tabs (add <see cref="LayoutTabContainer"/>s).
		/// </summary>
		public ItemCollection Tabs
		{
			get { return Items; }
		}

		/// <summary>
		/// The selected tab.
		/// </summary>
		public LayoutTabContainer SelectedTab
		{
			get { return SelectedItem as LayoutTabContainer; }
			set { SelectedItem = value; }
		}

		/// <summary>
		/// Another tab was selected.
		/// </summary>
		public event EventHandler<SelectedTabChangedEventArgs> SelectedTabChanged;

		protected override void OnSelectionChanged( SelectionChangedEventArgs e )
		{
			base.OnSelectionChanged( e );
			var handler = SelectedTabChanged;
			var selected = SelectedTab;
			if( handler != null && selected != null )
			{
				LayoutTabContainer previous = null;
				if( e.RemovedItems.Count > 0 )
					previous = e.RemovedItems[ 0 ] as LayoutTabContainer;
				handler( this, new SelectedTabChangedEventArgs( selected, previous ) );
			}
		}
	}
}
