namespace Zenrilin.Data.XDoc
{
  /// <summary>
  /// Implemented by objects that read their own attributes and child elements from an XDoc reader.
  /// </summary>
  public interface IXDocDeserializeNode
  {
    /// <summary>
    /// Десериализация дочернего узла.
    /// </summary>
    /// <param name="aReader">reader объект.</param>
    /// <param name="aDepthRelative">Количество уровней до текущего найденного элемента от начала чтения объекта.</param>
    /// <param name="aPathRelative">Путь до текущего найденного элемента от начала чтения объекта.</param>
    void DeserializeSubNode(XDocReaderBase aReader, int aDepthRelative, string aPathRelative);
    /// <summary>
    /// Десериализация аатрибутов объекта.
    /// </summary>
    /// <param name="aReader">reader объект.</param>
    void DeserializeAttributes(XDocReaderBase aReader);
  }
}
