namespace Zenrilin.Data.XDoc
{
  /// <summary>
  /// Тип XDoc документа (определяет кодировку).
  /// </summary>
  public enum XDocType
  {
    /// <summary>
    /// XML-подобная кодировка.
    /// </summary>
    Xml = 0,

    /// <summary>
    /// Бинарный двоичный формат.
    /// </summary>
    Binary
  }
}
