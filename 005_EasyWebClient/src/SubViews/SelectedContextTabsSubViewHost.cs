using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraTab;
using EasyWeb.Client.Components.Edits;
using EasyWeb.Client.Interfaces.SubViews;

namespace EasyWeb.Client.SubViews
{
    /// <summary>
    /// Control that hosts the sub-views of one placement for the objects selected in a list (the
    /// "selected context"): the placement and master object choose the sub-views, InitView creates
    /// them, SetViewContext passes them the selection.
    /// </summary>
    public abstract class SelectedContextTabsSubViewHostBase : UserControl
    {
        [Category("EasyWeb")]
        [DefaultValue(null)]
        public abstract string SubViewPlacementIdentifier { get; set; }

        [Category("EasyWeb")]
        [DefaultValue(null)]
        public abstract string MasterObject { get; set; }

        /// <summary>
        /// True when the host shows at least one sub-view.
        /// </summary>
        [Browsable(false)]
        public abstract bool AnySubViews { get; }

        /// <summary>
        /// Creates the sub-views (the external ones given and those the plug-ins register for the
        /// placement) and initialises them with the language context.
        /// </summary>
        public abstract void InitView(ILangContextController langContextController, ISelectedContextSubViewControl[] externalSubViewControls = null);

        /// <summary>
        /// Passes the selected objects (EasyWeb object identifiers) to the sub-views.
        /// </summary>
        public abstract void SetViewContext(string[] subViewEwObjIdArray);
    }

    /// <summary>
    /// Selected-context host that shows each sub-view on a tab page.
    /// </summary>
    public class SelectedContextTabsSubViewHost : SelectedContextTabsSubViewHostBase, ISubViewControlsHostInitiator<ISelectedContextSubViewControl>
    {
        private readonly XtraTabControl _TabControl;
        private readonly SubViewHostControllerTabs<ISelectedContextSubViewControl> _SubViewsHostController;

        public SelectedContextTabsSubViewHost()
        {
            _TabControl = new XtraTabControl();
            _TabControl.Name = "tabControl";
            _TabControl.Dock = DockStyle.Fill;
            Controls.Add(_TabControl);
            Name = "SelectedContextTabsSubViewHost";

            _SubViewsHostController = new SubViewHostControllerTabs<ISelectedContextSubViewControl>(_TabControl);
        }

        [Browsable(false)]
        public SubViewHostControllerTabs<ISelectedContextSubViewControl> SubViewsHostController
        {
            get { return _SubViewsHostController; }
        }

        public override string SubViewPlacementIdentifier
        {
            get { return _SubViewsHostController.SubViewPlacementIdentifier; }
            set { _SubViewsHostController.SubViewPlacementIdentifier = value; }
        }

        public override string MasterObject
        {
            get { return _SubViewsHostController.MasterObject; }
            set { _SubViewsHostController.MasterObject = value; }
        }

        public override bool AnySubViews
        {
            get { return _TabControl.TabPages.Count > 0; }
        }

        public void AddSubViewControl(ISelectedContextSubViewControl externalSubViewControl, string caption = null, int? posIndex = null)
        {
            _SubViewsHostController.AddSubViewControl(externalSubViewControl, caption, posIndex);
        }

        /// <summary>
        /// Outside runtime mode (the designer) no sub-view is created.
        /// </summary>
        public override void InitView(ILangContextController langContextController, ISelectedContextSubViewControl[] externalSubViewControls = null)
        {
            if (!Tortadex.Application.TortadexApplication.RuntimeMode)
                return;

            _SubViewsHostController.InitSubViewControls(externalSubViewControls);
            foreach (var subViewInfo in _SubViewsHostController)
                subViewInfo.SubViewControl.InitView(langContextController);
        }

        /// <summary>
        /// Each sub-view decides itself whether the selection suits it and when it loads.
        /// </summary>
        public override void SetViewContext(string[] subViewEwObjIdArray)
        {
            foreach (var subViewInfo in _SubViewsHostController)
                subViewInfo.SubViewControl.SetViewContext(subViewEwObjIdArray);
        }
    }
}
