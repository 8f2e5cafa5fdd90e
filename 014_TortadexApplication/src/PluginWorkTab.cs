/*
 * Base user control for plugin work tabs shown on the workbench. ShowAsTab adds the tab to the
 * workbench and to ActiveForms. Close raises BeforeClose, marks the tab closed, saves state and
 * disposes it, and Dispose also unregisters it. State is read on Load and written on Close only
 * through OnStateRead and OnStateWrite handlers, since a work tab keeps no layout of its own. The
 * workbench reports activation through SetIsActiveInternal, which raises Activate or Inactivate.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

using log4net;

using Tortadex.Application;
using Tortadex.Application.StateStorage;

using Zenrilin.Notification;
using Zenrilin.Windows.Forms;
using Zenrilin;

namespace Tortadex.Application {
  public class PluginWorkTab : RefsUserControl, IWorkTab, IPluginForm, IStateStorageContainer {
    public PluginWorkTab()
      : base() {
      this.Load += PluginWorkTabLoad;
      // TabNameFull starts as a copy of TabName, so the two names stay linked until one of them is
      // set separately.
      _TabName = DefaultTabName();
      _TabNameFull = DefaultTabNameFull();
    }

    protected override void Dispose(bool disposing) {
      if ((Site == null) || (!Site.DesignMode)) {
        TortadexApplication.ActiveForms.Remove(this);
      }

      base.Dispose(disposing);
    }

    protected override void OnLoad(System.EventArgs e) {
      try {
        base.OnLoad(e);
      } catch (Exception ex) {
        ErrorHandlingManager.DoException(ex);
      }
    }
    public void ShowAsTab() {
      TortadexApplication.Workbench.TabAdd(this);
      TortadexApplication.ActiveForms.Add(this);
    }


    public virtual string StateReadWritePrefix {
      get { return StateSubTreeReadWrite.GetStandardNamespacePrefix(this, null); }
    }
    public IStateReadWrite CreateStateReadWriteClass() {
      return new StateSubTreeReadWrite(StateReadWritePrefix);
    }

    private string _TabName = string.Empty;
    [Browsable(true)]
    [Localizable(true)]
    [Category("Icarus")]
    public virtual string TabName {
      get { return _TabName; }
      set {
        // While the full name equals the short name, it follows it. For example, with both set to
        // Orders, setting TabName to Ord changes both; once TabNameFull was set to Order list,
        // setting TabName leaves it alone.
        if (_TabName == _TabNameFull) { _TabNameFull = value; }
        _TabName = value;
      }
    }
    public string DefaultTabName() { return Name; }
    public void ResetTabName() { _TabName = DefaultTabName(); }

    private string _TabNameFull = string.Empty;
    [Browsable(true)]
    [Localizable(true)]
    [Category("Icarus")]
    public virtual string TabNameFull {
      get { return _TabNameFull; }
      set { _TabNameFull = value; }
    }
    public string DefaultTabNameFull() { return TabName; }
    public void ResetTabNameFull() { _TabNameFull = DefaultTabNameFull(); }

    private readonly NotifyManager _Notification = new NotifyManager();
    [Browsable(false)]
    public NotifyManager Notification { get { return _Notification; } }

    #region GetFormInfo
    public virtual NamedParams GetFormInfo() { return new NamedParams(); }
    #endregion

    public virtual bool CloseQuery(bool aInteractive) { return true; } // true - can be closed
    [Browsable(false)]
    public virtual bool CanCloseByUser { get { return true; } }

    /// <summary>
    /// BeforeClose handlers still see an open tab, IsClosed is set before state is saved, and
    /// removal from ActiveForms comes before disposal.
    /// </summary>
    public virtual void Close() {
      DoBeforeClose();
      IsClosed = true;
      StateWrite();

      if ((Site == null) || (!Site.DesignMode)) {
        TortadexApplication.ActiveForms.Remove(this);
      }
      base.Dispose();
    }

    [Category("Icarus"), Description("Fired before the work tab is going to be closed")]
    public event EventHandler BeforeClose;
    protected virtual void DoBeforeClose() {
      if (BeforeClose != null) { BeforeClose(this, EventArgs.Empty); }
    }
    [Browsable(false)]
    public bool IsClosed { get; private set; }

    [Category("Icarus"), Description("Fired before the work tab will be removed from workbench")]
    public event EventHandler Inactivate;
    protected virtual void DoInactivate() {
      if (Inactivate != null) { Inactivate(this, EventArgs.Empty); }
    }

    [Category("Icarus"), Description("Fired after the work tab is placed on workbench")]
    public event EventHandler Activate;
    protected virtual void DoActivate() {
      if (Activate != null) { Activate(this, EventArgs.Empty); }
    }
    public void SetIsActiveInternal(bool aIsActive) {
      // Events fire only on a change and before IsActive is updated, so handlers still read the
      // previous value.
      if (IsActive != aIsActive) {
        if (!aIsActive) { DoInactivate(); }
        if (aIsActive) { DoActivate(); }
        IsActive = aIsActive;
      }
    }
    [Browsable(false)]
    public bool IsActive { get; private set; }

    public void StateRead() {
      if (OnStateRead != null) {
        IStateReadWrite state = CreateStateReadWriteClass();
        StateReadWriteEventArgs sa = new StateReadWriteEventArgs(this, state);
        OnStateRead(sa);
      }
    }

    /// <summary>
    /// Storage is created and flushed only when a handler is attached.
    /// </summary>
    public void StateWrite() {
      if (OnStateWrite != null) {
        IStateReadWrite state = CreateStateReadWriteClass();
        StateReadWriteEventArgs sa = new StateReadWriteEventArgs(this, state);
        OnStateWrite(sa);
        state.Flush();
      }
    }

    private void PluginWorkTabLoad(object sender, EventArgs e) {
      this.StateRead();
    }

    [Category("Icarus"), Description("Visual states storage - Read state")]
    public event OnStateReadHandler OnStateRead;

    [Category("Icarus"), Description("Visual states storage - Write state")]
    public event OnStateWriteHandler OnStateWrite;

    #region IWorkTab Members

    /// <summary>
    /// Focus goes through the workbench rather than the control's own focus handling.
    /// </summary>
    public void Focus() {
      TortadexApplication.Workbench.TabFocus(this);
    }

    #endregion

  }
}
