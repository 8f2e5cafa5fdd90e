/*
 * Holds multilingual texts. LangTextDataItem keeps lang/value pairs for one text, with an empty
 * lang marking the default value, and LangTextData maps case-insensitive item names to such items.
 * Both serialize as an Int32 count followed by entries, with each container entry written as a
 * name followed by that item's own count and pairs. LangTextUtils reads that same layout directly
 * to fetch one item or one language without building a LangTextData. NamedDataFile is a named
 * binary payload with a MIME type, held either in memory or behind a file path read on demand.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Zenrilin.Data.Transport;
using Zenrilin.IO;
using System.IO;


namespace EasyWeb.Interfaces
{
  
  public class LangTextDataItemVariation
  {
    public string Lang { get; set; }
    public string Value { get; set; }
  }

  public class LangTextDataItem: IEnumerable<LangTextDataItemVariation>
  {
    /// <summary>
    /// Null or empty maps to the empty default slot. Otherwise LangCorrection applies, so "en-US"
    /// becomes "en", and a one-letter code also ends up as the empty default key.
    /// </summary>
    static public string ItemLangCorrection(string lang)
    {
      if (string.IsNullOrEmpty(lang))
      {
        return string.Empty;
      }
      return EwUtils.LangCorrection(lang);
    }


    /// <summary>
    /// Lookups scan this list in order and take the first case-insensitive match; Deserialize adds
    /// entries without checking for duplicates.
    /// </summary>
    readonly List<LangTextDataItemVariation> _Variations = new List<LangTextDataItemVariation>();


    public LangTextDataItem()
    {
    }

    public LangTextDataItem(byte[] data)
    {
      Deserialize(data);
    }

    public LangTextDataItem(ITransportReader aReader)
    {
      Deserialize(aReader);
    }

    /// <summary>
    /// Reads and writes use the corrected code, so item["EN-gb"] and item["en"] address the same
    /// variation. A missing lang reads as null, with no fallback to the default.
    /// </summary>
    public String this[string lang]
    {
      get
      {
        var icl = ItemLangCorrection(lang);
        foreach(var item in _Variations) {
          if(StringComparer.OrdinalIgnoreCase.Compare(item.Lang, icl) == 0) {
            return item.Value;
          }
        }
        return null;
      }
      set
      {
        var icl = ItemLangCorrection(lang);
        foreach(var item in _Variations) {
          if(StringComparer.OrdinalIgnoreCase.Compare(item.Lang, icl) == 0) {
            if(value != null) {
              item.Value = value;
            } else {
              // Removing inside the foreach works only because the method returns before the
              // enumerator advances again.
              _Variations.Remove(item);
            }
            return;
          }
        }
        // Reached when no variation matches, so assigning null to a missing lang still adds an
        // entry whose Value is null.
        _Variations.Add(new LangTextDataItemVariation{ Lang = icl, Value = value});
      }
    }

    /// <summary>
    /// Serialization here always includes the default-language variation. The setter replaces all
    /// variations, and null or empty bytes clear them.
    /// </summary>
    public byte[] DataAsBinary
    {
      get
      {
        return Serialize(false);
      }
      set
      {
        Deserialize(value);
      }
    }

    public void Clear()
    {
      _Variations.Clear();
    }

    /// <summary>
    /// Clears first, then reads an Int32 count and that many lang/value string pairs, the exact
    /// order Serialize writes.
    /// </summary>
    public void Deserialize(ITransportReader reader) 
    {
      Clear();
      var cnt = reader.ReadInt32();
      for(int i = 0; i < cnt; i++) {
        var lang = reader.ReadString();
        var value = reader.ReadString();
        _Variations.Add(new LangTextDataItemVariation(){Lang = lang, Value = value});
      }
    }

    /// <summary>
    /// With doNotSerializeDefaultLang, variations whose lang is null or empty are left out, and the
    /// count written is that of the filtered list.
    /// </summary>
    public void Serialize(ITransportWriter writer, bool doNotSerializeDefaultLang = false) 
    {
      IList<LangTextDataItemVariation> vars;
      if(doNotSerializeDefaultLang) {
        vars = _Variations.Where(var => !string.IsNullOrEmpty(var.Lang)).ToList();
      } else {
        vars = _Variations;
      }
      writer.WriteInt32(vars.Count);
      foreach (var item in vars)
      {
        writer.WriteString(item.Lang);
        writer.WriteString(item.Value);
      }
    }

    /// <summary>
    /// Writes into a MemoryStream, rewinds it and copies its whole length into a new array.
    /// </summary>
    public byte[] Serialize(bool doNotSerializeDefaultLang= false) 
    {
      var ms = new System.IO.MemoryStream();
      var writer = new Zenrilin.Data.Transport.TransportWriter(ms);
      Serialize(writer, doNotSerializeDefaultLang);
      ms.Position = 0;
      var res = new byte[ms.Length];
      ms.Read(res, 0, res.Length);
      return res;
    }

    /// <summary>
    /// Null or zero-length input clears the item instead of reading, so an empty array stands for
    /// no variations.
    /// </summary>
    public void Deserialize(byte[] xlData)
    {
      if (xlData == null || xlData.Length == 0)
      {
        Clear();
        return;
      }
      var ms = new System.IO.MemoryStream();
      ms.Write(xlData, 0, xlData.Length);
      ms.Position = 0;
      var reader = new Zenrilin.Data.Transport.TransportReader(ms);
      Deserialize(reader);
    }

    public IEnumerator<LangTextDataItemVariation> GetEnumerator()
    {
      return _Variations.GetEnumerator();
    }

    System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() 
    {
      return _Variations.GetEnumerator();
    }

    /// <summary>
    /// An exact match returns at once. While scanning, the last variation with an empty lang is
    /// remembered and returned if nothing matches. When the corrected lang is itself empty, the
    /// default variation is the exact match.
    /// </summary>
    public string GetText(string lang, bool useDefaultIfNotPresent = true)
    {
      string l = ItemLangCorrection(lang);
      string defaultText = null;
      foreach (var item in _Variations)
      {
        if (StringComparer.OrdinalIgnoreCase.Compare(item.Lang, l) == 0)
        {
          return item.Value;
        }
        if (useDefaultIfNotPresent)
        {
          if (string.IsNullOrEmpty(item.Lang))
          {
            defaultText = item.Value;
          }
        }
      }
      return defaultText;
    }


    /// <summary>
    /// Builds JSON-like text such as {"en":"Hi","":"x"}. Quotes inside values are escaped but
    /// quotes in langs are not, and a null value prints as empty quotes.
    /// </summary>
    public override string ToString()
    {
      return "{" + string.Join(",", _Variations.Select(o => string.Format("\"{0}\":\"{1}\"", o.Lang, o.Value != null ? o.Value.Replace("\"", "\\\"") : null)).ToArray()) +"}";
    }

  }

  public class LangTextData 
  {
    /// <summary>
    /// Passed to every item's Serialize, dropping each item's default-language variations from the
    /// output.
    /// </summary>
    public bool DoNotSerializeDefaults { get; set; }

    /// <summary>
    /// OrdinalIgnoreCase makes "Title" and "title" one key and fixes the order in which Serialize
    /// and ToString list items.
    /// </summary>
    readonly SortedDictionary<string, LangTextDataItem> _Items = new SortedDictionary<string, LangTextDataItem>(StringComparer.OrdinalIgnoreCase);

    public LangTextData(bool doNotSerializeDefaults = false)
    {
      DoNotSerializeDefaults = doNotSerializeDefaults;
    }

    public LangTextData(byte[] data, bool doNotSerializeDefaults = false)
      : this(doNotSerializeDefaults)
    {
      Deserialize(data);
    }


    public int ItemsCount
    {
      get
      {
        return _Items.Count;
      }
    }

    /// <summary>
    /// ForceItem creates the item when it is absent, so even a null value leaves an item behind. A
    /// null value on an existing variation removes that variation.
    /// </summary>
    public void SetText(string itemName, string lang, string value)
    {
      var item = ForceItem(itemName);
      item[lang] = value;
    }

    /// <summary>
    /// Returns null when the item name is unknown; otherwise the item's own lang and default
    /// fallback applies.
    /// </summary>
    public string GetText(string itemName, string lang, bool useDefaultIfNotPresent = true)
    {
      LangTextDataItem item;
      if (_Items.TryGetValue(itemName, out item))
      {
        return item.GetText(lang, useDefaultIfNotPresent);
      }
      return null;
    }

    public bool RemoveItem(string itemName)
    {
      return _Items.Remove(itemName);
    }

    public LangTextDataItem FindItem(string itemName)
    {
      LangTextDataItem item = null;
      _Items.TryGetValue(itemName, out item);
      return item;
    }

    public LangTextDataItem GetItem(string itemName)
    {
      LangTextDataItem item;
      if (_Items.TryGetValue(itemName, out item))
      {
        return item;
      }
      // Unlike FindItem, which returns null, a missing name throws with the name in the message.
      throw new Exception(string.Format(Properties.Resources.Exception_LangTextData_GetItem_NotFound, itemName));
    }

    public LangTextDataItem ForceItem(string itemName)
    {
      LangTextDataItem item;
      _Items.TryGetValue(itemName, out item);
      if (item == null)
      {
        item = new LangTextDataItem();
        _Items.Add(itemName, item);
      }
      return item;
    }

    /// <summary>
    /// Uses the indexer, so a default-language text does not count as existing for another lang.
    /// </summary>
    public bool TextExists(string itemName, string lang)
    {
      LangTextDataItem item;
      return _Items.TryGetValue(itemName, out item) && item[lang] != null;
    }

    public void Clear()
    {
      _Items.Clear();
    }

    /// <summary>
    /// Each item reads its own variations from the same reader, which is positioned right after the
    /// name. Add throws if two names differ only by case.
    /// </summary>
    public void Deserialize(ITransportReader reader)
    {
      Clear();
      var cnt = reader.ReadInt32();
      for(int i = 0; i < cnt; i++) {
        var name = reader.ReadString();
        var item = new LangTextDataItem(reader);

        _Items.Add(name, item);
      }
    }

    public void Serialize(ITransportWriter writer)
    {
      writer.WriteInt32(_Items.Count);
      foreach (var item in _Items)
      {
        writer.WriteString(item.Key);
        item.Value.Serialize(writer, DoNotSerializeDefaults);
      }
    }

    public byte[] Serialize()
    {
      var ms = new System.IO.MemoryStream();
      var writer = new Zenrilin.Data.Transport.TransportWriter(ms);
      Serialize(writer);
      ms.Position = 0;
      var res = new byte[ms.Length];
      ms.Read(res, 0, res.Length);
      return res;
    }

    public void Deserialize(byte[] xlData)
    {
      if (xlData == null || xlData.Length == 0)
      {
        Clear();
        return;
      }
      var ms = new System.IO.MemoryStream();
      ms.Write(xlData, 0, xlData.Length);
      ms.Position = 0;
      var reader = new Zenrilin.Data.Transport.TransportReader(ms);
      Deserialize(reader);
    }

    /// <summary>
    /// Stores the given instance itself, not a copy, so later edits through either owner affect
    /// both. An existing target is replaced.
    /// </summary>
    public void CopyFromItem(LangTextDataItem sourceItem, string targetItemName)
    {
      if(targetItemName == null) {
        throw new Exception(EasyWeb.Interfaces.Properties.Resources.Exception_LangTextData_CopyFromItem_TargetNameEmpty);
      }
      if(sourceItem == null) {
        throw new Exception(EasyWeb.Interfaces.Properties.Resources.Exception_LangTextData_CopyFromItem_TargetItemUndefined);
      }
      if(_Items.ContainsKey(targetItemName)) {
        _Items.Remove(targetItemName);
      }
      _Items.Add(targetItemName, sourceItem);
    }

    /// <summary>
    /// Copy items from other LangTextData instance. If target item is not specified, uses name as in source.
    /// </summary>
    public void CopyFromItem(LangTextData source, string sourceItemName, string targetItemName = null)
    {
      if(sourceItemName == null) {
        throw new Exception(EasyWeb.Interfaces.Properties.Resources.LangTextData_CopyFromItem_SourceItemEmpty);
      }
      var sourceItem = source.FindItem(sourceItemName);
      if(sourceItem == null) {
        throw new Exception(string.Format(EasyWeb.Interfaces.Properties.Resources.Exception_LangTextData_CopyFromItem_SourceItemUndefined, sourceItemName));		
      }
      if(targetItemName == null) {
        targetItemName = sourceItemName;
      }
      CopyFromItem(sourceItem, targetItemName);
    }

    #region overrides

    public override string ToString()
    {
      return "{" + string.Join(",", _Items.Select(p => string.Format("\"{0}\":{1}", p.Key, p.Value.ToString())).ToArray()) +"}";
    }


    #endregion
  } //LangTextData


  public static class LangTextUtils
  {
    /// <summary>
    /// Expects the bytes of a single item, not of a whole LangTextData. Null or empty bytes give an
    /// empty item and so return defaultText. There is no fallback to the default variation here.
    /// </summary>
    public static string GetLangItemText(byte[] xlDataItem, string defaultText, string lang)
    {
      var ldi = new LangTextDataItem(xlDataItem);
      return ldi[lang] ?? defaultText;
    }

    /// <summary>
    /// The fallback order is the requested lang, then the empty default variation, then
    /// defaultText, with empty strings treated as missing. Any exception while reading also returns
    /// defaultText.
    /// </summary>
    public static string GetLangText(byte[] xlData, string itemName, string defaultText, string lang)
    {
      if (xlData == null || xlData.Length == 0)
      {
        return defaultText;
      }
      try
      {
        var item = DeserializeOneItem(xlData, itemName);
        if (item == null)
        {
          return defaultText;
        }
        var text = item[lang];
        if (string.IsNullOrEmpty(text))
        {
          text = item[string.Empty];
          if (string.IsNullOrEmpty(text)) { 
            return defaultText;
          }
        }
        return text;
      }
      catch
      {
        return defaultText;
      }
    }

    /// <summary>
    /// Deserialize only one item. Read values for all languages.
    /// </summary>
    public static LangTextDataItem DeserializeOneItem(byte[] xlData, string itemName)
    {
      return DeserializeOneItem(new Zenrilin.Data.Transport.TransportReader(new MemoryStream(xlData, false)), itemName);
    }

    /// <summary>
    /// Deserialize only one item. Read values for all languages.
    /// </summary>
    public static LangTextDataItem DeserializeOneItem(ITransportReader reader, string itemName)
    {
      // Items are read in order, and the variation pairs of each non-matching item must still be
      // read to move the reader past them. On a match the reader is left just after that item.
      var cnt = reader.ReadInt32();
      for (int i = 0; i < cnt; i++)
      {
        var itmName = reader.ReadString();
        if (StringComparer.OrdinalIgnoreCase.Compare(itmName, itemName) == 0)
        {
          return new LangTextDataItem(reader);
        }
        var cntVar = reader.ReadInt32();
        for (int j = 0; j < cntVar; j++)
        {
          reader.ReadString();
          reader.ReadString();
        }
      }
      return null;
    }

    public static void DeserializeOneLang(byte[] xlData, string lang, Action<string, string> itemNameTextValueDelegate, bool useDefaultIfNotPresent = true)
    {
      DeserializeOneLang(new Zenrilin.Data.Transport.TransportReader(new MemoryStream(xlData, false)), lang, itemNameTextValueDelegate, useDefaultIfNotPresent);
    }

    /// <summary>
    /// Calls the delegate once per item, in stored order. The lang is compared as given, without
    /// LangCorrection, so "en-US" does not match an "en" entry. With useDefaultIfNotPresent, the
    /// delegate gets the user text, else the default, which may be null. Without it, items lacking
    /// the lang are skipped.
    /// </summary>
    public static void DeserializeOneLang(ITransportReader reader, string lang, Action<string, string> itemNameTextValueDelegate, bool useDefaultIfNotPresent = true)
    {
      var cnt = reader.ReadInt32();
      for (int i = 0; i < cnt; i++)
      {
        var itemName = reader.ReadString();
        string defaultText = null;
        string userText = null;

        var cntVar = reader.ReadInt32();
        for (int j = 0; j < cntVar; j++)
        {
          var itmLang = reader.ReadString();
          var value = reader.ReadString();
          if (string.IsNullOrEmpty(itmLang))
          {
            defaultText = value;	
          } else if(StringComparer.OrdinalIgnoreCase.Compare(itmLang, lang) == 0) {
            userText = value;
          }
        }
        if(useDefaultIfNotPresent) {
          itemNameTextValueDelegate(itemName, userText ?? defaultText);
        } else if(userText != null) {
          itemNameTextValueDelegate(itemName, userText);
        }
      }
    }
  }

  [Serializable]
  public class NamedDataFile
  {
    /// <summary>
    /// When set, these bytes take precedence over _DataFile in DataAsByteArray, DataSize,
    /// CreateDataStream, DataAsString and WriteToStream.
    /// </summary>
    private byte[] _RawData;
    /// <summary>
    /// The path is left out of serialization, so a serialized copy of a file-backed instance whose
    /// data was never loaded carries no data.
    /// </summary>
    [NonSerialized]
    private string _DataFile;
    private string _DataName = string.Empty;
    private string _Mime = string.Empty;

    public NamedDataFile() 
    {	
    }

    public NamedDataFile(string aDataName)
      : this() 
    {	
      _DataName = aDataName;
    }

    public NamedDataFile(string aDataName, byte[] aData) 
      : this()
    {	
      _DataName = aDataName;
      _RawData = aData;
    }

    public NamedDataFile(string aDataName, byte[] aData, string aMime) 
      : this(aDataName, aData)
    {	
      _Mime = aMime;
    }

    /// <summary>
    /// Copies the whole stream from position 0 with a single Read call, so the stream must support
    /// seeking. A null stream gives an empty array rather than null.
    /// </summary>
    public NamedDataFile(string aDataName, System.IO.Stream aData) 
      : this()
    {	
      _DataName = aDataName;
      if(aData != null) {
        _RawData = new byte[aData.Length];
        aData.Position = 0;
        aData.Read(_RawData, 0, _RawData.Length);
      } else {
        _RawData = new byte[0];
      }
    }

    public NamedDataFile(string aDataName, System.IO.Stream aData, string aMime) 
      : this(aDataName, aData)
    {	
      _Mime = aMime;
    }

    /// <summary>
    /// Encodes as UTF-8 without a BOM, whereas the DataAsString setter adds one.
    /// </summary>
    public NamedDataFile(string aDataName, string aData) 
      : this()
    {	
      _DataName = aDataName;
      _RawData = System.Text.Encoding.UTF8.GetBytes(aData);
    }

    public NamedDataFile(string aDataName, string aData, string aMime) 
      : this(aDataName, aData)
    {	
      _Mime = aMime;
    }

    /// <summary>
    /// Hides object.MemberwiseClone to make it public. The copy is shallow, so both instances share
    /// the same byte array.
    /// </summary>
    public NamedDataFile MemberwiseClone()
    {
      return (NamedDataFile) base.MemberwiseClone();
    }

    public string DataName 
    {
      get 
      {
        return _DataName;
      }
      set 
      {
        _DataName = value;
      }
    }

    public byte[] RawData
    {
      get 
      {
        return _RawData;
      }
      set 
      {
        _RawData = value;
      }
    }

    /// <summary>
    /// Falls back to reading the file on every call; the result is not stored in _RawData.
    /// </summary>
    public byte[] DataAsByteArray 
    {
      get 
      {
        if (_RawData != null)
        {
          return _RawData;
        }
        if (_DataFile != null)
        {
          return Zenrilin.IO.FileUtils.ReadContent(_DataFile);
        }
        return null;
      }
    }

    public string DataFile
    {
      get 
      {
        return _DataFile;
      }
      set 
      {
        _DataFile = value;
      }
    }

    /// <summary>
    /// Loads only when a path is set and nothing is in memory yet. Convert.ToInt32 throws
    /// OverflowException for files larger than int.MaxValue bytes.
    /// </summary>
    public void DataFileLoad()
    {
      if (_DataFile != null && _DataFile != "" && _RawData == null)
      {
        System.IO.FileInfo fi = new System.IO.FileInfo(_DataFile);
        int l = System.Convert.ToInt32(fi.Length);
        using (var fs = fi.OpenRead())
        {
          _RawData = new byte[l];
          fs.Position = 0;
          fs.Read(_RawData, 0, l);
        }
      }
    }

    /// <summary>
    /// True when there is no file path at all, even if _RawData is null; with a path, true only
    /// once bytes are in memory.
    /// </summary>
    public bool IsDataLoaded 
    {
      get 
      {
        if(_DataFile == null) {
          return true;
        }
        return _RawData != null;
      }
    }

    public long DataSize
    {
      get
      {
        if (_RawData != null)
        {
          return _RawData.Length;
        }
        if (_DataFile != null && _DataFile != "")
        {
          var fi = new System.IO.FileInfo(_DataFile);
          return fi.Length;
        }
        return 0;
      }
    }

    /// <summary>
    /// The caller owns and must dispose the returned stream. The file is opened with
    /// FileShare.ReadWrite, so others may keep writing to it. Returns null when there is neither
    /// data nor a path.
    /// </summary>
    public System.IO.Stream CreateDataStream()
    {
      if (_RawData != null)
      {
        return new System.IO.MemoryStream(_RawData) { Position = 0 };
      }
      if (!string.IsNullOrEmpty(_DataFile))
      {
        return new System.IO.FileStream(_DataFile, System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.ReadWrite);
      }
      return null;
    }

    /// <summary>
    /// Replaces _RawData; any DataFile path stays set but is no longer read, because in-memory
    /// bytes win.
    /// </summary>
    public void LoadFromStream(System.IO.Stream aStream) 
    {
      _RawData = new byte[aStream.Length];
      aStream.Position = 0;
      aStream.Read(_RawData, 0, _RawData.Length);
    }


    public string DataAsString
    {
      get
      {
        // A leading UTF-8 BOM is skipped so that it does not appear as a character in the result.
        if (_RawData != null)
        {
          byte[] preamble = System.Text.Encoding.UTF8.GetPreamble();
          if (preamble.Length == 3 && _RawData.Length >= 3 && _RawData[0] == preamble[0] && _RawData[1] == preamble[1] && _RawData[2] == preamble[2])
          {
            return System.Text.Encoding.UTF8.GetString(_RawData, 3, _RawData.Length - 3);
          }
          return System.Text.Encoding.UTF8.GetString(_RawData);
        }
        if (!string.IsNullOrEmpty(_DataFile))
        {
          string res;
          // The reader detects the encoding from the file's byte order mark.
          using(var sr = new System.IO.StreamReader(_DataFile, true)) {
            res = sr.ReadToEnd();
          }
          return res;
        }
        return null;
      }
      set
      {
        // A BOM is always stored first: "A" becomes four bytes, the three BOM bytes and then 0x41.
        var res = new byte[System.Text.Encoding.UTF8.GetByteCount(value) + 3]; // BOM size is 3 in UTF8
        System.Text.Encoding.UTF8.GetBytes(value, 0, value.Length, res, 3);
        byte[] bom = System.Text.Encoding.UTF8.GetPreamble();
        res[0] = bom[0];
        res[1] = bom[1];
        res[2] = bom[2];
        _RawData = res;
      }
    }

    public string Mime
    {
      get 
      {
        return _Mime;
      }
      set 
      {
        _Mime = value;
      }
    }

    /// <summary>
    /// Only records the path; the bytes are read later, by DataFileLoad or on each access.
    /// </summary>
    public static NamedDataFile FromFileWithoutLoading(string aDataName, string aDataFile, string aMime)
    {
      var res = new NamedDataFile(aDataName);
      res.DataFile = aDataFile;
      res.Mime = aMime;
      return res;
    }

    public static NamedDataFile FromFileWithoutLoading(string aDataName, string aDataFile)
    {
      var res = new NamedDataFile(aDataName);
      res.DataFile = aDataFile;
      return res;
    }


    /// <summary>
    /// In-memory bytes are written in one call. Otherwise the file is copied in 8192-byte chunks
    /// until Read returns 0, and that last Write writes nothing.
    /// </summary>
    public void WriteToStream(System.IO.Stream aStream)
    {
      if(_RawData != null) {
        aStream.Write(_RawData, 0, _RawData.Length);
        return;
      }
      if(_DataFile != null) {
        using(var fs = CreateDataStream()) {
          var b = new byte[8192];
          int rd;
          do {
            rd = fs.Read(b, 0, b.Length);
            aStream.Write(b, 0, rd);
          } while (rd > 0);
        }
      }
    }
	}

} //NS:EasyWeb.Interfaces
