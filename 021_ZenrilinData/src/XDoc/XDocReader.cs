/*
 * Chooses a concrete XDoc reader from the source kind, either XML text or a stream holding XML or
 * the binary format, and forwards every reader member to it. The static helpers read node by node
 * until DocumentEnd. Each time a depth-0 ElementStart with the requested root name appears, they
 * hand the reader to the object. The overload without a type first sniffs the stream for the
 * binary header and rewinds it.
 */
using System.Collections;
using System.IO;
using System.Xml;

using JetBrains.Annotations;

using Zenrilin.Data.Transport;

namespace Zenrilin.Data.XDoc
{
  /// <summary>
  /// Строит поток объектов XDocNode методами класса XDocReaderBase
  /// Из любого допустимого источника (вида строки XML, бинарного потока)
  /// </summary>
  public class XDocReader : XDocReaderBase
  {
    private XDocReaderBase _Reader;

    public XDocReader([NotNull] Stream aStream, XDocType aType)
      : base ()
    {
      // An XDocType other than Xml or Binary leaves _Reader null, so the first forwarded call
      // throws NullReferenceException.
      switch (aType)
      {
        case XDocType.Xml:
          _Reader = new XDocReaderXml(aStream);
          break;
        case XDocType.Binary:
          _Reader = new XDocReaderBinary(aStream);
          break;
      }
    }

    public XDocReader([NotNull] string aXmlData)
    {
      _Reader = new XDocReaderXml(aXmlData);
    }

    public override XDocNodeType Read()
    {
      return _Reader.Read();
    }

    public override string Name
    {
      get { return _Reader.Name; }
    }

    public override IDictionary Attributes
    {
      get { return _Reader.Attributes; }
    }

    public override string GetAttribute(string aAttributeName)
    {
      return _Reader.GetAttribute(aAttributeName);
    }

    public override byte[] GetAttributeBinary(string aAttributeName)
    {
      return _Reader.GetAttributeBinary(aAttributeName);
    }

    public override int Depth
    {
      get { return _Reader.Depth; }
    }

    public override string GetPathFromEnd(int aDepthCount)
    {
      return _Reader.GetPathFromEnd(aDepthCount);
    }

    public override XDocNodeType NodeType
    {
      get { return _Reader.NodeType; }
    }

    /// <summary>
    /// The root name is compared case-sensitively. If no matching root appears, the object is never
    /// deserialized and no error is raised.
    /// </summary>
    public static void DeserializeFromXml(IXDocSerializable aObject, string aRootNodeName, [NotNull] string aXmlData)
    {
      XDocReader reader = new XDocReader(aXmlData);

      // Read runs before the test, so the first node examined is the first element, not the
      // DocumentStart state.
      do
      {
        reader.Read();
        if (reader.Depth == 0 && reader.NodeType == XDocNodeType.ElementStart && reader.Name == aRootNodeName)
        {
          aObject.Deserialize(reader);
        }
      } while (reader.NodeType != XDocNodeType.DocumentEnd);
    }

    public static void DeserializeFromStream(IXDocSerializable aObject, string aRootNodeName, [NotNull] Stream aStream, XDocType aType)
    {
      XDocReader reader = new XDocReader(aStream, aType);

      do
      {
        reader.Read();
        if (reader.Depth == 0 && reader.NodeType == XDocNodeType.ElementStart && reader.Name == aRootNodeName)
        {
          aObject.Deserialize(reader);
        }
      } while (reader.NodeType != XDocNodeType.DocumentEnd);
    }

    public static void DeserializeFromStream(IXDocSerializable aObject, string aRootNodeName, Stream aStream)
    {
      XDocType docType = XDocType.Xml;
      // Определяем тип хранения документа в потоке
      long p = aStream.Position;
      TransportReader r = new TransportReader(aStream);
      // A leading 7-bit encoded value below 20 is the only case in which the binary header is
      // tried. The stream is rewound, read as a string, and Binary is chosen only when that string
      // is exactly "xdoc_1.0".
      if (r.Read7BitEncodedInt() < 20)
      {
        aStream.Position = p;
        if (r.ReadString() == "xdoc_1.0")
        {
          docType = XDocType.Binary;
        }
      }
      //Вернули поток в исходную позицию
      aStream.Position = p;
      XDocReader reader = new XDocReader(aStream, docType);

      do
      {
        reader.Read();
        if (reader.Depth == 0 && reader.NodeType == XDocNodeType.ElementStart && reader.Name == aRootNodeName)
        {
          aObject.Deserialize(reader);
        }
      } while (reader.NodeType != XDocNodeType.DocumentEnd);
    }
  }
}
