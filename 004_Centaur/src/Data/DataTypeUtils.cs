/*
 * Translates Centaur DataType values to and from other type descriptions: lowercase names, CLR
 * Type objects, TypeCode and ADO.NET DbType. It also compares two values of one DataType and
 * coerces arbitrary values into the CLR form that a DataType expects. Each mapping is a standalone
 * switch with a fallback result for unlisted inputs, and the fallback differs per method: String,
 * Object, Null, or an exception. Round trips can be lossy. For example, Text goes to
 * DbType.String, which comes back as String, and UInt16 comes back as Short. CorrectValueDataType
 * is the coercion step that DataObject runs on every value it stores or serialises.
 */
using System;
using System.Data;

namespace Centaur.Data
{
  public static class DataTypeUtils
  {
    /// <summary>
    /// Returns true when two values of the given DataType are equal. DBNull pairs are settled
    /// before the switch. Every other case unboxes with a direct cast, so each boxed value must
    /// already be exactly the CLR type for aDataType. A boxed int compared under DataType.Long
    /// throws InvalidCastException rather than returning false. Blob, Object and unlisted types
    /// have no case and always compare as false, even for the same reference.
    /// </summary>
    static public bool DataIsEqual(DataType aDataType, object aValue1, object aValue2)
    {
      // Only DBNull is checked here, not plain null. A null value slips past these guards into the
      // switch.
      if ((aValue1 is DBNull) && (aValue2 is DBNull))
        return true;
      else
        if (!(aValue1 is DBNull) && (aValue2 is DBNull))
        return false;
      else
        if ((aValue1 is DBNull) && !(aValue2 is DBNull))
        return false;

      // Stays false for any DataType without a case below.
      bool lResult = false;
      switch (aDataType)
      {
        // Both values are known not to be DBNull at this point, so this is true only when both are
        // null references.
        case DataType.Null:
          lResult = ((aValue1 == null) || (aValue1 is DBNull)) && ((aValue2 == null) || (aValue2 is DBNull));
          break;
        case DataType.Bool:
          lResult = (bool)aValue1 == (bool)aValue2;
          break;
        case DataType.Float:
          // Uses an absolute tolerance, not a relative one. For example, 1.00005 and 1.0 differ by
          // 0.00005 and are equal, while 1000000.0 and 1000000.001 differ by 0.001 and are not.
          lResult = Math.Abs((double)aValue1 - (double)aValue2) < 0.0001;
          break;
        case DataType.Decimal:
          lResult = (decimal)aValue1 == (decimal)aValue2;
          break;
        // Uses string ==, an ordinal, case-sensitive comparison, so "abc" and "ABC" are unequal.
        case DataType.String:
        case DataType.Text:
          lResult = (string)aValue1 == (string)aValue2;
          break;
        case DataType.Byte:
          lResult = (byte)aValue1 == (byte)aValue2;
          break;
        case DataType.Int:
          lResult = ((int)aValue1) == ((int)aValue2);
          break;
        case DataType.Short:
          lResult = (short)aValue1 == (short)aValue2;
          break;
        case DataType.Long:
          lResult = (long)aValue1 == (long)aValue2;
          break;
        // Date and DateTime compare the full DateTime including the time part, so two values on
        // the same day with different times are unequal.
        case DataType.Date:
        case DataType.DateTime:
          lResult = ((DateTime)aValue1) == ((DateTime)aValue2);
          break;
        case DataType.Time:
          lResult = ((TimeSpan)aValue1) == ((TimeSpan)aValue2);
          break;
        case DataType.Guid:
          lResult = ((Guid)aValue1) == ((Guid)aValue2);
          break;
      }
      return lResult;
    }

    /// <summary>
    /// Gives the lowercase name of a DataType, the exact inverse of the first sixteen cases of
    /// StringToDataType. ToString uses it for display. An enum value without a case returns an
    /// empty string.
    /// </summary>
    static public string DataTypeToString(DataType aDataType)
    {
      string lResult = "";

      switch (aDataType)
      {
        case DataType.String:
          lResult = "string";
          break;
        case DataType.Float:
          lResult = "float";
          break;
        case DataType.Text:
          lResult = "text";
          break;
        case DataType.Blob:
          lResult = "blob";
          break;
        case DataType.Short:
          lResult = "short";
          break;
        case DataType.Int:
          lResult = "int";
          break;
        case DataType.Long:
          lResult = "long";
          break;
        case DataType.Date:
          lResult = "date";
          break;
        case DataType.DateTime:
          lResult = "datetime";
          break;
        case DataType.Time:
          lResult = "time";
          break;
        case DataType.Bool:
          lResult = "bool";
          break;
        case DataType.Decimal:
          lResult = "decimal";
          break;
        case DataType.Byte:
          lResult = "byte";
          break;
        case DataType.Guid:
          lResult = "guid";
          break;
        case DataType.Object:
          lResult = "object";
          break;
        case DataType.Null:
          lResult = "null";
          break;

      }
      return lResult;
    }

    #region Convertion of data types
    /// <summary>
    /// Extension method parsing a type name. Matching is exact and case-sensitive, so "Int" or
    /// "STRING" fall through to the String fallback. A null string matches no case and also yields
    /// String. Because of this fallback, unknown names cannot be told apart from "string" by the
    /// result.
    /// </summary>
    static public DataType StringToDataType(this string aDataType)
    {
      DataType lResult = DataType.String;
      switch (aDataType)
      {
        case "string":
          lResult = DataType.String;
          break;
        case "float":
          lResult = DataType.Float;
          break;
        case "blob":
          lResult = DataType.Blob;
          break;
        case "text":
          lResult = DataType.Text;
          break;
        case "short":
          lResult = DataType.Short;
          break;
        case "int":
          lResult = DataType.Int;
          break;
        case "long":
          lResult = DataType.Long;
          break;
        case "date":
          lResult = DataType.Date;
          break;
        case "datetime":
          lResult = DataType.DateTime;
          break;
        case "time":
          lResult = DataType.Time;
          break;
        case "bool":
          lResult = DataType.Bool;
          break;
        case "decimal":
          lResult = DataType.Decimal;
          break;
        case "byte":
          lResult = DataType.Byte;
          break;
        case "guid":
          lResult = DataType.Guid;
          break;
        case "object":
          lResult = DataType.Object;
          break;
        case "null":
          lResult = DataType.Null;
          break;
        // Aliases accepting the CLR integer names in lowercase. They are one-way: DataTypeToString
        // always gives "short", "int" or "long" back.
        case "int16":
          lResult = DataType.Short;
          break;
        case "int32":
          lResult = DataType.Int;
          break;
        case "int64":
          lResult = DataType.Long;
          break;
      }
      return lResult;
    }

    /// <summary>
    /// Maps a CLR Type to a DataType by comparing its full name. Nullable&lt;T&gt; is unwrapped
    /// first, so typeof(int?) becomes System.Int32 and yields Int. Unlisted types such as Single,
    /// Char or custom classes fall back to Object. DateTime always maps to DateTime, never to Date,
    /// so this direction cannot produce Date.
    /// </summary>
    static public DataType SystemDataTypeToDataType(Type aSystemDataType)
    {
      Type lSystemDataType = aSystemDataType;
      DataType lResult = DataType.Object;
      // Only the closed Nullable<> generic is unwrapped; other generic types keep their generic
      // name and end as Object.
      if (lSystemDataType.IsGenericType &&
          (lSystemDataType.GetGenericTypeDefinition() == typeof(Nullable<>)))
      {
        lSystemDataType = lSystemDataType.GetGenericArguments()[0];
      }
      // Type.ToString returns the namespace-qualified name, which is why the cases use "System."
      // prefixes and "System.Byte[]" for arrays.
      switch (lSystemDataType.ToString())
      {
        case "System.DBNull":
          lResult = DataType.Null;
          break;
        case "System.String":
          lResult = DataType.String;
          break;
        case "System.Double":
          lResult = DataType.Float;
          break;
        case "System.Int16":
          lResult = DataType.Short;
          break;
        case "System.Int32":
          lResult = DataType.Int;
          break;
        case "System.Int64":
          lResult = DataType.Long;
          break;
        case "System.DateTime":
          lResult = DataType.DateTime;
          break;
        case "System.TimeSpan":
          lResult = DataType.Time;
          break;
        case "System.Boolean":
          lResult = DataType.Bool;
          break;
        case "System.Decimal":
          lResult = DataType.Decimal;
          break;
        case "System.Byte":
          lResult = DataType.Byte;
          break;
        case "System.Byte[]":
          lResult = DataType.Blob;
          break;
        case "System.Guid":
          lResult = DataType.Guid;
          break;
      }
      return lResult;
    }

    /*
    Empty = 0 Summary:
    Null reference (Nothing in Visual Basic).
    Object = 1
    A general type representing any reference or value type not
    explicitly represented by another TypeCode.
    DBNull = 2 Summary:
    A database null (column) value.
    Boolean = 3 Summary:
    A simple type representing The Boolean type
    representing value.true or false.
    Char = 4 Summary:
    An integral type representing unsigned 16-bit (The Char type
    integers with values between 0 and 65535. The set of possible values for the.)
    The Char type corresponds to the Unicode character set.
    SByte = 5 Summary:
    An integral type representing signed 8-bit integers
    (The SByte type with values between -128 and 127 )
    Byte = 6 Summary:
    An integral type representing unsigned 8-bit integers (The Byte type
    with values between 0 and 255.)
    Int16 = 7 Summary:
    An integral type representing signed 16-bit (The Int16 type
    integers with values between -32768 and 32767.)
    UInt16 = 8 Summary:
    An integral type representing unsigned 16-bit (The UInt16 type
    integers with values between 0 and 65535.)
    Int32 = 9 Summary:
    An integral type representing signed 32-bit (The Int32 type
    integers with values between -2147483648 and 2147483647.)
    UInt32 = 10 Summary:
    An integral type representing unsigned 32-bit (The UInt32 type
    integers with values between 0 and 4294967295.)
    Int64 = 11 Summary:
    An integral type representing signed 64-bit (The Int64 type
    integers with values between -9223372036854775808 and 9223372036854775807.)
    UInt64 = 12 Summary:
    An integral type representing unsigned 64-bit (The UInt64 type
    integers with values between 0 and 18446744073709551615.)
    Single = 13 Summary:
    A floating point type representing values ranging
    from approximately 1.5 x 10 -45 to 3.4 x 10 38 with a precision of 7 digits.
    The Single type corresponds to the
    32-bit .NET Framework type.System.Single
    Double = 14 Summary:
    A floating point type representing values ranging
    from approximately 5.0 x 10 -324 to 1.7 x 10 308 with a precision of 15 digits.
    The Double type corresponds to the
    64-bit .NET Framework type.System.Double
    Decimal = 15 Summary:
    A simple type representing values ranging from
    1.0 x 10 -28 to approximately 7.9 x 10 28 with 28-29 significant digits.
    The Decimal type corresponds The Decimal type
    to the 128-bit .NET Framework type.System.Decimal
    DateTime = 16 Summary:
    A type representing a date and time value.
    The DateTime type corresponds to the
    64-bit .NET Framework type.System.DateTime
    String = 18 Summary:
    A sealed class type representing Unicode character strings.
    */
    static public DataType TypeCodeToDataType(TypeCode aTypeCode)
    {
      // Starts at Null, so TypeCode values without a case (Empty, Char) map to Null rather than to
      // Object as in SystemDataTypeToDataType.
      DataType lResult = DataType.Null;
      switch (aTypeCode)
      {
        case TypeCode.DBNull:
          lResult = DataType.Null;
          break;
        // it's not valid (inside Centaur concept)
        case TypeCode.Object:
          lResult = DataType.Object;
          break;
        case TypeCode.String:
          lResult = DataType.String;
          break;
        case TypeCode.Double:
          lResult = DataType.Float;
          break;
        case TypeCode.Int16:
          lResult = DataType.Short;
          break;
        case TypeCode.Int32:
          lResult = DataType.Int;
          break;
        case TypeCode.Int64:
          lResult = DataType.Long;
          break;
        // Unsigned codes map to the signed DataType of the same width. For example, UInt32 gives
        // Int.
        case TypeCode.UInt16:
          lResult = DataType.Short;
          break;
        case TypeCode.UInt32:
          lResult = DataType.Int;
          break;
        case TypeCode.UInt64:
          lResult = DataType.Long;
          break;
        case TypeCode.DateTime:
          lResult = DataType.DateTime;
          break;
        case TypeCode.Boolean:
          lResult = DataType.Bool;
          break;
        case TypeCode.Decimal:
          lResult = DataType.Decimal;
          break;
        case TypeCode.Byte:
          lResult = DataType.Byte;
          break;
        // SByte and Byte both map to Byte, and Single joins Double as Float below.
        case TypeCode.SByte:
          lResult = DataType.Byte;
          break;
        case TypeCode.Single:
          lResult = DataType.Float;
          break;
      }
      return lResult;
    }

    /// <summary>
    /// Non-nullable form of the three-argument overload, so value types come back as plain value
    /// types.
    /// </summary>
    public static Type DataTypeToSystemDataType(DataType aCentaurDataType)
    {
      return DataTypeToSystemDataType(aCentaurDataType, false);
    }

    /// <summary>
    /// Nullable form of the three-argument overload. For example, Int gives typeof(int?) while
    /// String still gives typeof(string).
    /// </summary>
    public static Type DataTypeToSystemDataTypeNullable(DataType aCentaurDataType)
    {
      return DataTypeToSystemDataType(aCentaurDataType, true);
    }


    /// <summary>
    /// Returns the CLR type used to hold a DataType. aNullable only changes value types. String,
    /// Text, Blob, Object and Null return the same type either way, because reference types and
    /// DBNull need no Nullable wrapper.
    /// </summary>
    static public Type DataTypeToSystemDataType(DataType aCentaurDataType, bool aNullable)
   
    {
      Type lResult = typeof(string);
      switch (aCentaurDataType)
      {
        case DataType.Null:
          lResult = typeof(DBNull);
          break;
        case DataType.String:
          lResult = typeof(string);
          break;
        case DataType.Float:
          if (aNullable)
            lResult = typeof(double?);
          else
            lResult = typeof(double);
          break;
        case DataType.Text:
          lResult = typeof(string);
          break;
        case DataType.Short:
          if (aNullable)
            lResult = typeof(short?);
          else
            lResult = typeof(short);
          break;
        case DataType.Int:
          if (aNullable)
            lResult = typeof(int?);
          else
            lResult = typeof(int);
          break;
        case DataType.Long:
          if (aNullable)
            lResult = typeof(long?);
          else
            lResult = typeof(long);
          break;
        // Date has no CLR type of its own and shares DateTime with DataType.DateTime.
        case DataType.Date:
          if (aNullable)
            lResult = typeof(DateTime?);
          else
            lResult = typeof(DateTime);
          break;
        case DataType.DateTime:
          if (aNullable)
            lResult = typeof(DateTime?);
          else
            lResult = typeof(DateTime);
          break;
        case DataType.Time:
          if (aNullable)
            lResult = typeof(TimeSpan?);
          else
            lResult = typeof(TimeSpan);
          break;
        case DataType.Bool:
          if (aNullable)
            lResult = typeof(bool?);
          else
            lResult = typeof(bool);
          break;
        case DataType.Decimal:
          if (aNullable)
            lResult = typeof(decimal?);
          else
            lResult = typeof(decimal);
          break;
        case DataType.Byte:
          if (aNullable)
            lResult = typeof(byte?);
          else
            lResult = typeof(byte);
          break;
        case DataType.Guid:
          if (aNullable)
            lResult = typeof(Guid?);
          else
            lResult = typeof(Guid);
          break;
        case DataType.Blob:
          lResult = typeof(byte[]);
          break;
        case DataType.Object:
          lResult = typeof(object);
          break;
        // Unlike the other mappings, an enum value without a case throws here instead of falling
        // back.
        default:
          throw new CentaurException("Incompatible DataType for Centaur system in DataTypeToSystemDataType");
      }
      return lResult;
    }


    #region DbType
    /// <summary>
    /// Maps an ADO.NET DbType to a DataType. Unlisted DbTypes such as AnsiString, Single, Currency
    /// or Object fall back to String, so a Single column is read as String, not Float.
    /// </summary>
    static public DataType DbTypeToDataType(DbType aDbType)
    {
      DataType lResult = DataType.String;
      switch (aDbType)
      {
        case DbType.String:
          lResult = DataType.String;
          break;
        case DbType.StringFixedLength:
          lResult = DataType.String;
          break;
        case DbType.Double:
          lResult = DataType.Float;
          break;
        case DbType.Int16:
          lResult = DataType.Short;
          break;
        case DbType.Int32:
          lResult = DataType.Int;
          break;
        case DbType.Int64:
          lResult = DataType.Long;
          break;
        case DbType.DateTime:
          lResult = DataType.DateTime;
          break;
        case DbType.Date:
          lResult = DataType.Date;
          break;
        case DbType.Time:
          lResult = DataType.Time;
          break;
        case DbType.Boolean:
          lResult = DataType.Bool;
          break;
        case DbType.Decimal:
          lResult = DataType.Decimal;
          break;
        case DbType.Byte:
          lResult = DataType.Byte;
          break;
        case DbType.Guid:
          lResult = DataType.Guid;
          break;
        case DbType.Binary:
          lResult = DataType.Blob;
          break;
      }
      return lResult;
    }

    /// <summary>
    /// Inverse of DbTypeToDataType for parameter creation. Text collapses to DbType.String. Object
    /// and Null have no case and fall back to DbType.String.
    /// </summary>
    static public DbType DataTypeToDbDataType(DataType aCentaurDataType)
    {
      DbType lResult = DbType.String;
      switch (aCentaurDataType)
      {
        case DataType.String:
          lResult = DbType.String;
          break;
        case DataType.Float:
          lResult = DbType.Double;
          break;
        case DataType.Text:
          lResult = DbType.String;
          break;
        case DataType.Short:
          lResult = DbType.Int16;
          break;
        case DataType.Int:
          lResult = DbType.Int32;
          break;
        case DataType.Long:
          lResult = DbType.Int64;
          break;
        case DataType.DateTime:
          lResult = DbType.DateTime;
          break;
        case DataType.Date:
          lResult = DbType.Date;
          break;
        case DataType.Time:
          lResult = DbType.Time;
          break;
        case DataType.Bool:
          lResult = DbType.Boolean;
          break;
        case DataType.Decimal:
          lResult = DbType.Decimal;
          break;
        case DataType.Byte:
          lResult = DbType.Byte;
          break;
        case DataType.Guid:
          lResult = DbType.Guid;
          break;
        case DataType.Blob:
          lResult = DbType.Binary;
          break;
      }
      return lResult;
    }
    #endregion
    #endregion

    #region Convertion of object value
    /// <summary>
    /// Convert value to correct data type
    /// Null is returned, if aValue have no included data
    /// </summary>
    /// <param name="aValue"></param>
    /// <param name="aDataType"></param>
    /// <returns></returns>
    static public object CorrectValueDataType(object aValue, DataType aDataType)
    {
      // Remains null whenever no branch below recognises the input, which callers see as "no
      // value".
      object lResultObject = null;
      // Null and DBNull short-circuit to null for every DataType. DataObject.SetValue then stores
      // DBNull.Value, so a stored value is never a null reference.
      if ((aValue == null) || (aValue is DBNull))
      {
        return null;
      }
      switch (aDataType)
      {
        // DBNull is set here but turned into null by the final check, so the Null type always
        // yields null.
        case DataType.Null:
          lResultObject = DBNull.Value;
          break;
        // Object accepts any value unchanged with no copy or conversion.
        case DataType.Object:
          lResultObject = aValue;
          break;
        case DataType.Bool:
          // support of automaticall varaiti to conversion
          if (aValue is bool)
          {
            lResultObject = (bool)aValue;
          }
          else
              if (aValue is Int32)
          {
            // Integers convert C-style, so 0 gives false and any other int, including -1, gives
            // true. Only Int32 takes this path; other integer types go to Convert.ToBoolean.
            lResultObject = ((int)aValue) != 0;
          }
          else if (aValue is string)
          {
            // Matching is case-insensitive. For example, "YES" and "T" give true. Unlisted strings
            // such as "maybe" or "" leave the result null instead of throwing.
            switch (((string)aValue).ToLowerInvariant())
            {
              case "0":
              case "false":
              case "f":
              case "no":
              case "n":
                lResultObject = false;
                break;
              case "1":
              case "true":
              case "t":
              case "yes":
              case "y":
              case "a":
                lResultObject = true;
                break;
              default:
                break;
            }
          }
          else
          {
            // Other types, such as a boxed double, go through Convert.ToBoolean, which may throw
            // for types it cannot convert.
            lResultObject = Convert.ToBoolean(aValue);
          }
          break;
        case DataType.Float:
          // support of automaticall varaiti to conversion
          if (aValue is Double)
          {
            lResultObject = (Double)aValue;
          }
          else
              if ((aValue is decimal) || (aValue is float) || (aValue is Int16) || (aValue is Int32) ||
                (aValue is Int64) || (aValue is UInt64) || (aValue is UInt32) || (aValue is UInt16) ||
                (aValue is byte))
          {
            // Numeric types are widened or converted to double. Decimal may lose precision. SByte
            // is not listed and ends as null.
            lResultObject = Convert.ToDouble(aValue);
          }
          else
              if (aValue is string)
          {
            // Strings parse with the invariant culture, so "1.5" gives 1.5 whatever the thread
            // culture. Unparseable text throws FormatException. Types not listed, such as DateTime
            // or bool, yield null.
            lResultObject = double.Parse((string)aValue, System.Globalization.CultureInfo.InvariantCulture);
          }
          break;
        case DataType.Decimal:
          // support of automaticall varaiti to conversion
          if (aValue is decimal)
          {
            lResultObject = (decimal)aValue;
          }
          else
              if ((aValue is Double) || (aValue is float) ||
                (aValue is Int16) || (aValue is Int32) ||
                (aValue is Int64) || (aValue is UInt64) ||
                (aValue is UInt32) || (aValue is UInt16) || (aValue is byte))
          {
            // Double and float convert through Convert.ToDecimal, which throws OverflowException
            // for values beyond the decimal range or for NaN.
            lResultObject = Convert.ToDecimal(aValue);
          }
          else
              if (aValue is string)
          {
            lResultObject = decimal.Parse((string)aValue, System.Globalization.CultureInfo.InvariantCulture);
          }
          break;
        case DataType.String:
          // Uses "as string", so a non-string such as the int 5 becomes null, not "5". Length
          // trimming for SizeStrict happens in DataObject.Value before this call, not here.
          lResultObject = aValue as string;
          break;
        case DataType.Text:
          lResultObject = aValue as string;
          break;
        case DataType.Byte:
          if (aValue is byte)
          {
            lResultObject = (byte)aValue;
          }
          else
              if ((aValue is Int16) || (aValue is Int32) || (aValue is Int64) ||
                (aValue is UInt64) || (aValue is UInt32) || (aValue is UInt16))
          {
            // Convert.ToByte throws OverflowException outside 0 to 255. For example, an Int32 of
            // 300 throws. Floating-point and decimal inputs are not listed and give null.
            lResultObject = Convert.ToByte(aValue);
          }
          else
              if (aValue is string)
          {
            lResultObject = byte.Parse((string)aValue, System.Globalization.CultureInfo.InvariantCulture);
          }
          break;
        case DataType.Int:
          if (aValue is int)
          {
            lResultObject = (int)aValue;
          }
          else
              if ((aValue is Int16) || (aValue is Int64) || (aValue is UInt64)
                || (aValue is UInt32) || (aValue is UInt16) || (aValue is byte))
          {
            // Widening or narrowing into Int32 is checked. A UInt32 of 4000000000 throws
            // OverflowException. Double and decimal inputs are not accepted and give null, so 3.0
            // does not become 3.
            lResultObject = Convert.ToInt32(aValue);
          }
          else
              if (aValue is string)
          {
            // Invariant-culture parse, so "12" gives 12. Text such as "12.0" throws
            // FormatException.
            lResultObject = Int32.Parse((string)aValue, System.Globalization.CultureInfo.InvariantCulture);
          }
          break;
        case DataType.Short:
          if (aValue is Int16)
          {
            lResultObject = (Int16)aValue;
          }
          else
              if ((aValue is int) || (aValue is Int64) || (aValue is UInt64)
              || (aValue is UInt32) || (aValue is UInt16) || (aValue is byte))
          {
            // Narrowing into Int16 is checked. An int of 40000 throws OverflowException, while
            // 1000 becomes a short 1000.
            lResultObject = Convert.ToInt16(aValue);
          }
          else
              if (aValue is string)
          {
            lResultObject = Int16.Parse((string)aValue, System.Globalization.CultureInfo.InvariantCulture);
          }
          break;
        case DataType.Long:
          // support of automatical conversion
          if (aValue is Int64)
          {
            lResultObject = (Int64)aValue;
          }
          else
              if ((aValue is int) || (aValue is Int16) || (aValue is UInt64)
              || (aValue is UInt32) || (aValue is UInt16) || (aValue is byte))
          {
            // Only integer inputs convert to long. A UInt64 above long.MaxValue throws
            // OverflowException.
            lResultObject = Convert.ToInt64(aValue);
          }
          else
              if (aValue is string)
          {
            lResultObject = Int64.Parse((string)aValue, System.Globalization.CultureInfo.InvariantCulture);
          }
          break;
        case DataType.Date:
          // support of automatical conversion
          if (aValue is DateTime)
          {
            // Only a DateTime is accepted, and the time part is kept as-is. Strings and other
            // types give null, so "date" text cannot be assigned directly.
            lResultObject = (DateTime)aValue;
          }
          break;
        case DataType.DateTime:
          // support of automatical conversion
          if (aValue is DateTime)
          {
            lResultObject = (DateTime)aValue;
          }
          break;
        case DataType.Time:
          // support of automatical conversion
          if (aValue is TimeSpan)
          {
            lResultObject = (TimeSpan)aValue;
          }
          else
              if (aValue is DateTime)
          {
            // A DateTime keeps only its time of day. For example, a DateTime at 13:45 yields a
            // TimeSpan of 13:45:00 and the date part is dropped.
            lResultObject = ((DateTime)aValue).TimeOfDay;
          }
          break;
        case DataType.Blob:
          if (aValue is byte[])
          {
            // Clone stores a separate array, so later changes to the caller's byte[] do not alter
            // the stored blob. Blob is the only type that throws for a wrong input type instead of
            // returning null.
            lResultObject = ((byte[])aValue).Clone();
          }
          else
          {
            throw new CentaurException("Can't assign blob data value - accept only byte[]");
          }
          break;
        case DataType.Guid:
          // support of automatically conversion
          if (aValue is Guid)
          {
            lResultObject = (Guid)aValue;
          }
          else
              if (aValue is string)
          {
            // Strings go through the Guid constructor, which throws FormatException for text it
            // cannot parse.
            lResultObject = new Guid((string)aValue);
          }
          else
          {
            throw new CentaurException("Can't recognize Guid data from value which you are trying to set");
          }
          break;
        default:
          // Reached only for enum values without a case above.
          throw new CentaurException("Unexpected DataType of param (Can't set data into Value)!");
      }

      // Single exit normalisation: DBNull from the Null case, and any input left unconverted, both
      // come back as null. Callers therefore need to test only for null.
      if ((lResultObject == null) || (lResultObject is DBNull))
      {
        return null;
      }
      else
      {
        return lResultObject;
      }
    }
    #endregion
  }
}
