using System;

namespace Tortadex.SharedItems.FieldEditors
{
  /// <summary>
  /// Names the field editor an event is about.
  /// </summary>
  public class FieldEditNotifyEventArgs : EventArgs
  {
    public FieldEditNotifyEventArgs(FieldEditBase aFieldEdit)
    {
      this.Edit = aFieldEdit;
    }

    public FieldEditBase Edit { get; protected set; }
  }
}
