/*
 * Base user control for sub views: it returns itself as its Control, leaves SetVisible as an empty
 * hook, and lets derived controls raise SubViewDataChanged through OnSubViewDataChanged.
 */
using System;
using System.Windows.Forms;
using EasyWeb.Client.Interfaces.SubViews;

namespace EasyWeb.Client.SubViews
{
  public abstract class SubViewControlBase : Tortadex.Application.UserControlWithState, ISubViewDataControl
  {
    public Control Control
    {
      get
      {
        return this;
      }
    }

    public virtual void SetVisible()
    {
    }

    public event EventHandler SubViewDataChanged;

    protected virtual void OnSubViewDataChanged()
    {
      var handler = SubViewDataChanged;
      handler?.Invoke(this, EventArgs.Empty);
    }
  }
}
