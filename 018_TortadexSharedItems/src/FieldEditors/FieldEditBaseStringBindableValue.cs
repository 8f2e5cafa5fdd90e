using System.ComponentModel;

namespace Tortadex.SharedItems.FieldEditors
{
  /// <summary>
  /// Base of the editors whose value is a string: <see cref="Value"/> is the bindable string form
  /// of <see cref="FieldEditBase.EditValue"/>.
  /// </summary>
  public class FieldEditBaseStringBindableValue : FieldEditBase
  {
    public override System.TypeCode EditTypeCode
    {
      get { return System.TypeCode.String; }
    }

    /// <summary>
    /// The edited value as a string; null when there is none.
    /// </summary>
    [Bindable(true)]
    [Category("Icarus")]
    [DefaultValue(null)]
    public string Value
    {
      get { return EditValueAsString; }
      set { EditValueAsString = value; }
    }
  }
}
