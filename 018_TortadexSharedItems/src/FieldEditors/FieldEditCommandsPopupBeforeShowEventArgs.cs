/*
 * Event data passed to handlers just before a field editor's command popup is shown. It holds the
 * editor and its menu items; MenuItems is set in the constructor, and only derived classes can
 * replace it.
 */
using System.Windows;

using Zenrilin;
using Zenrilin.Windows.Forms;

namespace Tortadex.SharedItems.FieldEditors
{
  public class FieldEditCommandsPopupBeforeShowEventArgs : FieldEditNotifyEventArgs
  {
    public FieldEditCommandsPopupBeforeShowEventArgs(FieldEditBase aFieldEdit, IPopupMenuItems aMenuItems)
      : base(aFieldEdit)
    {
      this.MenuItems = aMenuItems;
    }

    /// <summary>
    /// Gets the menu items.
    /// </summary>
    /// <value>The menu items.</value>
    public IPopupMenuItems MenuItems
    {
      get;
      protected set;
    }
  }
}
