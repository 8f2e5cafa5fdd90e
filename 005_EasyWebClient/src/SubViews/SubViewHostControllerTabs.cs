/*
 * Hosts sub view controls as pages of a DevExpress tab control. Each placement that has a control
 * becomes a page it fills, and the page's Tag holds the placement entry, which is how the selected
 * page is mapped back to its control. When the page changes, it calls SetVisible on the selected
 * control if that control is visible, then raises SelectedPageChanged. The detail-editor variant
 * initialises the controls and then passes the parent object id and language context to each one.
 */
using System;
using DevExpress.XtraTab;
using EasyWeb.Client.Interfaces.SubViews;

namespace EasyWeb.Client.SubViews
{
  public class SubViewHostControllerTabs<TSubViewControl> : SubViewHostControllerBase<TSubViewControl, XtraTabPage> where TSubViewControl : class, ISubViewControl
  {
    private readonly XtraTabControl _TabControl;

    public XtraTabControl TabControl
    {
      get
      {
        return _TabControl;
      }
    }

    public SubViewHostControllerTabs(XtraTabControl tabControl)
    {
      _TabControl = tabControl;
      _TabControl.SelectedPageChanged += TabControlOnSelectedPageChanged;
    }

    /// <summary>
    /// This constructor subscribes to SelectedPageChanged, so SetVisible and the
    /// SelectedPageChanged event are raised for hosts built this way.
    /// </summary>
    public SubViewHostControllerTabs(XtraTabControl tabControl, string subViewPlacementIdentifier, string masterObject = null)
    {
      _TabControl = tabControl;
      _TabControl.SelectedPageChanged += TabControlOnSelectedPageChanged;
      // These setters run before any entry exists, so they do not throw here.
      SubViewPlacementIdentifier = subViewPlacementIdentifier;
      MasterObject = masterObject;
    }

    private void TabControlOnSelectedPageChanged(object sender, TabPageChangedEventArgs e)
    {
      var selectedControl = GetSelectedControl();
      // SetVisible runs only for a visible control. When no control is found, the event is still
      // raised, carrying a null control.
      if (selectedControl != null && selectedControl.Control.Visible)
        selectedControl.SetVisible();
      var handler = SelectedPageChanged;
      if (handler != null)
      {
        var eventArgs = new SubViewHostControllerTabsSelectedPageChangedEventArgs<TSubViewControl>(selectedControl);
        handler(this, eventArgs);
      }
    }

    public TSubViewControl GetSelectedControl()
    {
      if (_TabControl.SelectedTabPage != null)
      {
        // Pages added outside CreateSubViewControls carry no placement in Tag, so the cast yields
        // null and the method returns null.
        var data = _TabControl.SelectedTabPage.Tag as SubViewControlPlacementDataInternal<TSubViewControl, XtraTabPage>;
        if (data != null)
          return data.SubViewControl;
      }
      return null;
    }

    public event SubViewHostControllerTabsSelectedPageChangedHandler<TSubViewControl> SelectedPageChanged;

    protected override void CreateSubViewControls()
    {
      foreach (var info in SubViewControlInfosList)
      {
        var ctrl = info.SubViewControl?.Control;
        // A placement without a control is skipped; later tabs are still created.
        if (ctrl == null)
          continue;

        ctrl.Dock = System.Windows.Forms.DockStyle.Fill;
        var tabPage = new XtraTabPage();
        tabPage.Controls.Add(ctrl);
        tabPage.Text = info.Caption;
        tabPage.Tag = info;
        // Hands the page back to the placement entry, so code that enumerates the host can reach
        // each holder.
        info.SetHolderControl(tabPage);
        TabControl.TabPages.Add(tabPage);
      }
    }
  }

  public class SubViewHostControllerTabsSelectedPageChangedEventArgs<TSubViewControl> : EventArgs
  {
    public SubViewHostControllerTabsSelectedPageChangedEventArgs(TSubViewControl subViewControl)
    {
      SubViewControl = subViewControl;
    }

    public TSubViewControl SubViewControl { get; private set; }
  }

  public class SubViewHostControllerTabsDetailEditor : SubViewHostControllerTabs<IDetailEditorSubViewControl>
  {
    public SubViewHostControllerTabsDetailEditor(XtraTabControl tabControl)
      : base(tabControl)
    {
    }

    public SubViewHostControllerTabsDetailEditor(XtraTabControl tabControl, string subViewPlacementIdentifier, string masterObject = null)
      : base(tabControl, subViewPlacementIdentifier, masterObject)
    {
    }

    public virtual void InitView(string subViewParentEwObjId, Components.Edits.ILangContextController langContextController = null, IDetailEditorSubViewControl[] externalSubViewControls = null)
    {
      // Outside runtime mode, such as in the designer, nothing is created or initialised.
      if (!Tortadex.Application.TortadexApplication.RuntimeMode)
        return;

      InitSubViewControls(externalSubViewControls);
      // Runs after InitSubViewControls, so the sorted list is enumerated and controls are
      // initialised in the same order their tabs were added.
      foreach (var subViewInfo in this)
        subViewInfo.SubViewControl.InitView(subViewParentEwObjId, langContextController);
    }
  }
}
