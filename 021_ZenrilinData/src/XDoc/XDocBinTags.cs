namespace Zenrilin.Data.XDoc
{
  /// <summary>
  /// Бинарные теги представляющие конструкции XDoc документа.
  /// </summary>
  public enum XDocBinTags
  {
    /// <summary>
    /// Начало элемента.
    /// </summary>
    ElementStart = 0x01,
    /// <summary>
    /// Конец элемента.
    /// </summary>
    ElementEnd = 0x02,
    /// <summary>
    /// Атрибут.
    /// </summary>
    Attribute = 0x03,
    /// <summary>
    /// Конец секции атрибутов.
    /// </summary>
    AttributesEnd = 0x04,
    /// <summary>
    /// Конец документа.
    /// </summary>
    DocumentEnd = 0x05,
    /// <summary>
    /// Префикс элементов тела которых содержат бинарные данные.
    /// </summary>
    AttributeBinary = 0x06
  }
}
