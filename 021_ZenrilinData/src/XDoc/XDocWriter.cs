/*
 * Picks the XML or binary writer for the target and forwards every write call to it. The static
 * helpers wrap the object's own serialization in a single root element and then flush. Output of
 * SerializeToStream is read back by XDocReader.DeserializeFromStream with the same root name, and
 * SerializeToXml pairs with DeserializeFromXml.
 */
using System.IO;
using System.Text;

using JetBrains.Annotations;

namespace Zenrilin.Data.XDoc
{
  /// <summary>
  /// Запись объекта XDoc
  /// </summary>
  public class XDocWriter : XDocWriterBase
  {
    private XDocWriterBase _Writer;

    public XDocWriter([NotNull] Stream aStream, XDocType aType)
      : base()
    {
      // An XDocType other than Xml or Binary leaves _Writer null, so the first write throws
      // NullReferenceException.
      switch (aType)
      {
        case XDocType.Xml:
          _Writer = new XDocWriterXml(aStream);
          break;
        case XDocType.Binary:
          _Writer = new XDocWriterBinary(aStream);
          break;
      }
    }

    public XDocWriter([NotNull] TextWriter aTextWriter)
    {
      _Writer = new XDocWriterXml(aTextWriter);
    }

    public override void WriteStartElement(string aElementName)
    {
      _Writer.WriteStartElement(aElementName);
    }

    public override void WriteEndElement()
    {
      _Writer.WriteEndElement();
    }

    public override void WriteAttributeString(string aAttributeName, string aValue)
    {
      _Writer.WriteAttributeString(aAttributeName, aValue);
    }

    public override void WriteAttributeBinary(string aAttributeName, byte[] aValue)
    {
      _Writer.WriteAttributeBinary(aAttributeName, aValue);
    }

    public override void Flush()
    {
      _Writer.Flush();
    }

    public static string SerializeToXml(IXDocSerializable aObject, [NotNull] string aRootNodeName)
    {
      var sb = new StringBuilder();

      XDocWriter ser = new XDocWriter(new StringWriter(sb));
      // The object writes into an already open root, so its attributes come first, then its child
      // elements.
      ser.WriteStartElement(aRootNodeName);
      aObject.Serialize(ser);
      // Closing the root completes the document; the binary writer also emits its DocumentEnd tag
      // at this point.
      ser.WriteEndElement();
      ser.Flush();

      return sb.ToString();
    }

    public static void SerializeToStream(IXDocSerializable aObject, [NotNull] string aRootNodeName, Stream aStream, XDocType aType)
    {
      XDocWriter ser = new XDocWriter(aStream, aType);
      ser.WriteStartElement(aRootNodeName);
      aObject.Serialize(ser);
      ser.WriteEndElement();
      // Flush does not close the stream; it stays with the caller.
      ser.Flush();
    }
  }
}
