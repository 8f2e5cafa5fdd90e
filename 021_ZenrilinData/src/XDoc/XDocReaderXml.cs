/*
 * Adapts XmlTextReader to the XDoc node stream. Only element starts and ends are reported;
 * declarations, text, comments and whitespace are skipped inside Read. It keeps the same name
 * stack and attribute table as the binary reader. A self-closing element becomes an ElementStart
 * followed by a synthetic ElementEnd on the next call, with _PrevEmpty carrying that state between
 * calls.
 */
using System;
using System.Collections;
using System.IO;
using System.Xml;

namespace Zenrilin.Data.XDoc
{
  /// <summary>
  /// Ридер XDoc объекта из текстового представления XML
  /// </summary>
  public class XDocReaderXml : XDocReaderBase
  {
    private XmlReader _Reader;
    private bool _DocumentEnd = false;
    private bool _PrevEmpty = false;

    private Hashtable _Attributes = new Hashtable();
    private XDocNodeType _NodeType = XDocNodeType.DocumentStart;

    private ArrayList _Depth = new ArrayList();

    public XDocReaderXml(string aXmlData)
    {
      // With XmlResolver null, no external DTDs or entities are fetched.
      _Reader = new XmlTextReader(new StringReader(aXmlData)) { XmlResolver = null };
    }

    public XDocReaderXml(TextReader aTextReader)
    {
      _Reader = new XmlTextReader(aTextReader) { XmlResolver = null };
    }

    public XDocReaderXml(Stream aStream)
    {
      _Reader = new XmlTextReader(aStream) { XmlResolver = null };
    }

    public override XDocNodeType Read()
    {
      XDocNodeType nodeType = XDocNodeType.DocumentEnd;
      if (_DocumentEnd)
      {
        return nodeType;
      }

      XmlNodeType xmlNodeType;

      // Non-element nodes are skipped until an element start or end appears, or the reader leaves
      // the Interactive state.
      do
      {
        // For a self-closing element the underlying reader has no EndElement node, so one is
        // produced here without advancing.
        if (_PrevEmpty)
        {
          _PrevEmpty = false;
          xmlNodeType = XmlNodeType.EndElement;
        }
        else
        {
          _Reader.Read();
          xmlNodeType = _Reader.NodeType;
        }
        
        if (xmlNodeType == XmlNodeType.Element)
        {
          nodeType = XDocNodeType.ElementStart;
          _Depth.Add(_Reader.Name);
          _Attributes.Clear();
          bool result = false;
          do
          {
            result = _Reader.MoveToNextAttribute();
            if (result)
            {
              // Attribute values are stored as strings, so XML input never yields byte[] entries.
              _Attributes[_Reader.Name] = _Reader.Value;
            }
          }
          while (result);
          // Moving back to the element is needed because IsEmptyElement only applies on the
          // element node, and the next Read must continue from there.
          _Reader.MoveToElement();

          if (_Reader.IsEmptyElement)
          {
            _PrevEmpty = true;
          }
        }

        if (xmlNodeType == XmlNodeType.EndElement)
        {
          nodeType = XDocNodeType.ElementEnd;
          _Depth.RemoveAt(_Depth.Count - 1);
        }
      }
      while (((xmlNodeType != XmlNodeType.Element) && (xmlNodeType != XmlNodeType.EndElement)) && (_Reader.ReadState == ReadState.Interactive));

      // Reaching end of file overrides the node type, so the call that runs past the root's end
      // reports DocumentEnd.
      if (_Reader.ReadState == ReadState.EndOfFile)
      {
        _DocumentEnd = true;
        nodeType = XDocNodeType.DocumentEnd;
      }

      if (_Reader.ReadState == ReadState.Error)
      {
        // A reader left in the Error state is reported as a ZenrilinXDocException.
        throw new ZenrilinXDocException("Error in XDocReaderXml");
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
      return Convert.ToString(_Attributes[aAttributeName]);
    }

    public override byte[] GetAttributeBinary(string aAttributeName)
    {
      object o = _Attributes[aAttributeName];
      if (o is byte[])
      {
        return (byte[])o;
      }
      else if (o is string)
      {
        // Values read from XML are strings, so binary attributes written as base64 by
        // XDocWriterXml are decoded here.
        return Convert.FromBase64String((string)o);
      }

      return new byte[0];
    }

    public override int Depth
    {
      // The root element is depth 0, and Depth is -1 outside any element.
      get { return _Depth.Count - 1; }
    }

    public override string GetPathFromEnd(int aDepthCount)
    {
      int DepthCount = aDepthCount;
      // Zero, or a count above the stack size, yields the full slash-joined path from the root.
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
