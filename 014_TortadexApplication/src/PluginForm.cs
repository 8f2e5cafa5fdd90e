/*
 * Base class for plugin dialogs and MDI child forms. At runtime the constructor hooks Load and
 * Closed. Loading sets the icon from the PluginActionIcon attributes, restores size and position
 * from state storage, raises OnStateRead and registers the form in ActiveForms. Closing saves
 * state, raises OnStateWrite and unregisters the form. Dispose unregisters as well, so a form
 * disposed without closing does not stay listed. State lives under the prefix from
 * StateReadWritePrefix, which derived forms may override to separate or share storage.
 */
using System;
using System.Reflection;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;

using Tortadex.Application;
using Tortadex.Application.StateStorage;

using Zenrilin.Localization;
using Zenrilin.Windows.Forms;
using Zenrilin.Xml;
using Zenrilin.IO;

using Zenrilin;

namespace Tortadex.Application
{
  public class PluginForm : RefsForm, IPluginForm, IStateStorageContainer {

    public PluginForm(): base() {
      //Hide maximize, minimize ...
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      //taskbar
      this.ShowInTaskbar = false;
      this.TopMost = false;

      // Outside runtime mode, as when hosted by a designer, no handlers are attached, so no state
      // is read or written and the form never enters ActiveForms.
      if (TortadexApplication.RuntimeMode) {
        this.Icon = TortadexApplication.Workbench.DefaultIcon;
        this.Load += new EventHandler(PluginForm_Load);
        this.Closed += new EventHandler(PluginForm_Closed);
      }
    }

    protected override void Dispose(bool disposing) {
      // Removing a form that is not listed has no effect, so both this and the Closed handler may
      // run.
      if ((Site == null) || (!Site.DesignMode)) {
        TortadexApplication.ActiveForms.Remove(this);
      }

      base.Dispose(disposing);
    }
    /// <summary>
    /// Form.OnLoad raises the Load event, so an exception from any Load handler, including the
    /// state restore, goes to ErrorHandlingManager instead of out of the call that shows the form.
    /// </summary>
    protected override void OnLoad(System.EventArgs e) {
      try {
        base.OnLoad(e);
      } catch (Exception ex) {
        ErrorHandlingManager.DoException(ex);
      }
    }

    public void ShowAsMdiChild() {
      TortadexApplication.Workbench.MdiFocus();
      // Layout is suspended while the form is attached to the MDI container and shown, then
      // resumed before the form is raised and focused.
      TortadexApplication.Workbench.MdiContainer.SuspendLayout();
      MdiParent = TortadexApplication.Workbench.MdiContainer;
      Show();
      TortadexApplication.Workbench.MdiContainer.ResumeLayout();
      BringToFront();
      base.Focus();
    }

    /// <summary>
    /// A form shown modally is not disposed when it closes, so it is disposed here once the result
    /// is taken.
    /// </summary>
    public DialogResult ExecuteAsDialogAndDisposeAfter() {
      DialogResult result = this.ShowDialogOnTop();
      base.Dispose();
      return result;
    }

    private void PluginForm_Closed(object sender, System.EventArgs e) {
      DoStateWrite();
      if (!TortadexApplication.DesignMode) { TortadexApplication.ActiveForms.Remove(this); }
    }

    private void PluginForm_Load(object sender, System.EventArgs e) {
      System.Drawing.Icon iconAction = GetActionIcon();
      if (iconAction != null) {
        this.Icon = iconAction;
      }
      DoStateRead();

      if (!TortadexApplication.DesignMode) { TortadexApplication.ActiveForms.Add(this); }
    }

    /// <summary>
    /// The first attribute with an icon is taken unless a later attribute is marked MainIcon, which
    /// replaces it; among several MainIcon attributes the last one seen wins.
    /// </summary>
    public System.Drawing.Icon GetActionIcon() {
      if (TortadexApplication.DesignMode) { return null; }
      System.Drawing.Icon result = null;
      foreach (System.Object customAttribute in this.GetType().GetCustomAttributes(typeof(PluginActionIconAttribute), true)) {
        PluginActionIconAttribute attribute = ((PluginActionIconAttribute)(customAttribute));
        if (attribute.Icon != null) {
          if (attribute.MainIcon || (result == null)) {
            result = attribute.Icon;
          }
        }
      }
      return result;
    }

    public virtual string StateReadWritePrefix {
      get { return StateSubTreeReadWrite.GetStandardNamespacePrefix(this, null); }
    }

    public IStateReadWrite CreateStateReadWriteClass() {
      return new StateSubTreeReadWrite(StateReadWritePrefix);
    }

    [DefaultValue(false)]
    [Category("Layout state")]
    public bool RemeberSize { get; set; }

    [DefaultValue(false)]
    [Category("Layout state")]
    public bool RemeberPosition { get; set; }

    private bool _RelativeToParent = true;
    [DefaultValue(true)]
    [Category("Layout state")]
    public bool RelativeToParent {
      get { return _RelativeToParent; }
      set { _RelativeToParent = value; }
    }

    /// <summary>
    /// Stored values are read with the current size and position as defaults, so a missing entry
    /// leaves the form as it is.
    /// </summary>
    private void DoStateRead() {
      if (TortadexApplication.DesignMode) { return; }
      System.Drawing.Size size = this.Size;
      IStateReadWrite state = CreateStateReadWriteClass();
      if (RemeberSize) {
        size.Width = state.ReadInt("size", "width", this.Width);
        size.Height = state.ReadInt("size", "height", this.Height);
        this.Size = size;
      }
      if (RemeberPosition) {
        System.Drawing.Point pos = new System.Drawing.Point();
        pos.X = (int)state.ReadInt("position", "left", this.Left);
        pos.Y = (int)state.ReadInt("position", "top", this.Top);

        // Relative coordinates are used only when they were stored as relative and the form is
        // still a top-level relative form; they are offsets from the workbench's top left corner.
        // For example, rleft 50 and rtop 70 with the workbench at (300, 200) place the form at
        // (350, 270).
        if (state.ReadString("position", "relative", string.Empty) == "true" && this.RelativeToParent && this.MdiParent == null) {
          pos.X = state.ReadInt("position", "rleft", this.Left);
          pos.Y = state.ReadInt("position", "rtop", this.Top);

          System.Drawing.Rectangle workbenchRect = TortadexApplication.Workbench.MainFormBounds;
          pos.X += workbenchRect.Location.X;
          pos.Y += workbenchRect.Location.Y;
        }
        FormsUtils.MoveWindowIfWillBeVisibleAtNewPosition(this, pos);
      }
      if (this.OnStateRead != null) {
        StateReadWriteEventArgs e = new StateReadWriteEventArgs(this, state);
        OnStateRead(e);
      }
    }
    public void StateRead() {
      DoStateRead();
    }

    /// <summary>
    /// When position is remembered, absolute coordinates are written in every case, and relative
    /// ones as well for a top-level relative form, so a later read can use either. With the form at
    /// (150, 120) and the workbench at (100, 50), rleft and rtop are 50 and 70.
    /// </summary>
    private void DoStateWrite() {
      if (TortadexApplication.DesignMode) { return; }

      IStateReadWrite state = CreateStateReadWriteClass();
      if (RemeberPosition) {
        System.Drawing.Point pos = this.Location;
        string relative = "false";
        if (this.RelativeToParent) {
          if (this.MdiParent == null) {
            System.Drawing.Rectangle workbenchRect = TortadexApplication.Workbench.MainFormBounds;
            state.Write("position", "rleft", pos.X - workbenchRect.Location.X);
            state.Write("position", "rtop", pos.Y - workbenchRect.Location.Y);
            relative = "true";
          }
        }
        state.Write("position", "left", pos.X);
        state.Write("position", "top", pos.Y);
        state.Write("position", "relative", relative);
      }
      if (RemeberSize) {
        state.Write("size", "width", this.Width);
        state.Write("size", "height", this.Height);
      }
      // Handlers write to the same storage object, and the single Flush afterwards persists their
      // entries together with size and position.
      if (this.OnStateWrite != null) {
        StateReadWriteEventArgs e = new StateReadWriteEventArgs(this, state);
        OnStateWrite(e);
      }
      state.Flush();
    }
    public void StateWrite() {
      DoStateWrite();
    }

    [Category("Icarus"), Description("Visual states storage - Read state")]
    public event OnStateReadHandler OnStateRead;

    [Category("Icarus"), Description("Visual states storage - Write state")]
    public event OnStateWriteHandler OnStateWrite;

    #region GetFormInfo
    public virtual NamedParams GetFormInfo() { return new NamedParams(); }
    #endregion
    #region IPluginForm Members

    /// <summary>
    /// For an MDI child, the workbench's MDI area is focused and the form raised before the form
    /// itself takes focus.
    /// </summary>
    public virtual void Focus() {
      if (MdiParent != null) {
        TortadexApplication.Workbench.MdiFocus();
        BringToFront();
      }
      base.Focus();
    }

    #endregion
  }

  [AttributeUsage(AttributeTargets.Class)]
  public class PluginFormAttribute : Attribute {
    public bool Singleton { get; set; }
  }
}
