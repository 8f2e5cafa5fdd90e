using System.Windows;
using System.Windows.Controls;

namespace Hyperion.Schema
{
	/// <summary>
	/// One tab of <see cref="LayoutTabs"/>: its caption and the elements on it, one under another;
	/// the last element fills the rest of the tab.
	/// </summary>
	public class LayoutTabContainer : TabItem
	{
		private readonly ElementsPanel _Panel;

		public LayoutTabContainer()
		{
			_Panel = new ElementsPanel { LastChildFill = true };
			Content = _Panel;
		}

		public string Caption
		{
			get { return Header as string; }
			set { Header = value; }
		}

		/// <summary>
		/// The elements of the tab.
		/// </summary>
		public UIElementCollection Elements
		{
			get { return _Panel.Children; }
		}

		/// <summary>
		/// Stacks its children from the top (a dock panel docks them to the left by default).
		/// </summary>
		private sealed class ElementsPanel : DockPanel
		{
			protected override void OnVisualChildrenChanged( DependencyObject aVisualAdded, DependencyObject aVisualRemoved )
			{
				base.OnVisualChildrenChanged( aVisualAdded, aVisualRemoved );
				var element = aVisualAdded as UIElement;
				if( element != null )
					SetDock( element, Dock.Top );
			}
		}
	}
}
