/*
 * Decodes the binary XDoc format tag by tag, turning element starts with their attribute blocks,
 * element ends and the document end into reader node events. A stack of open element names
 * (_Depth) supplies Name, Depth and paths. The attribute table is refilled at each element start.
 * Names are resolved through a per-stream dictionary that mirrors the indices assigned by
 * XDocWriterBinary. The constructor consumes the header, so the stream must be positioned at the
 * document's first byte.
 */
using System;
using System.Collections;
using System.IO;

using Zenrilin.Data.Transport;

namespace Zenrilin.Data.XDoc
{
  ///<summary>
  /// Бинарный ридер объекта XDoc
  ///</summary>
  public class XDocReaderBinary : XDocReaderBase
  {
    private const string err_doc_format = "Can't read XDoc document - Bad file format!";

    private TransportReader _Reader;
    private bool _DocumentEnd = false;

    private Hashtable _Attributes = new Hashtable();
    private ArrayList _Depth = new ArrayList();
    private XDocNodeType _NodeType = XDocNodeType.DocumentStart;

    private Hashtable _Dictionary = new Hashtable();

    public XDocReaderBinary(Stream aStream)
    {
      _Reader = new TransportReader(aStream);
      // Only the "xdoc_" prefix is checked, so any version suffix is accepted.
      string header = _Reader.ReadString();
      if (!header.StartsWith("xdoc_"))
      {
        throw new ZenrilinXDocException(err_doc_format);
      }
    }

    /// <summary>
    /// Index 1 marks a name written inline that is not cached. Any other index is looked up, and
    /// its first occurrence carries the text, which is then cached. Example: the writer's first
    /// name arrives as 5 followed by "root", and later occurrences are just 5.
    /// </summary>
    private String ReadDictionaryIdentifier()
    {
      string result = string.Empty;
      int index = _Reader.Read7BitEncodedInt();
      if (index == 1)//new identifier - need add it to dictionary
      {
        result = _Reader.ReadString();
      }
      else
      {
        string dictionaryStr = (string)_Dictionary[index];
        if (dictionaryStr == null)
        {
          result = _Reader.ReadString();
          _Dictionary[index] = result;
        }
        else
        {
          result = dictionaryStr;
        }
      }
      return result;
    }

    public override XDocNodeType Read()
    {
      XDocNodeType nodeType = XDocNodeType.DocumentEnd;
      if (_DocumentEnd)
      {
        return nodeType;
      }
      
      XDocBinTags tag = (XDocBinTags)_Reader.ReadByte();
      switch (tag)
      {
        case XDocBinTags.ElementStart:
          {
            nodeType = XDocNodeType.ElementStart;
            string nodeName = ReadDictionaryIdentifier();
            // The name is pushed before the attributes are read, so Name and Depth during
            // ElementStart describe this element.
            _Depth.Add(nodeName);
            // Attributes are cleared only at an element start, so after an ElementEnd they still
            // hold the last started element's values.
            _Attributes.Clear();
            bool exitThisCycle = false; ;
            // Attribute records repeat until AttributesEnd. Binary values are stored as byte[] and
            // text values as string, and any other tag means a corrupt document.
            do
            {
              XDocBinTags subTag = (XDocBinTags)_Reader.ReadByte();
              switch (subTag)
              {
                case XDocBinTags.AttributeBinary:
                  string binAttrName = ReadDictionaryIdentifier();
                  byte[] binValue = _Reader.ReadByteArray();
                  _Attributes[binAttrName] = binValue;
                  break;
                case XDocBinTags.Attribute:
                  string attrName = ReadDictionaryIdentifier();
                  string value = _Reader.ReadString();
                  _Attributes[attrName] = value;
                  break;
                case XDocBinTags.AttributesEnd:
                  exitThisCycle = true;
                  break;
                default:
                  throw new ZenrilinXDocException(err_doc_format);
              }
            }
            while (!exitThisCycle);
          }
          break;
        case XDocBinTags.ElementEnd:
          {
            // An ElementEnd with no open element makes RemoveAt throw ArgumentOutOfRangeException.
            _Depth.RemoveAt(_Depth.Count - 1);
            nodeType = XDocNodeType.ElementEnd;
          }
          break;
        case XDocBinTags.DocumentEnd:
          {
            nodeType = XDocNodeType.DocumentEnd;
            // Once set, later Read calls return DocumentEnd without touching the stream.
            _DocumentEnd = true;
          }
          break;
        default:
          {
            throw new ZenrilinXDocException(err_doc_format);
          }
      }

      _NodeType = nodeType;
      return nodeType;
    }

    public override string Name
    {
      get
      {
        if (_Depth.Count > 0)
        {
          return (string)_Depth[_Depth.Count - 1];
        }
        return string.Empty;
      }
    }

    public override IDictionary Attributes
    {
      get { return _Attributes; }
    }

    public override string GetAttribute(string aAttributeName)
    {
			// Convert.ToString turns a missing attribute into an empty string. A byte[] value
			// gives its type name, not its content.
			return Convert.ToString(_Attributes[aAttributeName]);
    }

    public override byte[] GetAttributeBinary(string aAttributeName)
    {
      // A binary value is returned as stored, a string is base64-decoded (FormatException if it is
      // not base64), and a missing attribute yields an empty array.
      object o = _Attributes[aAttributeName];
      if (o is byte[])
      {
        return (byte[])o;
      }
      else if (o is string)
      {
        return Convert.FromBase64String((string)o);
      }

      return new byte[0];
    }

    public override int Depth
    {
      // The root element is depth 0; before the first element and after the root closes, Depth is
      // -1.
      get { return _Depth.Count - 1; }
    }

    public override string GetPathFromEnd(int aDepthCount)
    {
      int DepthCount = aDepthCount;
      // Zero, or a count larger than the stack, means the full path. Example: with the stack
      // [root, a, b], a count of 2 gives "a/b", while 0 or 5 gives "root/a/b".
      if ((DepthCount > _Depth.Count) || (DepthCount == 0))
      {
        DepthCount = _Depth.Count;
      }

      string result = string.Empty;

      for (int i = 0; i < DepthCount; i++)
      {
        string xnText = (string)_Depth[_Depth.Count - 1 - i];
        if (result != string.Empty)
        {
          result = xnText + "/" + result;
        }
        else
        {
          result = xnText + result;
        }
      }
      return result;
    }

    public override XDocNodeType NodeType
    {
      get { return _NodeType; }
    }
  }
}
