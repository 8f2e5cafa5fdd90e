/*
 * Hosts sub-view controls as tabs of a LayoutTabs control and reports tab switches.
 * CreateSubViewControls builds one tab per sub-view that has a control, storing its info in the
 * tab's Tag; on each tab change the handler reads that Tag back, calls SetVisible on a visible
 * control and raises SelectedPageChanged with the control or null.
 */
namespace EasyWeb.Client.Hyper
{
	using EasyWeb.Client.SubViews;
	using EasyWeb.Client.Interfaces.SubViews;
	using Hyperion.Schema;
	using Hyperion.WinFormsCross.Schema;


	public class SubViewHostControllerLayoutTabs<TSubViewControl> : SubViewHostControllerBase<TSubViewControl, LayoutTabContainer>
	where TSubViewControl : class, ISubViewControl
	{
		private readonly LayoutTabs _TabControl;
		public LayoutTabs TabControl { get { return _TabControl; } }

		public SubViewHostControllerLayoutTabs( LayoutTabs tabControl )
		{
			_TabControl = tabControl;
			// Subscribes to tab changes so that SelectedPageChanged is raised.
			_TabControl.SelectedTabChanged += TabControlOnSelectedTabChanged;
		}


		/// <summary>
		/// Also fills the placement identifier and master object, then subscribes to tab changes as
		/// the other constructor does.
		/// </summary>
		public SubViewHostControllerLayoutTabs( LayoutTabs tabControl, string subViewPlacementIdentifier, string masterObject = null )
		{
			_TabControl = tabControl;
			SubViewPlacementIdentifier = subViewPlacementIdentifier;
			MasterObject = masterObject;
			_TabControl.SelectedTabChanged += TabControlOnSelectedTabChanged;
		}


		private void TabControlOnSelectedTabChanged( object sender, SelectedTabChangedEventArgs e )
		{
			var subViewControl = GetSelectedControl( e );

			if( subViewControl != null && subViewControl.Control.Visible )
				subViewControl.SetVisible();

			// The handler is copied to a local first so an unsubscribe between the check and the
			// call cannot leave it null.
			var handler = SelectedPageChanged;
			if( handler != null )
			{
				var args = new SubViewHostControllerTabsSelectedPageChangedEventArgs<TSubViewControl>( subViewControl );
				handler.Invoke( this, args );
			}
		}


		public TSubViewControl GetSelectedControl( SelectedTabChangedEventArgs selectedTabChangedEventArgs )
		{
			// A Tag of any other type, or none, yields null rather than throwing.
			var lPlacementData = selectedTabChangedEventArgs.SelectedTab.Tag as
				SubViewControlPlacementDataInternal<TSubViewControl, LayoutTabContainer>;
			if( lPlacementData == null )
				return null;

			return lPlacementData.SubViewControl;
		}


		public event SubViewHostControllerTabsSelectedPageChangedHandler<TSubViewControl> SelectedPageChanged;


		protected override void CreateSubViewControls()
		{
			foreach( var subViewControlInfo in SubViewControlInfosList )
			{
				// Sub-views without a control get no tab, so tab order follows only those with
				// one.
				var lControl = subViewControlInfo.SubViewControl?.Control;
				if( lControl == null )
					continue;

                lControl.Dock = System.Windows.Forms.DockStyle.Fill;

				var tabPage = new LayoutTabContainer();
				tabPage.Caption = subViewControlInfo.Caption;
				tabPage.Tag = subViewControlInfo;

				subViewControlInfo.SetHolderControl( tabPage );
				TabControl.Tabs.Add( tabPage );

				var cpt = new WinFormsComponent();
				cpt.DockFill = true;
				cpt.Control = lControl;
				tabPage.Elements.Add( cpt );
			}
		}
	}
}
