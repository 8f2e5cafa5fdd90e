namespace Zenrilin.Data.XDoc
{
  /// <summary>
  /// Objects that write and read themselves through XDoc writers and readers; Deserialize must
  /// accept what Serialize produced, in both the XML and binary encodings.
  /// </summary>
  public interface IXDocSerializable
  {
    /// <summary>
    /// Сериализация объекта
    /// </summary>
    /// <param name="aWriter">Записыватель</param>
    void Serialize(XDocWriterBase aWriter);

    /// <summary>
    /// Десериализация объекта
    /// </summary>
    /// <param name="aReader">Читатель</param>
    void Deserialize(XDocReaderBase aReader);
  }
}
