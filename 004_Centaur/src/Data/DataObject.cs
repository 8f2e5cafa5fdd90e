using System;
using System.ComponentModel;
using System.Security.Permissions;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.IO;
using System.Data;

using Zenrilin;
using Zenrilin.Data;
using Zenrilin.Data.Transport;
using JetBrains.Annotations;

namespace Centaur.Data
{
  /// <summary>
  /// DataObject is basic class for Centaur DBMod (Centaur framework).
  ///
  /// DataObject params
  /// See IDataObject for description of params (which inherits from).
  /// It's possible to access to all params as properties.
  ///
  /// Value is stored internaly as object. This allow set/get all Centaur's data types.
  /// If data type is taken from datasource then it's possible to set value by using of: with safe param
  /// If SizeStrict is True then only cut of Value will be perform.
  /// If SizeStrict is False then value is fully assign without any restrictions (purpose of that is to set value for any size field)
  /// return true if Value parameter can be set. Can return false if exception ocure
  ///
  /// If Value is set or get by using this property Value will be correct.
  /// You mustn't use property value where you can have problem with data type
  /// If you want to set or get exact data type then use ValueAs...() functions which
  /// perform correct data setting and conversions.
  /// </summary>
  [Serializable]
  public class DataObject : IDataObject,ISerializable
  {
    /// <summary>
    /// _Value never holds null: the constructor, SetValue, ResetValue and the serialization
    /// constructor all put DBNull.Value in its place, so IsNull and serialization see one form of
    /// "empty".
    /// </summary>
    private string _ObjectName;
    private int _Size;
    private object _Value;
    private DataType _DataType;
    private bool _SizeStrict;
    private bool _Modified;

    /// <summary>
    /// A size of -1 (passed by the two-argument constructor) or 0 turns off string truncation,
    /// because the Value setter only cuts when Size &gt; 0. SizeStrict starts false and Modified
    /// starts false.
    /// </summary>
    public DataObject(string aObjectName, DataType aDataType, int aSize)
    {
      _ObjectName = aObjectName;
      _Size = aSize;
      _DataType = aDataType;
      _Value = DBNull.Value;

    }

    public DataObject(string aObjectName, DataType aDataType)
      : this(aObjectName, aDataType, -1)
    { }

    /// <summary>
    /// Constructor for serialization
    /// </summary>
    /// <param name="info"></param>
    /// <param name="context"></param>
    protected DataObject(SerializationInfo info, StreamingContext context)
    {
      // These keys must match the names GetObjectData writes. Modified is not stored, so a
      // deserialized object always starts unmodified. The value is taken as stored and is not run
      // through CorrectValueDataType again.
      _ObjectName = info.GetString("_ObjectName");
      _Size = info.GetInt32("_Size");
      _SizeStrict = info.GetBoolean("_SizeStrict");
      _DataType = (DataType)info.GetInt32("_DataType");

      // GetObjectData writes empty values as null, and this turns them back into DBNull.Value.
      _Value = info.GetValue("_Value", typeof(object));
      // Value can't be null - minimaly is set to DBNull.Value
      if (_Value == null)
      {
        _Value = DBNull.Value;
      }
    }

    /// <summary>
    /// Serialiser of serializable object - base one
    /// </summary>
    [SecurityPermission(SecurityAction.Demand, SerializationFormatter = true)]
    public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
    {
      // An override that does not call this base method leaves out keys that the serialization
      // constructor reads, and deserialization then fails.
      info.AddValue("_ObjectName", _ObjectName);
      info.AddValue("_Size", _Size);
      info.AddValue("_SizeStrict", _SizeStrict);

      // DataType is stored as its integer value and cast back on load, so renumbering the enum
      // changes how stored objects are read.
      info.AddValue("_DataType", (int)_DataType);

      // The value is converted to the current DataType before writing. Anything IsNull treats as
      // empty travels as null.
      object lValue = DataTypeUtils.CorrectValueDataType(_Value, _DataType);
      if (Zenrilin.Data.DataUtils.IsNull(lValue))
      {
        lValue = null;
      }
      info.AddValue("_Value", lValue);
    }


    #region Object name

    /// <summary>
    /// Field name
    /// </summary>
    [Category("Centaur data object")]
    [DefaultValue("")]
    public virtual string ObjectName
    {
      get
      {
        return _ObjectName;
      }

      set
      {
        // The event fires only on a real change. Handlers get the old name, and ObjectName already
        // returns the new one.
        if (value != _ObjectName)
        {
          string lOld = _ObjectName;
          _ObjectName = value;
          DoObjectNameChanged(lOld);
        }
      }
    }

    public event ObjectNameChangedHandler ObjectNameChanged;

    protected void DoObjectNameChanged(string aOldName)
    {
      if (ObjectNameChanged != null)
        ObjectNameChanged(this, aOldName);
    }

    #endregion

    #region Size
    /// <summary>
    /// Size of field
    /// </summary>
    [Category("Centaur data object")]
    [DefaultValue(-1)]
    public virtual int Size
    {
      get
      {
        return _Size;
      }

      set
      {
        // Changing Size does not shorten the current value. The new limit applies only on the next
        // assignment through Value.
        _Size = value;
      }
    }
    #endregion

    #region Value
    /// <summary>
    /// Row data
    /// WARNING!!! Value must be returned by same type as was set before (type must be mach)
    /// </summary>
    [Category("Centaur data object")]

    public virtual object Value
    {
      get
      {
        return _Value;
      }
      set
      {
        // Strings are cut only when SizeStrict is true and Size > 0. For example, Size 5 and
        // "abcdefgh" store "abcde". All other values go to SetValue unchanged.
        if (value is string && _SizeStrict && _Size > 0)
        {
          string s = value as string;
          if (s.Length > _Size)
          {
            s = (value as string).Substring(0, _Size);
          }
          SetValue(s);
        }
        else
        {
          SetValue(value);
        }
      }
    }

    // Dynamic properties support
    public object ValueDefault()
    {
      return DBNull.Value;
    }

    /// <summary>
    /// The component model finds ResetValue and ShouldSerializeValue by name for the Value
    /// property, even though they are private. Renaming them breaks designer reset and
    /// serialization of Value.
    /// </summary>
    private void ResetValue()
    {
      _Value = DBNull.Value;
    }

    private bool ShouldSerializeValue()
    {
      return !IsNull;
    }

    /// <summary>
    /// Indicate that value is free / not set  (null)
    /// </summary>
    [Category("Centaur data object")]
    public virtual bool IsNull
    {
      get
      {
        return ((_Value is DBNull) || (_Value == null));
      }
    }
    #endregion

    #region DataType
    /// <summary>
    /// String, Number, YesNo, Id, Date, DateTime, etc...
    /// </summary>
    [Category("Centaur data object")]
    [DefaultValue(DataType.String)]
    public virtual DataType DataType
    {
      get
      {
        return _DataType;
      }
      set
      {
        // Changing the type converts the current value again: "12" becomes int 12 after switching
        // to Int. If the conversion throws, _DataType is already changed and _Value keeps its old
        // content.
        _DataType = value;
        SetValue(_Value);
      }
    }

    /// <summary>
    /// Is Size important
    /// Harddisc db is not important (if type is set then harddisc db handle is strict as possible)
    /// </summary>
    [Category("Centaur data object")]
    [DefaultValue(false)]
    public virtual bool SizeStrict
    {
      get
      {
        return _SizeStrict;
      }
      set
      {
        _SizeStrict = value;
      }
    }
    #endregion

    /// <summary>
    /// Sets Value with defined DataType
    /// </summary>
    /// <param name="aValue"></param>
    void SetValue(object aValue)
    {
      // The flag is set before conversion, so an assignment that throws or stores the same value
      // still marks the object modified.
      _Modified = true;
      object lNewObjectValue = DataTypeUtils.CorrectValueDataType(aValue, _DataType);

      // Null here covers null or DBNull input, DataType.Null, and input that converts to nothing,
      // such as an unrecognized Bool string.
      if (lNewObjectValue == null)
      {
        _Value = DBNull.Value;
      }
      else
      {
        _Value = lNewObjectValue;
      }
    }

    /// <summary>
    /// Assign datetype and value
    /// </summary>
    /// <param name="aDataObject"></param>
    public void AssignValue(IDataObject aDataObject)
    {
      // Only the value is copied. It is converted to this object's DataType, not the source's, and
      // skips the string truncation in the Value setter.
      SetValue(aDataObject.Value);
    }

    #region Modified
    /// <summary>
    /// Data source can mark that values is not actual. RefashView can set it Modified = false
    /// </summary>
    [Browsable(false)]
    public bool Modified
    {
      get
      {
        return _Modified;
      }
    }
    /// <summary>
    /// Called when should be marked data value as noch changed (Modified == false)
    /// Usually is called from RefreshView
    /// </summary>
    public void ResetModified()
    {
      _Modified = false;
    }
    #endregion

    #region Em data serialisation
    /// <summary>
    /// Support for Em Data Serialization of variable
    /// </summary>
    /// <param name="aObject"></param>
    public void ObjectSerialize(object aObject)
    {
      if (DataType != DataType.Blob)
        throw new CentaurException("ObjectSerialize is alowed only for Blob DataObject !");
      // The serialized bytes are stored through Value, so the Blob conversion copies the buffer.
      BinaryFormatter lFormatter = new BinaryFormatter();
      using (MemoryStream lMStream = new MemoryStream())
      {
        lFormatter.Serialize(lMStream, aObject);
        lMStream.Position = 0;

        int lLen = (int)lMStream.Length;
        byte[] lBuf = new byte[lLen];
        lMStream.Read(lBuf, 0, lBuf.Length);
        this.Value = lBuf;
      }
    }

    /// <summary>
    /// Support for Em Data Serialization of variable
    /// </summary>
    /// <returns>Unserialised object</returns>
    public object ObjectDeserialize()
    {
      if (DataType != DataType.Blob)
        throw new CentaurException("ObjectDeserialize is alowed only for Blob DataObject !");
      object lResult = null;
      BinaryFormatter lFormatter = new BinaryFormatter();
      using (MemoryStream lMStream = new MemoryStream())
      {
        // When the object is empty, Value is DBNull and this cast throws InvalidCastException.
        byte[] lBuf = (byte[])this.Value;
        lMStream.Write(lBuf, 0, lBuf.Length);
        lMStream.Position = 0;

        lResult = lFormatter.Deserialize(lMStream);
      }

      return lResult;
    }

    /// <summary>
    /// WriteXml serialization of dataset
    /// </summary>
    /// <param name="aDataSet"></param>
    public void DatasetSerializeXml(DataSet aDataSet)
    {
      if (DataType != DataType.Blob)
        throw new CentaurException("DatasetSerialize is alowed only for Blob DataObject !");

      using (MemoryStream lMem = new MemoryStream())
      {
        // Must be included schema !!!
        aDataSet.WriteXml(lMem, System.Data.XmlWriteMode.WriteSchema);

        lMem.Position = 0;
        int lLen = (int)lMem.Length;

        byte[] lBuf = new byte[lLen];
        lMem.Read(lBuf, 0, lBuf.Length);
        Value = lBuf;
      }
    }

    /// <summary>
    /// WriteXml deserialization of dataset
    /// </summary>
    /// <param name="aDataSet"></param>
    public void DatasetDeserializeXml(DataSet aDataSet)
    {
      if (DataType != DataType.Blob)
        throw new CentaurException("DatasetDeserialize is alowed only for Blob DataObject !");
      using (MemoryStream lMem = new MemoryStream())
      {
        // When the object is empty, Value is DBNull and this cast throws InvalidCastException.
        byte[] lBuf = (byte[])Value;
        lMem.Write(lBuf, 0, lBuf.Length);
        lMem.Position = 0;

        // ReadSchema builds the tables and columns from the schema written by DatasetSerializeXml
        // before rows are loaded into aDataSet.
        aDataSet.ReadXml(lMem, System.Data.XmlReadMode.ReadSchema);
      }
    }
    #endregion

    #region Support functions for Ram load and save
    /// <summary>
    /// Reads a null flag, and then, only for non-null values, a payload chosen by aDataType. The
    /// writer and reader must pass the same aDataType or the stream falls out of step.
    /// </summary>
    public static object ReadFieldData(ITransportReader aReader, DataType aDataType)
    {
      object lObject = null;
      bool lNull = aReader.ReadBoolean();
      if (lNull)
      {
        lObject = DBNull.Value;
      }
      else
      {
        switch (aDataType)
        {
          case DataType.String:
            lObject = aReader.ReadString();
            break;
          case DataType.Int:
            lObject = aReader.ReadInt32();
            break;
          case DataType.Short:
            lObject = aReader.ReadInt16();
            break;
          case DataType.Long:
            lObject = aReader.ReadInt64();
            break;
          case DataType.Float:
            lObject = aReader.ReadDouble();
            break;
          case DataType.Date:
            lObject = aReader.ReadDateTime();
            break;
          case DataType.Time:
            lObject = aReader.ReadTimeSpan();
            break;
          case DataType.DateTime:
            lObject = aReader.ReadDateTime();
            break;
          case DataType.Blob:
            lObject = aReader.ReadByteArray();
            break;
          case DataType.Text:
            lObject = aReader.ReadString();
            break;
          case DataType.Bool:
            lObject = aReader.ReadBoolean();
            break;
          case DataType.Byte:
            lObject = aReader.ReadByte();
            break;
          case DataType.Decimal:
            lObject = aReader.ReadDecimal();
            break;
          case DataType.Guid:
            lObject = aReader.ReadGuid();
            break;
          case DataType.Object:
            lObject = aReader.ReadObject();
            break;
          case DataType.Null:
            lObject = DBNull.Value;
            break;
          default:
            break;
        }
      }
      // A type with no case, or a reader that returns null, still yields DBNull.Value, so callers
      // never get null.
      return lObject ?? DBNull.Value;
    }

    /// <summary>
    /// aData must already be the exact CLR type for aDataType, as CorrectValueDataType produces it,
    /// because each cast unboxes exactly. For example, a boxed int under DataType.Long throws
    /// InvalidCastException. DataType.Null and unlisted types write only the flag.
    /// </summary>
    public static void WriteFieldData([NotNull] ITransportWriter aWriter, DataType aDataType, [CanBeNull] object aData)
    {
      if (aData == null || aData is DBNull)
      {
        // Null and DBNull are both written as flag 1 with no payload after it.
        aWriter.WriteByte((byte)1);
      }
      else
      {
        aWriter.WriteByte((byte)0);
        switch (aDataType)
        {
          case DataType.String:
            aWriter.WriteString((string)aData);
            break;
          case DataType.Int:
            aWriter.WriteInt32((int)aData);
            break;
          case DataType.Short:
            aWriter.WriteInt16((short)aData);
            break;
          case DataType.Long:
            aWriter.WriteInt64((long)aData);
            break;
          case DataType.Float:
            aWriter.WriteDouble((double)aData);
            break;
          case DataType.Date:
            aWriter.WriteDateTime((DateTime)aData);
            break;
          case DataType.Time:
            aWriter.WriteTimeSpan((TimeSpan)aData);
            break;
          case DataType.DateTime:
            aWriter.WriteDateTime((DateTime)aData);
            break;
          case DataType.Blob:
            aWriter.WriteByteArray((byte[])aData);
            break;
          case DataType.Text:
            aWriter.WriteString((string)aData);
            break;
          case DataType.Bool:
            aWriter.WriteBoolean((bool)aData);
            break;
          case DataType.Byte:
            aWriter.WriteByte((byte)aData);
            break;
          case DataType.Decimal:
            aWriter.WriteDecimal((decimal)aData);
            break;
          case DataType.Guid:
            aWriter.WriteGuid((Guid)aData);
            break;
          case DataType.Object:
            aWriter.WriteObject(aData);
            break;
          default:
            break;
        }
      }
    }

    #endregion

    public override string ToString()
    {
      // Convert.ToString turns DBNull into an empty string, so an empty Int field named Age prints
      // as "Age (int) = ".
      return string.Format("{0} ({1}) = {2}", Convert.ToString(ObjectName),
        DataTypeUtils.DataTypeToString(DataType), Convert.ToString(Value));
    }
  }
}
