namespace Zenrilin.Data.XDoc
{
  /// <summary>
  /// Тип узла документа XDoc.
  /// </summary>
  public enum XDocNodeType
  {
    /// <summary>
    /// Начало элемента.
    /// </summary>
    ElementStart,
    /// <summary>
    /// Конец элемента.
    /// </summary>
    ElementEnd,
    /// <summary>
    /// Начало документа.
    /// </summary>
    DocumentStart,
    /// <summary>
    /// Конец документа.
    /// </summary>
    DocumentEnd
  }
}
