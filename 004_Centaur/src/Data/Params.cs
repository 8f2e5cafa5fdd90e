/*
 * Keeps an ordered list of named Param objects for queries, with typed and untyped get/set
 * helpers, copying from readers, rows and other Params, and a binary transport format. The
 * ArrayList is the authoritative store. A case-insensitive ListDictionary keyed by trimmed
 * ObjectName serves name lookups and is rebuilt lazily: mutations call RebuildDictionary to mark
 * it stale, and UseDictionary refreshes it before FindParam, Contains and ByName read it. Each
 * held Param's ObjectNameChanged event is subscribed, so a rename also marks the cache stale.
 * Serialize writes a count followed by a name, a type byte and a value per param, and Deserialize
 * reads that sequence back through Add.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using JetBrains.Annotations;
using Zenrilin;
using Zenrilin.Data.Transport;
using System.Data;
using System.Globalization;
using System.Collections.Specialized;
using System.Linq;
using Zenrilin.Xml;
using System.IO;
using System.Security.Permissions;
using System.Runtime.Serialization;

namespace Centaur.Data
{
	#region Params

	/// <summary>
	/// Parameter list to be used with database query.
	/// </summary>
	[Serializable]
  public class Params : MarshalByRefObject, IEnumerable, ICloneable, ICollection, IList, ITransportSerializable, INamedValueArrayProvider, INamedValueProvider, INamedValueGetProvider, ISerializable, IEnumerable<Param>
	{
    /// <summary>
    /// Authoritative ordered store; each element is cast to Param when read.
    /// </summary>
    [NotNull, ItemNotNull] private readonly ArrayList _ParamsList;
    /// <summary>
    /// Lookup cache over _ParamsList, keyed by trimmed ObjectName and compared case-insensitively
    /// with the invariant culture. It can be out of date while _RebuildDictionary is true.
    /// </summary>
    [NotNull] private readonly ListDictionary _ParamsDict;
    /// <summary>
    /// Starts true so the first lookup builds the cache, including after the serialization
    /// constructor swaps in a stored list.
    /// </summary>
    private bool _RebuildDictionary = true;

	  #region Constructors

		/// <summary>
		/// Creates empty params.
		/// </summary>
		public Params()
		{
      _ParamsList = new ArrayList();
      _ParamsDict = new ListDictionary(new CaseInsensitiveComparer(CultureInfo.InvariantCulture));
      RebuildDictionary();
		}

    public Params([NotNull] byte[] aSerializedByteArray) : this()
    {
      Deserialize(aSerializedByteArray);
    }

    public Params([NotNull] ITransportReader aTransportReader) : this()
    {
      Deserialize(aTransportReader);
    }

    /// <summary>
    /// A null aNamedParams leaves the list empty.
    /// </summary>
    public Params(NamedParams aNamedParams, bool aAcceptNullValues = false) : this()
    {
      if (aNamedParams!=null)
        AssignFromNamedParams(aNamedParams, aAcceptNullValues);
    }

		/// <summary>
		/// Constructors for use Params p = new Params("a1", "v1").
		/// </summary>
#pragma warning disable IDE0002, RCS1008 // Simplify Name
    public Params([CanBeNull] string aName, [CanBeNull] object aValue)
			: this()
		{
			// Goes through Set<T> with T as object, so the runtime type of aValue picks the
			// DataType and a null value throws CentaurException.
			Set(aName, aValue);
		}

    /// <summary>
    /// Constructors for use Params p = new Params("a1", "v1", "a2", "v2").
    /// </summary>
    public Params([CanBeNull] string aName1, [CanBeNull] object aValue1,
                  [CanBeNull] string aName2, [CanBeNull] object aValue2)
      : this()
    {
      Set(aName1, aValue1);
      Set(aName2, aValue2);
    }

    /// <summary>
    /// Constructors for use Params p = new Params("a1", "v1", "a2", "v2", "a3", "v3").
    /// </summary>
    public Params([CanBeNull] string aName1, [CanBeNull] object aValue1,
                  [CanBeNull] string aName2, [CanBeNull] object aValue2,
                  [CanBeNull] string aName3, [CanBeNull] object aValue3)
      : this()
    {
      Set(aName1, aValue1);
      Set(aName2, aValue2);
      Set(aName3, aValue3);
    }

    /// <summary>
    /// Constructors for use Params p = new Params("a1", "v1", "a2", "v2", "a3", "v3", "a4", "v4").
    /// </summary>
    public Params([CanBeNull] string aName1, [CanBeNull] object aValue1,
                  [CanBeNull] string aName2, [CanBeNull] object aValue2,
                  [CanBeNull] string aName3, [CanBeNull] object aValue3,
                  [CanBeNull] string aName4, [CanBeNull] object aValue4)
      : this()
    {
      Set(aName1, aValue1);
      Set(aName2, aValue2);
      Set(aName3, aValue3);
      Set(aName4, aValue4);
    }

    /// <summary>
    /// Constructors for use Params p = new Params("a1", "v1", "a2", "v2", "a3", "v3", "a4", "v4", "a5", "v5").
    /// </summary>
    public Params([CanBeNull] string aName1, [CanBeNull] object aValue1,
                  [CanBeNull] string aName2, [CanBeNull] object aValue2,
                  [CanBeNull] string aName3, [CanBeNull] object aValue3,
                  [CanBeNull] string aName4, [CanBeNull] object aValue4,
                  [CanBeNull] string aName5, [CanBeNull] object aValue5)
      : this()
    {
      Set(aName1, aValue1);
      Set(aName2, aValue2);
      Set(aName3, aValue3);
      Set(aName4, aValue4);
      Set(aName5, aValue5);
    }
#pragma warning restore IDE0002, RCS1008 // Simplify Name

    #endregion

    #region ISerializable

    private Params( [NotNull] SerializationInfo info, StreamingContext context ): this()
    {
      // this() has already created an empty list and dictionary. The list is replaced with the
      // stored one, and the stale flag that this() left set makes the first lookup index it.
      _ParamsList = (ArrayList)info.GetValue("_ParamsList", typeof(ArrayList));
    }

    [SecurityPermission(SecurityAction.Demand, SerializationFormatter=true)]
    public virtual void GetObjectData( [NotNull] SerializationInfo info, StreamingContext context )
    {
      // Only the list is stored; the receiving side rebuilds the dictionary from it.
      info.AddValue("_ParamsList", _ParamsList);
    }

    #endregion //ISerializable

    /// <summary>
    /// Only marks the cache stale. The rebuild itself waits for UseDictionary, so several mutations
    /// in a row cost a single rebuild.
    /// </summary>
    protected void RebuildDictionary()
    {
      _RebuildDictionary = true;
    }

    /// <summary>
    /// Rebuilds dictionary if Params changed
    /// </summary>
    protected void UseDictionary()
    {
      // With duplicate trimmed names, the indexer assignment keeps whichever param comes later in
      // the list.
      if (_RebuildDictionary)
      {
        _ParamsDict.Clear();
        foreach (Param param in _ParamsList)
          _ParamsDict[param.ObjectName.Trim()] = param;
        _RebuildDictionary = false;
      }
    }

    /// <summary>
    /// Returns the list index, or -1 for null. The dictionary entry is written directly rather than
    /// marking the cache stale, so an entry with the same trimmed name is overwritten by the new
    /// param.
    /// </summary>
    protected int InternalAdd( Param aParam )
    {
      var result = -1;

      if (aParam == null)
        return result;
      result = _ParamsList.Add(aParam);
      _ParamsDict[aParam.ObjectName.Trim()] = aParam;
      aParam.ObjectNameChanged += ParamObjectNameChanged;
      return result;
    }

    /// <summary>
    /// Unhooks the rename handler so the removed param no longer touches this cache. Its dictionary
    /// entry is not deleted here; marking the cache stale drops it on the next rebuild.
    /// </summary>
    protected void InternalRemove( Param aParam )
    {
      if (aParam == null)
        return;
      _ParamsList.Remove(aParam);
      aParam.ObjectNameChanged -= ParamObjectNameChanged;
      RebuildDictionary();
    }

    /// <summary>
    /// Adds new Param to list
    /// </summary>
    public Param Add( string aName, DataType aDataType, int aSize, object aValue )
    {
      // Add(Param) removes any param matching the same name first, so this acts as add-or-replace
      // and the new param lands at the end of the list.
      var param = new Param(aName, aDataType, aSize, aName);
      param.Value = aValue;
      param.ResetModified();
      Add(param);
      return param;
    }

    /// <summary>
    /// Adds new Param to list
    /// </summary>
    public Param Add( string aName, DataType aDataType, object aValue )
    {
      return Add(aName, aDataType, 0, aValue);
    }

    /// <summary>
    /// Adds new Param to list; returns the list itself, so that adds can be chained
    /// (new Params().Add("A", 1).Add("B", "x")).
    /// </summary>
    public Params Add<T>( [NotNull] string aName, T aValue )
    {
      // When T is object, the runtime type supplies the DataType, so Add<object>("A", 5) maps
      // Int32. A null value has no runtime type to inspect, so it throws.
      var type = typeof(T);
      if (type == typeof(object))
      {
        if (aValue == null)
          throw new CentaurException("Can't recognize Type from null value!");
        type = aValue.GetType();
      }
      var dataType = DataTypeUtils.SystemDataTypeToDataType(type);
      Add(aName, dataType, (object)aValue);
      return this;
    }

    /// <summary>
    /// Set Param value in the list. If exists - sets value to it, else adds new Param to list.
    /// </summary>
    public Param Set( [NotNull] string aName, DataType aDataType, int aSize, object aValue )
    {
      // Lookup, removal and re-add run under one lock. Monitor locks are reentrant, so the nested
      // locks in Remove and Add do not block.
      lock (this)
      {
        var param = FindParam(aName);
        // A param with the same DataType is updated in place and keeps its list position.
        // Otherwise any existing param is removed and a new one is appended, so changing a param's
        // type moves it to the end.
        if ((param != null) && param.DataType==aDataType)
        {
          param.Size = aSize;
          param.Value = aValue;
          return param;
        }
        Remove(aName);
        return Add(aName, aDataType, aSize, aValue);
      }
    }

    /// <summary>
    /// Set Param value in the list. If exists - sets value to it, else adds new Param to list.
    /// </summary>
    public Param Set( [NotNull] string aName, DataType aDataType, object aValue )
    {
      lock (this)
      {
        var param = FindParam(aName);
        if ((param != null) && param.DataType==aDataType)
        {
          param.Value = aValue;
          return param;
        }
        Remove(aName);
        return Add(aName, aDataType, aValue);
      }
    }

    /// <summary>
    /// Set Param value in the list. If exists - sets value to it, else adds new Param to list.
    /// </summary>
    public Param Set<T>([NotNull] string aName, T aValue)
    {
      lock ( this )
      {
        var type = typeof(T);
        if (type == typeof(object))
        {
          if (aValue == null)
            throw new CentaurException("Can't recognize Type from null value!");
          type = aValue.GetType();
        }
        var dataType = DataTypeUtils.SystemDataTypeToDataType(type);
        var param = FindParam(aName);
        if ((param!=null) && param.DataType==dataType)
        {
          param.Value = (object) aValue;
          return param;
        }
        Remove(aName);
        Add<T>(aName, aValue);
        // Add<T> returns the Params for chaining, so the new Param is fetched again by name.
        return FindParam(aName);
      }
    }

    /// <summary>Clears parameter list.</summary>
    public void Clear()
    {
      // Unsubscribes each param first so cleared params no longer mark this cache stale. The
      // dictionary's old entries remain until the next UseDictionary clears them.
      foreach (object param in _ParamsList)
        ((Param)param).ObjectNameChanged -= ParamObjectNameChanged;
      RebuildDictionary();

      _ParamsList.Clear();
    }

    /// <summary>
    /// Adds new param object to list
    /// </summary>
    public void Add([NotNull] Param aParam)
    {
      lock ( this )
      {
        // Contains and Remove compare aParam.ParamName against the held params' trimmed
        // ObjectName, ignoring case. Any match is removed before the add, so adding replaces
        // rather than duplicates.
        if (Contains(aParam.ParamName))
          Remove(aParam.ParamName);
        InternalAdd(aParam);
        aParam.ResetModified();
      }
    }

    /// <summary>
    /// Removes Param from a list by its name
    /// </summary>
    /// <param name="aParamName">Name of param</param>
    /// <returns>True if param was removed, false if param wasn't found</returns>
    public bool Remove([NotNull] string aParamName)
    {
      bool result;

      lock ( this )
      {
        var cnt = _ParamsList.Count;
        // Iterates over a copy because InternalRemove shrinks _ParamsList, and changing an
        // ArrayList while enumerating it throws. Every param whose trimmed, lower-cased ObjectName
        // matches is removed. The result is true when the count dropped, e.g. three params with
        // one match gives 3 > 2.
        var tmpList = new ArrayList();
        tmpList.AddRange(_ParamsList);
        foreach (Param param in tmpList)
        {
          if (param.ObjectName.Trim().ToLower()==aParamName.Trim().ToLower())
            InternalRemove(param);
        }
        result = cnt > _ParamsList.Count;
      }
      return result;
    }

    IEnumerator<Param> IEnumerable<Param>.
      GetEnumerator()
    {
      // Cast<Param> gives a typed view over the same list that the non-generic enumerator walks.
      return _ParamsList.Cast<Param>().GetEnumerator();
    }

    public IEnumerator GetEnumerator()
    {
      return _ParamsList.GetEnumerator();
    }

    /// <summary>
    /// Index property allows to get Param by its index
    /// </summary>
    public Param this[int parameterIndex]
    {
      get
      {
        return (Param)_ParamsList[parameterIndex];
      }
      set
      {
        // Replaces the item, moves the rename event to the new param and marks the cache for
        // rebuild, like Insert.
        var oldParam = (Param)_ParamsList[parameterIndex];
        _ParamsList[parameterIndex] = value;
        if (oldParam != null)
          oldParam.ObjectNameChanged -= ParamObjectNameChanged;
        if (value != null)
          value.ObjectNameChanged += ParamObjectNameChanged;
        RebuildDictionary();
      }
    }

    /// <summary>
    /// The getter throws CentaurException for an unknown name through ByName. The setter adds a
    /// missing name through SetValue.
    /// </summary>
    public object this[[NotNull] string idx]
    {
      get
      {
        return ByName(idx).Value;
      }
      set
      {
        SetValue(idx, value);
      }
    }

    #region INamedValueProvider

    object INamedValueProvider.this[string aName]
    {
      get
      {
        // Through this interface a missing name never throws; missing, null and DBNull all read as
        // null.
        return GetNullable(aName);
      }
    }

    #endregion

    public object GetNullable([NotNull] string aParamName, bool aMustExists = false)
    {
      Param param;
      // aMustExists chooses the throwing ByName over FindParam. Either way, a DBNull or null value
      // comes back as null.
      if (aMustExists)
        param = ByName(aParamName);
      else
        param = FindParam(aParamName);
      if (param == null)
        return null;
      var value = param.Value;
      if (value == DBNull.Value || value == null)
        return null;
      return value;
    }

    #region INamedValueGetProvider

    [ContractAnnotation("=>true, aValue: NotNull")]
    [ContractAnnotation("=>false, aValue: CanBeNull")]
    public bool GetNamedValue([NotNull] string aName, out object aValue)
    {
      // Returns true for any existing param, even when its value is null or DBNull; only a missing
      // name gives false.
      var param = FindParam( aName );
      if (param==null)
      {
        aValue = null;
        return false;
      }
      aValue = param.Value;
      return true;
    }

    #endregion

    #region INamedValueGetProvider

    [CanBeNull]
    public object GetNamedValue([NotNull] string aName)
    {
      object res;
      if (!GetNamedValue(aName, out res))
        throw new ArgumentException(
          string.Format( "Can't find Param with name '{0}' !", aName )
          );
      return res;
    }

    #endregion

    #region INamedValueArrayProvider

    [NotNull, ItemNotNull]
    public IEnumerable<string> Names
    {
      get
      {
        foreach (Param p in _ParamsList)
          yield return p.ObjectName;
      }
    }

    #endregion

    /// <summary>
    /// Unboxes the stored value. Null yields null and a boxed T yields its value, but a value of
    /// another type, such as a long read as int, throws InvalidCastException.
    /// </summary>
    public T? GetNullable<T>([NotNull] string aParamName) where T : struct
    {
      return (T?)GetNullable(aParamName);
    }

    public T? GetNullable<T>([NotNull] string aParamName, bool aMustExists) where T : struct
    {
      return (T?)GetNullable(aParamName, aMustExists);
    }

    public void SetNullable([NotNull] string aParamName, object aValue)
    {
      SetValue(aParamName, aValue);
    }

    public void SetNullable<T>([NotNull] string aParamName, T? aValue) where T : struct
    {
      var param = FindParam( aParamName );
      if (param!=null)
      {
        param.Value = aValue;
        return;
      }
      // For a missing param the DataType comes from T even when aValue is null, because
      // GetValueOrDefault then returns default(T). For example, SetNullable<int>("X", null) adds
      // an Int32-typed param holding null.
      var dataType = DataTypeUtils.SystemDataTypeToDataType(aValue.GetValueOrDefault().GetType());
      Add(aParamName, dataType, (object)aValue);
    }

    public void SetValue<T>([NotNull] string aParamName, T? aValue) where T : struct
    {
      SetNullable(aParamName, aValue);
    }

    public object GetValue([NotNull] string aParamName, bool aMustExists = false)
    {
      return GetNullable(aParamName, aMustExists);
    }

    /// <summary>
    /// Unlike GetNullable, an existing param's DBNull is returned as is. aDefault is returned only
    /// when the name is missing.
    /// </summary>
    public object GetValueOrDefault([NotNull] string aParamName, object aDefault = null, bool aMustExists = false)
    {
      var result = aDefault;
      var param  = FindParam(aParamName);
      if (param!=null)
        result = param.Value;
      return result;
    }

    public void SetValue([NotNull] string aParamName, object aValue)
    {
      var param = FindParam( aParamName );
      if (param!=null)
      {
        param.Value = aValue;
        return;
      }
      // A new name goes through Add<T> with T as object, so the runtime type sets the DataType and
      // a null value for an unknown name throws CentaurException.
      Add(aParamName, aValue);
    }

    /// <summary>
    /// Linear, case-insensitive match on ParamName without trimming; returns -1 when nothing
    /// matches.
    /// </summary>
    public int IndexOf(string aParamName)
    {
      var i = 0;
			foreach (Param param in _ParamsList)
			{
				if (StringComparer.OrdinalIgnoreCase.Compare(param.ParamName, aParamName) == 0)
				{
					return i;
				}
          i++; 
      }
      return -1;
    }

    [NotNull]
    public Param ByName([NotNull] string aParamName)
    {
      UseDictionary();
      // The ListDictionary indexer yields null for a missing key, which fails the pattern and
      // throws.
      if (!(_ParamsDict[aParamName.Trim()] is Param p))
        throw new CentaurException("Can't find param with Name: \"" + aParamName + "\"");
      return p;
    }

    [NotNull]
    public Param ByFieldName([NotNull] string aFieldName)
    {
      var i = 0;
      // Linear search: the first param whose FieldName matches, ignoring case, is returned, and no
      // match throws.
      foreach (Param param in _ParamsList)
      {
        if (StringComparer.OrdinalIgnoreCase.Compare(param.FieldName, aFieldName) == 0)
        {
          return (Param)_ParamsList[i];
        }
        i++;
      }
      throw new CentaurException("Can't find param with FieldName: " + aFieldName);
    }

    public int Count
    {
      get
      {
        return _ParamsList.Count;
      }
    }

    #region ICloneable
    
    /// <summary>
    /// Builds new Param objects with the same ParamName, DataType and Value through Add, which
    /// passes size 0. The copy shares no Param objects with this list.
    /// </summary>
    public object Clone()
    {
      var result = new Params();
      lock ( this )
      {
        foreach (Param param in _ParamsList)
          result.Add(param.ParamName, param.DataType, param.Value);
      }
      return result;
    }

    #endregion

    public void AssignFromNamedParams([NotNull] NamedParams aNamedParams, bool aAcceptNullValues = false)
    {
      lock ( this )
      {
        Clear();

        // A null cannot go through this[...] for a new key, because SetValue takes the type from
        // the runtime value and throws on null. With aAcceptNullValues, such a null is added as
        // DataType.Null; without it, a null for a new key throws.
        foreach (var kvp in aNamedParams)
          if (aAcceptNullValues)
          {
            if (kvp.Value == null)
            {
              // The list was just cleared, so Contains can only find a key that matched an earlier
              // key in this same loop, e.g. "A" followed by "a".
              if (Contains(kvp.Key))
                this[kvp.Key] = null;
              else
                Add(kvp.Key, DataType.Null, kvp.Value);
            }
            else
              this[kvp.Key]   = kvp.Value;
          }
          else
            this[kvp.Key]   = kvp.Value;
      }
    }

    public void AssignFrom(Params aParams)
    {
      lock ( this )
      {
        // A null source leaves this list empty.
        Clear();

        if (aParams != null)
        {
          foreach (Param param in aParams._ParamsList)
            Add(param.ParamName, param.DataType, param.Value);
        }
      }
    }

    public void AssignFrom([NotNull] IDataReaderCentaur aDataReader)
    {
      lock ( this )
      {
        Clear();

        if (aDataReader!=null)
        {
          for (int i = 0; i < aDataReader.FieldCount; i++)
          {
            // Here the DataType is parsed from the reader's type-name string, whereas the
            // IDataReader overload maps each field's .NET type.
            var dataType = DataTypeUtils.StringToDataType(aDataReader.GetDataTypeName(i));
            Add(
              aDataReader.GetName(i),
              dataType,
              aDataReader.GetValue(i)
              );
          }
        }
      }
    }

    /// <summary>
    /// Update params from datareader - each Param changed.
    /// </summary>
    public void AssignFrom([NotNull] IDataReader aDataReader)
    {
      lock ( this )
      {
        Clear();

        if (aDataReader!=null)
        {
          for (int i = 0; i < aDataReader.FieldCount; i++)
          {
            // Fields are added in reader order. Because Add replaces by name, a later column with
            // the same name replaces the earlier one and its value wins.
            Add(
              aDataReader.GetName(i),
              DataTypeUtils.SystemDataTypeToDataType(aDataReader.GetFieldType(i)),
              aDataReader.GetValue(i)
              );
          }
        }
      }
    }

    public void AssignFrom ( [CanBeNull] DataRow aDataRow )
    {
      lock ( this )
      {
        Clear();
        if ( aDataRow!=null )
        {
          // Uses each column's .NET type for the DataType and reads values by ordinal. A null row
          // only clears the list.
          foreach ( DataColumn col in aDataRow.Table.Columns )
          {
            Add(
              col.ColumnName,
              DataTypeUtils.SystemDataTypeToDataType(col.DataType),
              aDataRow[col.Ordinal]
              );
          }
        }
      }
    }

    /// <summary>
    /// Returns Param by its name from a list
    /// </summary>
    /// <param name="aParamName">Param name</param>
    /// <returns>Param if found, and null if parameter not found</returns>
    public Param FindParam([NotNull] string aParamName)
    {
      UseDictionary();
      // The name is trimmed before lookup, so " ID " finds "id". A missing name yields null.
      return _ParamsDict[aParamName.Trim()] as Param;
    }

    /// <summary>
    /// Returns whether Param with given name exists in a list
    /// </summary>
    /// <param name="aParamName">Param name</param>
    /// <returns>True if found, and false if parameter not found</returns>
    public bool Contains([NotNull] string aParamName)
    {
      UseDictionary();
      return _ParamsDict.Contains(aParamName.Trim());
    }

    /// <summary>
    /// Returns whether if Param contains &amp; not null := true
    /// </summary>
    public bool ContainsAndNotNull([NotNull] string aParamName)
    {
      var param = FindParam( aParamName );
      return (param != null) && (!param.IsNull);
    }

    /// <summary>
    /// Returns whether if Param contains &amp; not null nor empty string ( len(ToString(value)) ):= true
    /// </summary>
    public bool ContainsAndNotNullOrEmpty([NotNull] string aParamName)
    {
      var param = FindParam( aParamName );
      // Empty means Convert.ToString returns "". A whitespace string or the number 0 therefore
      // counts as non-empty.
      return (param != null) && (!param.IsNull) && ( Convert.ToString(param.Value) != string.Empty );
    }
    
    public bool IsNull([NotNull] string aParamName)
    {
      // A missing name throws through ByName rather than being reported as null.
      return ByName(aParamName).IsNull;
    }

    public bool IsNotNull([NotNull] string aParamName)
    {
      return !IsNull(aParamName);
    }

    bool ICollection.IsSynchronized
    {
      get
      {
        return _ParamsList.IsSynchronized;
      }
    }

    object ICollection.SyncRoot
    {
      get
      {
        return _ParamsList.SyncRoot;
      }
    }

    public void CopyTo(Array array, int index)
    {
      _ParamsList.CopyTo(array, index);
    }

    bool IList.IsFixedSize
    {
      get
      {
        return _ParamsList.IsFixedSize;
      }
    }

    bool IList.IsReadOnly
    {
      get
      {
        return _ParamsList.IsReadOnly;
      }
    }

    object IList.this[int parameterIndex]
    {
      get
      {
        return _ParamsList[parameterIndex];
      }
      set
      {
        // Routes through the typed indexer, which moves the rename subscription and marks the
        // cache stale.
        if (!(value is Param))
          throw new InvalidCastException("The parameter passed was not typeof Param.");
        this[parameterIndex] = (Param)value;
      }
    }

    public int IndexOf(object value)
    {
      // Matches through the list's Equals-based search, not by name.
      return _ParamsList.IndexOf(value);
    }

    public bool Contains(object value)
    {
      return _ParamsList.Contains(value);
    }

    /// <seealso cref="Add(Param)"/>
    public void Insert(int index, object value)
    {
      if (!(value is Param))
        throw new InvalidCastException("The parameter passed was not typeof Param.");
      // Only the same param object is rejected. A different Param with an existing name is still
      // inserted, and after the rebuild, name lookups return the one later in the list.
      if (Contains(value))
        throw new SystemException("The parameter is already present in the collection.");
      var param = value as Param;
      _ParamsList.Insert(index, param);
      param.ObjectNameChanged += ParamObjectNameChanged;
      RebuildDictionary();
    }

    /// <summary>
    /// Removes parameter at index from list
    /// </summary>
    public void RemoveAt(int index)
    {
      var param = (Param)_ParamsList[index];
      // A bad index throws ArgumentOutOfRangeException from the ArrayList before anything is
      // removed.
      InternalRemove(param);
    }

    /// <summary>
    /// Removes param from list. Value must be typeof (Param)
    /// </summary>
    public void Remove(object value)
    {
      if (!(value is Param))
        throw new InvalidCastException("The parameter passed was not typeof Param.");
      if (!Contains(value))
        throw new SystemException("The parameter does not exist in the collection.");
      InternalRemove(value as Param);
    }

    /// <summary>Removes all Nulls from a list</summary>
    public void RemoveAllNullType()
    {
      // Collects first and removes afterwards, because removing inside the foreach would change
      // the list being enumerated.
      var tmp = new ArrayList();
      foreach (Param param in _ParamsList)
        if (param.DataType == DataType.Null)
          tmp.Add(param);
      foreach (Param param in tmp)
        Remove(param);
    }

    public int Add(object value)
    {
      if (!(value is Param))
        throw new InvalidCastException("The parameter passed was not a typeof Param.");
      // Unlike Add(Param), no param with the same name is removed first and ResetModified is not
      // called. The new param simply takes over the name's dictionary entry.
      return InternalAdd((Param)value);
    }

    #region Convert to DataObject array

    //Convert to array of DataObjects for serializing
    public IDataObject[] ToDataObjectArray()
    {
      // Copies references, so callers get the same Param objects. Each element must be an
      // IDataObject for ArrayList.CopyTo to succeed.
      var res = new IDataObject[_ParamsList.Count];
      _ParamsList.CopyTo(res);
      return res;
    }

    #endregion

    #region ToNamedParams

    public NamedParams ToNamedParams()
    {
      var res = new NamedParams();
      // Keyed by Name; values are stored as they are, DBNull included.
      foreach (Param param in _ParamsList)
        res[param.Name] = param.Value;
      return res;
    }

    #endregion //ToNamedParams

    /// <summary>
    /// Deserializes params.
    /// </summary>
    /// <param name="aReader">Reads parameter from stream</param>
    public void Deserialize(ITransportReader aReader)
    {
      // Clears first so the result holds only the stream's params. A name repeated in the stream
      // replaces the earlier one through Add.
      Clear();

      // reads count
      var i = aReader.ReadInt32();
      for (var j = 0; j < i; j++)
      {
        var Key   = aReader.ReadString();
        var dataType = (DataType)aReader.ReadByte();
        var value = DataObject.ReadFieldData(aReader, dataType);
        Add(Key, dataType, value);
      }
    }

    /// <summary>
    /// Serializes params.
    /// </summary>
    /// <param name="aWriter">Writes parameter values to stream.</param>
    public void Serialize(ITransportWriter aWriter)
    {
      // Layout: an Int32 count, then for each param its ParamName, its DataType cast to a byte,
      // and the value written by DataObject.WriteFieldData for that type. Deserialize reads in the
      // same order.
      aWriter.WriteInt32(Count);
      foreach (Param param in this)
      {
        aWriter.WriteString(param.ParamName);
        aWriter.WriteByte((byte)param.DataType);
        DataObject.WriteFieldData(aWriter, param.DataType, param.Value);
      }
    }

    /// <summary>
    /// Any rename of a held param only marks the cache stale; the old name is not needed because
    /// the whole dictionary is rebuilt.
    /// </summary>
    private void ParamObjectNameChanged( IDataObject aSender, string aOldName )
    {
      RebuildDictionary();
    }

    public byte[] Serialize()
    {
      using ( var ms = new MemoryStream() )
      {
        var writer = new TransportWriter( ms );
        Serialize(writer);
        // Rewinds before reading, since writing left Position at the end.
        ms.Position = 0;
        var result = new byte[ms.Length];
        ms.Read(result, 0, result.Length);
        return result;
      }
    }

    public void Deserialize([NotNull] byte[] aData)
    {
      using ( var ms = new MemoryStream() )
      {
        // Copies the bytes into a new stream and rewinds it so the reader starts at the count.
        ms.Write(aData, 0, aData.Length);
        ms.Position = 0;
        var reader = new TransportReader( ms );
        Deserialize( reader );
      }
    }

    public void WriteTo([NotNull] string aFileName)
    {
      // FileMode.Create truncates an existing file before writing.
      using ( FileStream fileStream = new FileStream(aFileName, FileMode.Create, FileAccess.Write, FileShare.Write) )
      {
        var writer = new TransportWriter(fileStream);
        Serialize( writer );
        fileStream.Flush();
      }
    }

    public void WriteTo([NotNull] Stream aStream)
    {
      // The caller owns aStream: it is flushed but not closed, and writing starts at its current
      // position.
      var writer = new TransportWriter(aStream);
      Serialize(writer);
      aStream.Flush();
    }

    public void ReadFrom([NotNull] string aFileName)
    {
      // FileMode.Open throws if the file does not exist. Deserialize clears this list before
      // reading.
      using ( FileStream fileStream = new FileStream(aFileName, FileMode.Open, FileAccess.Read, FileShare.Read) )
      {
        var reader = new TransportReader( fileStream );
        Deserialize( reader );
      }
    }

    public void ReadFrom([NotNull] Stream aStream)
    {
      // Reads from the stream's current position and leaves the stream open.
      var reader = new TransportReader(aStream);
      Deserialize(reader);
    }
	}

	#endregion
}
