/*
 * Decimal field configuration that only sets its base name and default caption; everything else is
 * inherited from FieldConfigDecBase.
 */
namespace EasyWeb.Client.Components.CustomFields
{
  public sealed class FieldConfigDec : FieldConfigDecBase
  {
    #region Konstruktor

    public FieldConfigDec(string fieldNameBase, string defaultCaption)
    {
      FieldNameBase = fieldNameBase;
      DefaultCaption = defaultCaption;
    }
    #endregion
  }
}
