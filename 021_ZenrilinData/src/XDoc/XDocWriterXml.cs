/*
 * Writes XDoc calls as indented XML through XmlTextWriter, either to a stream as UTF-8 or to a
 * text writer in that writer's own encoding. Binary attributes become base64 strings, which
 * XDocReaderXml decodes in GetAttributeBinary.
 */
using System;
using System.IO;
using System.Xml;

namespace Zenrilin.Data.XDoc
{
  /// <summary>
  /// Текстовой вариант XDocWriter
  /// </summary>
  public class XDocWriterXml : XDocWriterBase
  {
    private XmlWriter _Writer;

    public XDocWriterXml(Stream aStream)
      : base()
    {
      _Writer = new XmlTextWriter(aStream, System.Text.Encoding.UTF8);
      ((XmlTextWriter)_Writer).Formatting = Formatting.Indented;
    }

    public XDocWriterXml(TextWriter aTextWriter)
      : base()
    {
      _Writer = new XmlTextWriter(aTextWriter);
      ((XmlTextWriter)_Writer).Formatting = Formatting.Indented;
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
      // A null array throws at aValue.Length. An empty array writes an empty attribute, which
      // decodes back to an empty array.
      _Writer.WriteAttributeString(aAttributeName, Convert.ToBase64String(aValue, 0, aValue.Length));
    }

    public override void Flush()
    {
      // Flushing does not close open elements or the target; they stay with the caller.
      _Writer.Flush();
    }
  }
}
