namespace Tortadex.SharedItems.FieldEditors
{
  /// <summary>
  /// A command given by a field editor (FieldEditorsContainerBase.FieldEditCommand).
  /// </summary>
  public class FieldEditCommandEventArgs : FieldEditNotifyEventArgs
  {
    public FieldEditCommandEventArgs(FieldEditBase aFieldEdit, string aCommand)
      : base(aFieldEdit)
    {
      this.Command = aCommand;
    }

    public string Command { get; protected set; }
  }
}
