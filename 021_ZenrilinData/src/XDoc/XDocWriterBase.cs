/*
 * Defines the write operations shared by the XML and binary writers. It also holds a
 * SerializeConditions table, per writer instance, that callers can fill with custom data for
 * serialized objects to consult. The base class itself never reads that table.
 */
using System.Collections;

namespace Zenrilin.Data.XDoc
{

  /// <summary>
  /// Абстрактный класс записи XDoc объектов
  /// </summary>
  public abstract class XDocWriterBase
  {
    public XDocWriterBase()
    {
    }

    public abstract void WriteStartElement(string aElementName);

    public abstract void WriteEndElement();

    public abstract void WriteAttributeString(string aAttributeName, string aValue);

    public abstract void WriteAttributeBinary(string aAttributeName, byte[] aValue);

    public abstract void Flush();

    private Hashtable _SerializeConditions = new Hashtable();
    /// <summary>
    /// Custom data for serialize object
    /// </summary>
    public IDictionary SerializeConditions
    {
      get { return _SerializeConditions; }
    }
  }
}
