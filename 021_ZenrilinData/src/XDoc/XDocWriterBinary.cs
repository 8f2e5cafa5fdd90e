/*
 * Emits the binary XDoc format. It writes a header string, then for each element a start tag with
 * its name, its attribute records, an AttributesEnd tag and later an end tag. A DocumentEnd tag
 * follows once the outermost element closes. Names go through a dictionary, so a repeated name is
 * written as a number only, and XDocReaderBinary rebuilds the same dictionary. _CanWriteAttributes
 * makes sure attributes directly follow their element start.
 */
using System;
using System.Collections;
using System.IO;

using Zenrilin.Data.Transport;

namespace Zenrilin.Data.XDoc
{
  ///<summary>
  ///Бинарный вариант сериалайзера
  ///</summary>
  public class XDocWriterBinary : XDocWriterBase
  {
    private TransportWriter _Writer;
    private bool _CanWriteAttributes = false;
    private int _Depth = -1;

    private IDictionary _Dictionary = new Hashtable();
    /// <summary>
    /// Indices start at 5, clear of 1, which the reader treats as the inline marker. Example:
    /// "root" is written as 5 plus its text, a new "id" as 6 plus its text, and a later "root" as
    /// just 5.
    /// </summary>
    private uint _DictionaryWordIndex = 5;

    public XDocWriterBinary(Stream aStream)
      : base()
    {
      _Writer = new TransportWriter(aStream);
      _Writer.WriteString("xdoc_1.0");
    }

    private void WriteDictionaryIdentifier(string aIdentifier)
    {
      object value = _Dictionary[aIdentifier];

      if (value != null)//This string is a member of the dictionary. Write its id.
      {
        // The index is stored boxed as uint, so it is unboxed as uint before the cast to int.
        _Writer.Write7BitEncodedInt((int)(uint)value);
      }
      else if (_DictionaryWordIndex < 0x0fffffff)//Add into dictionary and write it
      {
        _Writer.Write7BitEncodedInt((int)_DictionaryWordIndex);
        _Dictionary[aIdentifier] = _DictionaryWordIndex;
        _Writer.WriteString(aIdentifier);
        _DictionaryWordIndex++;
      }
      else//We can't add into dictionary. Write directly.
      {
        _Writer.Write7BitEncodedInt(1);
        _Writer.WriteString(aIdentifier);
      }
    }

    /// <summary>
    /// The attribute block is closed lazily by the next start or end call. Attributes are therefore
    /// accepted only between an element start and that call.
    /// </summary>
    private void WriteAttributesEnd()
    {
      if (_CanWriteAttributes)
      {
        _Writer.WriteByte((byte)XDocBinTags.AttributesEnd);
        _CanWriteAttributes = false;
      }
    }

    public override void WriteStartElement(string aElementName)
    {
      WriteAttributesEnd();
      _Writer.WriteByte((byte)XDocBinTags.ElementStart);
      WriteDictionaryIdentifier(aElementName);
      _Depth++;
      _CanWriteAttributes = true;
    }

    public override void WriteEndElement()
    {
      WriteAttributesEnd();
      // AttributesEnd is written before the check, so a stray end call may already have emitted
      // that byte before it throws.
      if (_Depth < 0)
        throw new ZenrilinXDocException("There is no opened element!");
      _Writer.WriteByte((byte)XDocBinTags.ElementEnd);
      _Depth--;
      // A depth of -1 means the root has closed, so the DocumentEnd tag is written, where the
      // reader stops.
      if (_Depth == -1)
      {
        _Writer.WriteByte((byte)XDocBinTags.DocumentEnd);
      }
    }

    public override void WriteAttributeString(string aAttributeName, string aValue)
    {
      if (!_CanWriteAttributes)
        throw new ZenrilinXDocException("Can't write attribute on other node than ElementStart!");

      _Writer.WriteByte((byte)XDocBinTags.Attribute);
      WriteDictionaryIdentifier(aAttributeName);
      _Writer.WriteString(aValue);
    }

    public override void WriteAttributeBinary(string aAttributeName, byte[] aValue)
    {
      if (!_CanWriteAttributes)
        throw new ZenrilinXDocException("Can't write attribute on other node than ElementStart!");

      _Writer.WriteByte((byte)XDocBinTags.AttributeBinary);
      WriteDictionaryIdentifier(aAttributeName);
      _Writer.WriteByteArray(aValue);
    }

    public override void Flush()
    {
      // Only the underlying stream is flushed; it is not closed.
      _Writer.BaseStream.Flush();
    }
  }
}
