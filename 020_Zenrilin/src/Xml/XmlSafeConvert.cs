using System;
using System.Collections.Generic;
using Zenrilin.Data;
using JetBrains.Annotations;
using System.Xml;

namespace Zenrilin.Xml
{
    /// <summary>
    /// XmlConvert class extension (useful in web services)
    /// </summary>
    public static class XmlSafeConvert
    {

        #region | Generic |

        public static T ToType<T>(string value, T defaultValue = default(T)) where T : struct
        {
            // A boxed struct is never null, so the dictionary entry always takes its default-value
            // branch. When the caller omits defaultValue, default(T) is used, e.g. 0 for int or
            // Guid.Empty.
            return (T) ToType(typeof(T), value, defaultValue);
        }

        public static T? ToTypeNullable<T>(string value) where T : struct
        {
            // Looking up typeof(T?) selects the nullable table, which ignores the default; null
            // here only fills the parameter. Empty or unreadable text yields null, and the cast
            // back to T? keeps it null.
            return (T?)ToType(typeof(T?), value, null);
        }

        public static string ToStringType<T>(T value, T defaultValue = default(T)) where T : struct
        {
            return ToStringType(typeof (T), value, defaultValue);
        }

        /// <summary>
        /// The fallback must box the exact target type: the table entries unbox it with a direct
        /// cast, so a boxed int given as the default for Int64 throws InvalidCastException.
        /// Unsupported types throw instead of falling back.
        /// </summary>
        public static object ToType([NotNull] Type type, string value, object defaultValue = null)
        {
            // String needs no conversion. A non-string default turns into null through the 'as'
            // cast, so a missing string value comes back as null in that case.
            if (type == typeof (String))
                return value ?? defaultValue as string;

            Func<string, object, object> toType;
            // Plain value types and their Nullable forms are distinct keys, so the order of the
            // two lookups never changes which entry wins. Byte[] is only in the plain table.
            if (_ToType.TryGetValue(type, out toType))
                return toType(value, defaultValue);
            Func<string, object> toTypeNullable;
            if (_ToTypeNullable.TryGetValue(type, out toTypeNullable))
                return toTypeNullable(value);
            // Unlike bad input text, an unknown target type is treated as a programming error and
            // always throws.
            throw new NotSupportedException("Type '" + type.FullName + "' is not supported for xml conversions.");
        }

        /// <summary>
        /// The default must be boxed as the underlying type, for example a long for Int64, or the
        /// entry's unboxing cast throws.
        /// </summary>
        public static string ToStringType([NotNull] Type type, object value, object defaultValue = null)
        {
            // Non-string values are not formatted here; the 'as' cast gives null for them.
            if (type == typeof(String))
                return value as string;

            // Nullable<T> is reduced to T so that int? shares the Int32 entry; the formatting
            // methods already treat a null value as "no value". Open generic definitions are left
            // alone and fall through to the NotSupportedException.
            if (type.IsGenericType && !type.IsGenericTypeDefinition && type.GetGenericTypeDefinition() == typeof(Nullable<>))
                type = type.GetGenericArguments()[0];

            Func<object, object, string> toString;
            if (_ToString.TryGetValue(type, out toString))
                return toString(value, defaultValue);
            throw new NotSupportedException("Type '" + type.FullName + "' is not supported for xml conversions.");
        }

        /// <summary>
        /// Each entry picks the one-argument overload when no default is given, which falls back to
        /// the type's zero value, and otherwise unboxes the default. For Byte[] an empty or null
        /// string yields the default array, but text that is not valid Base64 makes
        /// Convert.FromBase64String throw FormatException; that is not caught here.
        /// </summary>
        [NotNull]
        static readonly Dictionary<Type, Func<string, object, object>> _ToType = new Dictionary<Type, Func<string, object, object>>
                                                                                     {
                                                                                         { typeof(UInt16), (o, d) => d == null ? ToUInt16(o) : ToUInt16(o, (ushort) d) },
                                                                                         { typeof(Int16), (o, d) => d == null ? ToInt16(o) : ToInt16(o, (short) d) },
                                                                                         { typeof(UInt32), (o, d) => d == null ? ToUInt32(o) : ToUInt32(o, (uint)d) },
                                                                                         { typeof(Int32), (o, d) => d == null ? ToInt32(o) : ToInt32(o, (int)d) },
                                                                                         { typeof(UInt64), (o, d) => d == null ? ToUInt64(o) : ToUInt64(o, (ulong)d) },
                                                                                         { typeof(Int64), (o, d) => d == null ? ToInt64(o) : ToInt64(o, (long)d) },
                                                                                         { typeof(Byte), (o, d) => d == null ? ToByte(o) : ToByte(o, (byte)d) },
                                                                                         { typeof(SByte), (o, d) => d == null ? ToSByte(o) : ToSByte(o, (sbyte)d) },
                                                                                         { typeof(Decimal), (o, d) => d == null ? ToDecimal(o) : ToDecimal(o, (decimal)d) },
                                                                                         { typeof(Double), (o, d) => d == null ? ToDouble(o) : ToDouble(o, (double)d) },
                                                                                         { typeof(Single), (o, d) => d == null ? ToSingle(o) : ToSingle(o, (float)d) },
                                                                                         { typeof(Boolean), (o, d) => d == null ? ToBoolean(o) : ToBoolean(o, (bool)d) },
                                                                                         { typeof(Guid), (o, d) => d == null ? ToGuid(o) : ToGuid(o, (Guid)d) },
                                                                                         { typeof(TimeSpan), (o, d) => d == null ? ToTimeSpan(o) : ToTimeSpan(o, (TimeSpan)d) },
                                                                                         { typeof(DateTime), (o, d) => d == null ? ToDateTime(o) : ToDateTime(o, (DateTime)d) },
                                                                                         { typeof(Byte[]), (o, d) => !string.IsNullOrEmpty(o) ? Convert.FromBase64String(o) : (byte[])d },
                                                                                     };

        /// <summary>
        /// As with parsing, a null default selects the overload that writes an empty string for a
        /// missing value. For Byte[] the value must really be a byte array or the cast throws, and
        /// a null array returns the default text as given, possibly null.
        /// </summary>
        [NotNull]
        static readonly Dictionary<Type, Func<object, object, string>> _ToString = new Dictionary<Type, Func<object, object, string>>
                                                                                     {
                                                                                         { typeof(UInt16), (o, d) => d == null ? ToStringUInt16(o) : ToStringUInt16(o, (ushort) d) },
                                                                                         { typeof(Int16), (o, d) => d == null ? ToStringInt16(o) : ToStringInt16(o, (short) d) },
                                                                                         { typeof(UInt32), (o, d) => d == null ? ToStringUInt32(o) : ToStringUInt32(o, (uint)d) },
                                                                                         { typeof(Int32), (o, d) => d == null ? ToStringInt32(o) : ToStringInt32(o, (int)d) },
                                                                                         { typeof(UInt64), (o, d) => d == null ? ToStringUInt64(o) : ToStringUInt64(o, (ulong)d) },
                                                                                         { typeof(Int64), (o, d) => d == null ? ToStringInt64(o) : ToStringInt64(o, (long)d) },
                                                                                         { typeof(Byte), (o, d) => d == null ? ToStringByte(o) : ToStringByte(o, (byte)d) },
                                                                                         { typeof(SByte), (o, d) => d == null ? ToStringSByte(o) : ToStringSByte(o, (sbyte)d) },
                                                                                         { typeof(Decimal), (o, d) => d == null ? ToStringDecimal(o) : ToStringDecimal(o, (decimal)d) },
                                                                                         { typeof(Double), (o, d) => d == null ? ToStringDouble(o) : ToStringDouble(o, (double)d) },
                                                                                         { typeof(Single), (o, d) => d == null ? ToStringSingle(o) : ToStringSingle(o, (float)d) },
                                                                                         { typeof(Boolean), (o, d) => d == null ? ToStringBoolean(o) : ToStringBoolean(o, (bool)d) },
                                                                                         { typeof(Guid), (o, d) => d == null ? ToStringGuid(o) : ToStringGuid(o, (Guid)d) },
                                                                                         { typeof(TimeSpan), (o, d) => d == null ? ToStringTimeSpan(o) : ToStringTimeSpan(o, (TimeSpan)d) },
                                                                                         { typeof(DateTime), (o, d) => d == null ? ToStringDateTime(o) : ToStringDateTime(o, (DateTime)d) },
                                                                                         { typeof(Byte[]), (o, d) => o != null ? Convert.ToBase64String((byte[])o) : (string)d },
                                                                                     };

        /// <summary>
        /// These entries have no default parameter, so empty or unreadable text always maps to
        /// null. Byte[] has no entry because an array is already nullable.
        /// </summary>
        [NotNull]
        static readonly Dictionary<Type, Func<string, object>> _ToTypeNullable = new Dictionary<Type, Func<string, object>>
                                                                                     {
                                                                                         { typeof(UInt16?), o => ToUInt16Nullable(o) },
                                                                                         { typeof(Int16?), o => ToInt16Nullable(o) },
                                                                                         { typeof(UInt32?), o => ToUInt32Nullable(o) },
                                                                                         { typeof(Int32?), o => ToInt32Nullable(o) },
                                                                                         { typeof(UInt64?), o => ToUInt64Nullable(o) },
                                                                                         { typeof(Int64?), o => ToInt64Nullable(o) },
                                                                                         { typeof(Byte?), o => ToByteNullable(o) },
                                                                                         { typeof(SByte?), o => ToSByteNullable(o) },
                                                                                         { typeof(Decimal?), o => ToDecimalNullable(o) },
                                                                                         { typeof(Double?), o => ToDoubleNullable(o) },
                                                                                         { typeof(Single?), o => ToSingleNullable(o) },
                                                                                         { typeof(Boolean?), o => ToBooleanNullable(o) },
                                                                                         { typeof(Guid?), o => ToGuidNullable(o) },
                                                                                         { typeof(TimeSpan?), o => ToTimeSpanNullable(o) },
                                                                                         { typeof(DateTime?), o => ToDateTimeNullable(o) },
                                                                                     };

        #endregion


        #region | Int32s |

        /// <summary>
        /// Returns Int32 value converted from its String representation
        /// or 0 (if empty or can't be recognized).
        /// </summary>
        public static int ToInt32(string aValue)
        {

            // Empty and null input are answered before the try, so the common "element absent"
            // case costs no exception.
            if (string.IsNullOrEmpty(aValue))
                return 0;
            // XmlConvert follows the XML Schema lexical form with invariant rules: "1,000" or
            // "12.5" is not an integer and falls back. Out-of-range text such as "3000000000" also
            // lands in the catch and gives 0.
            try
            {
                return XmlConvert.ToInt32(aValue);
            }
            catch
            {
                return 0;
            }
        }

        /// <summary>
        /// Returns Int32 value converted from its String representation
        /// or defaultValue (if can't be recognized). 
        /// </summary>
        public static int ToInt32(string aValue, int aDefaultValue)
        {
            // Unlike the summary's wording, empty or null input also returns aDefaultValue, not
            // only unreadable text.
            if (string.IsNullOrEmpty(aValue))
                return aDefaultValue;
            try
            {
                return XmlConvert.ToInt32(aValue);
            }
            catch
            {
                return aDefaultValue;
            }
        }

        /// <summary>
        /// Converts xml string to Nullable type handing empty or unrecognized values to Nulls.
        /// </summary>
        public static int? ToInt32Nullable(string aValue)
        {
            // null means either absent or unparseable; the two cases are not distinguished.
            if (string.IsNullOrEmpty(aValue))
                return null;
            try
            {
                return XmlConvert.ToInt32(aValue);
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Converts the specified Int32 value to a string.
        /// in case the value is null returns an empty string.
        /// </summary>
        public static string ToStringInt32(this object aValue)
        {
            // A missing value writes an empty string, which the Int32 parsers read back as 0 or as
            // null in the Nullable variant.
            var nullable = DataUtils.GetNullable<int>(aValue);
            if (nullable != null)
                return XmlConvert.ToString(nullable.Value);
            return string.Empty;
        }

        /// <summary>
        /// Converts the specified Int32 value to a string.
        /// in case the value is null returns aDefaultValue.
        /// </summary>
        public static string ToStringInt32(object aValue, int aDefaultValue)
        {
            // A missing value writes the default's text instead, so the output is never empty.
            var nullable = DataUtils.GetNullable<int>(aValue);
            if (nullable != null)
                return XmlConvert.ToString(nullable.Value);
            return XmlConvert.ToString(aDefaultValue);
        }
        #endregion

        #region | UInt32s |

        /// <summary>
        /// Returns UInt32 value converted from its String representation
        /// or 0 (if empty or can't be recognized).
        /// </summary>
        public static uint ToUInt32(string aValue)
        {
            // Negative text such as "-1" cannot be represented as UInt32 and falls back to 0.
            if (string.IsNullOrEmpty(aValue))
                return 0;
            try
            {
                return XmlConvert.ToUInt32(aValue);
            }
            catch
            {
                return 0;
            }
        }

        /// <summary>
        /// Returns UInt32 value converted from its String representation
        /// or defaultValue (if can't be recognized). 
        /// </summary>
        public static uint ToUInt32(string aValue, uint aDefaultValue)
        {
            // Empty, null, negative or out-of-range input all return aDefaultValue.
            if (string.IsNullOrEmpty(aValue))
                return aDefaultValue;
            try
            {
                return XmlConvert.ToUInt32(aValue);
            }
            catch
            {
                return aDefaultValue;
            }
        }

        /// <summary>
        /// Converts xml string to Nullable type handing empty or unrecognized values to Nulls.
        /// </summary>
        public static uint? ToUInt32Nullable(string aValue)
        {
            // Overflow beyond 4294967295 also yields null rather than an error.
            if (string.IsNullOrEmpty(aValue))
                return null;
            try
            {
                return XmlConvert.ToUInt32(aValue);
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Converts the specified UInt32 value to a string.
        /// in case the value is null returns an empty string.
        /// </summary>
        public static string ToStringUInt32(object aValue)
        {
            // Empty output for a missing value round-trips to 0, or to null through
            // ToUInt32Nullable.
            var nullable = DataUtils.GetNullable<uint>(aValue);
            if (nullable != null)
                return XmlConvert.ToString(nullable.Value);
            return string.Empty;
        }

        /// <summary>
        /// Converts the specified UInt32 value to a string.
        /// in case the value is null returns aDefaultValue.
        /// </summary>
        public static string ToStringUInt32(object aValue, uint aDefaultValue)
        {
            // The default is written in place of a missing value, so a reader cannot tell the two
            // apart.
            var nullable = DataUtils.GetNullable<uint>(aValue);
            if (nullable != null)
                return XmlConvert.ToString(nullable.Value);
            return XmlConvert.ToString(aDefaultValue);
        }
        #endregion


        #region | Int16s |

        /// <summary>
        /// Returns Int16 value converted from its String representation
        /// or 0 (if empty or can't be recognized).
        /// </summary>
        public static short ToInt16(string aValue)
        {
            // Int16 range is -32768 to 32767; "40000" overflows and gives 0.
            if (string.IsNullOrEmpty(aValue))
                return 0;
            try
            {
                return XmlConvert.ToInt16(aValue);
            }
            catch
            {
                return 0;
            }
        }

        /// <summary>
        /// Returns Int16 value converted from its String representation
        /// or defaultValue (if can't be recognized). 
        /// </summary>
        public static short ToInt16(string aValue, short aDefaultValue)
        {
            // Empty, null and overflowing input all return aDefaultValue.
            if (string.IsNullOrEmpty(aValue))
                return aDefaultValue;
            try
            {
                return XmlConvert.ToInt16(aValue);
            }
            catch
            {
                return aDefaultValue;
            }
        }

        /// <summary>
        /// Converts xml string to Nullable type handing empty or unrecognized values to Nulls.
        /// </summary>
        public static short? ToInt16Nullable(string aValue)
        {
            // Overflow yields null, like any other unreadable text.
            if (string.IsNullOrEmpty(aValue))
                return null;
            try
            {
                return XmlConvert.ToInt16(aValue);
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Converts the specified Int16 value to a string.
        /// in case the value is null returns an empty string.
        /// </summary>
        public static string ToStringInt16(object aValue)
        {
            // A missing value writes an empty string.
            var nullable = DataUtils.GetNullable<short>(aValue);
            if (nullable != null)
                return XmlConvert.ToString(nullable.Value);
            return string.Empty;
        }

        /// <summary>
        /// Converts the specified Int16 value to a string.
        /// in case the value is null returns aDefaultValue.
        /// </summary>
        public static string ToStringInt16(object aValue, short aDefaultValue)
        {
            // A missing value writes the default's text.
            var nullable = DataUtils.GetNullable<short>(aValue);
            if (nullable != null)
                return XmlConvert.ToString(nullable.Value);
            return XmlConvert.ToString(aDefaultValue);
        }
        #endregion

        #region | UInt16s |

        /// <summary>
        /// Returns UInt16 value converted from its String representation
        /// or 0 (if empty or can't be recognized).
        /// </summary>
        public static ushort ToUInt16(string aValue)
        {
            // UInt16 range is 0 to 65535; "70000" or "-1" gives 0.
            if (string.IsNullOrEmpty(aValue))
                return 0;
            try
            {
                return XmlConvert.ToUInt16(aValue);
            }
            catch
            {
                return 0;
            }
        }

        /// <summary>
        /// Returns UInt16 value converted from its String representation
        /// or defaultValue (if can't be recognized). 
        /// </summary>
        public static ushort ToUInt16(string aValue, ushort aDefaultValue)
        {
            // Empty, null and out-of-range input all return aDefaultValue.
            if (string.IsNullOrEmpty(aValue))
                return aDefaultValue;
            try
            {
                return XmlConvert.ToUInt16(aValue);
            }
            catch
            {
                return aDefaultValue;
            }
        }

        /// <summary>
        /// Converts xml string to Nullable type handing empty or unrecognized values to Nulls.
        /// </summary>
        public static ushort? ToUInt16Nullable(string aValue)
        {
            // Out-of-range input yields null.
            if (string.IsNullOrEmpty(aValue))
                return null;
            try
            {
                return XmlConvert.ToUInt16(aValue);
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Converts the specified UInt16 value to a string.
        /// in case the value is null returns an empty string.
        /// </summary>
        public static string ToStringUInt16(object aValue)
        {
            // A missing value writes an empty string.
            var nullable = DataUtils.GetNullable<ushort>(aValue);
            if (nullable != null)
                return XmlConvert.ToString(nullable.Value);
            return string.Empty;
        }

        /// <summary>
        /// Converts the specified UInt16 value to a string.
        /// in case the value is null returns aDefaultValue.
        /// </summary>
        public static string ToStringUInt16(object aValue, ushort aDefaultValue)
        {
            // A missing value writes the default's text.
            var nullable = DataUtils.GetNullable<ushort>(aValue);
            if (nullable != null)
                return XmlConvert.ToString(nullable.Value);
            return XmlConvert.ToString(aDefaultValue);
        }
        #endregion


        #region | Int64s |

        /// <summary>
        /// Returns Int64 value converted from its String representation
        /// or 0 (if empty or can't be recognized).
        /// </summary>
        public static long ToInt64(string aValue)
        {
            // Overflow beyond the Int64 range falls into the catch and gives 0.
            if (string.IsNullOrEmpty(aValue))
                return 0;
            try
            {
                return XmlConvert.ToInt64(aValue);
            }
            catch
            {
                return 0;
            }
        }

        /// <summary>
        /// Returns Int64 value converted from its String representation
        /// or defaultValue (if can't be recognized). 
        /// </summary>
        public static long ToInt64(string aValue, long aDefaultValue)
        {
            // Empty, null and unreadable input return aDefaultValue.
            if (string.IsNullOrEmpty(aValue))
                return aDefaultValue;
            try
            {
                return XmlConvert.ToInt64(aValue);
            }
            catch
            {
                return aDefaultValue;
            }
        }

        /// <summary>
        /// Converts xml string to Nullable type handing empty or unrecognized values to Nulls.
        /// </summary>
        public static long? ToInt64Nullable(string aValue)
        {
            // Unreadable input yields null.
            if (string.IsNullOrEmpty(aValue))
                return null;
            try
            {
                return XmlConvert.ToInt64(aValue);
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Converts the specified Int64 value to a string.
        /// in case the value is null returns an empty string.
        /// </summary>
        public static string ToStringInt64(object aValue)
        {
            // A missing value writes an empty string.
            var nullable = DataUtils.GetNullable<long>(aValue);
            if (nullable != null)
                return XmlConvert.ToString(nullable.Value);
            return string.Empty;
        }

        /// <summary>
        /// Converts the specified Int64 value to a string.
        /// in case the value is null returns aDefaultValue.
        /// </summary>
        public static string ToStringInt64(object aValue, long aDefaultValue)
        {
            // A missing value writes the default's text.
            var nullable = DataUtils.GetNullable<long>(aValue);
            if (nullable != null)
                return XmlConvert.ToString(nullable.Value);
            return XmlConvert.ToString(aDefaultValue);
        }
        /// <summary>
        /// Converts the specified Int64 value to a string.
        /// in case the value is null returns aDefaultValue.
        /// </summary>
        [Obsolete("Typo error - should be 'ToStringInt64'")]
        public static string ToStringByte(object aValue, long aDefaultValue)
        {
            // Despite its Byte name, this overload reads the value and the default as Int64 by
            // forwarding. A call with a long default binds here, while a byte default binds to the
            // Byte overload.
            return ToStringInt64(aValue, aDefaultValue);
        }
        #endregion

        #region | UInt64s |

        /// <summary>
        /// Returns UInt64 value converted from its String representation
        /// or 0 (if empty or can't be recognized).
        /// </summary>
        public static ulong ToUInt64(string aValue)
        {
            // "-1" is outside UInt64 and gives 0, as does anything above 18446744073709551615.
            if (string.IsNullOrEmpty(aValue))
                return 0;
            try
            {
                return XmlConvert.ToUInt64(aValue);
            }
            catch
            {
                return 0;
            }
        }

        /// <summary>
        /// Returns UInt64 value converted from its String representation
        /// or defaultValue (if can't be recognized). 
        /// </summary>
        public static ulong ToUInt64(string aValue, ulong aDefaultValue)
        {
            // Empty, null and out-of-range input return aDefaultValue.
            if (string.IsNullOrEmpty(aValue))
                return aDefaultValue;
            try
            {
                return XmlConvert.ToUInt64(aValue);
            }
            catch
            {
                return aDefaultValue;
            }
        }

        /// <summary>
        /// Converts xml string to Nullable type handing empty or unrecognized values to Nulls.
        /// </summary>
        public static ulong? ToUInt64Nullable(string aValue)
        {
            // Out-of-range input yields null.
            if (string.IsNullOrEmpty(aValue))
                return null;
            try
            {
                return XmlConvert.ToUInt64(aValue);
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Converts the specified UInt64 value to a string.
        /// in case the value is null returns an empty string.
        /// </summary>
        public static string ToStringUInt64(object aValue)
        {
            // A missing value writes an empty string.
            var nullable = DataUtils.GetNullable<ulong>(aValue);
            if (nullable != null)
                return XmlConvert.ToString(nullable.Value);
            return string.Empty;
        }

        /// <summary>
        /// Converts the specified UInt64 value to a string.
        /// in case the value is null returns aDefaultValue.
        /// </summary>
        public static string ToStringUInt64(object aValue, ulong aDefaultValue)
        {
            // A missing value writes the default's text.
            var nullable = DataUtils.GetNullable<ulong>(aValue);
            if (nullable != null)
                return XmlConvert.ToString(nullable.Value);
            return XmlConvert.ToString(aDefaultValue);
        }
        #endregion


        #region | SBytes |

        /// <summary>
        /// Returns SByte value converted from its String representation
        /// or 0 (if empty or can't be recognized).
        /// </summary>
        public static sbyte ToSByte(string aValue)
        {
            // SByte range is -128 to 127; "200" overflows and gives 0.
            if (string.IsNullOrEmpty(aValue))
                return 0;
            try
            {
                return XmlConvert.ToSByte(aValue);
            }
            catch
            {
                return 0;
            }
        }

        /// <summary>
        /// Returns SByte value converted from its String representation
        /// or defaultValue (if can't be recognized). 
        /// </summary>
        public static sbyte ToSByte(string aValue, sbyte aDefaultValue)
        {
            // Empty, null and out-of-range input return aDefaultValue.
            if (string.IsNullOrEmpty(aValue))
                return aDefaultValue;
            try
            {
                return XmlConvert.ToSByte(aValue);
            }
            catch
            {
                return aDefaultValue;
            }
        }

        /// <summary>
        /// Converts xml string to Nullable type handing empty or unrecognized values to Nulls.
        /// </summary>
        public static sbyte? ToSByteNullable(string aValue)
        {
            // Out-of-range input yields null.
            if (string.IsNullOrEmpty(aValue))
                return null;
            try
            {
                return XmlConvert.ToSByte(aValue);
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Converts the specified SByte value to a string.
        /// in case the value is null returns an empty string.
        /// </summary>
        public static string ToStringSByte(object aValue)
        {
            // A missing value writes an empty string.
            var nullable = DataUtils.GetNullable<sbyte>(aValue);
            if (nullable != null)
                return XmlConvert.ToString(nullable.Value);
            return string.Empty;
        }

        /// <summary>
        /// Converts the specified SByte value to a string.
        /// in case the value is null returns aDefaultValue.
        /// </summary>
        public static string ToStringSByte(object aValue, sbyte aDefaultValue)
        {
            // A missing value writes the default's text.
            var nullable = DataUtils.GetNullable<sbyte>(aValue);
            if (nullable != null)
                return XmlConvert.ToString(nullable.Value);
            return XmlConvert.ToString(aDefaultValue);
        }
        #endregion

        #region | Bytes |

        /// <summary>
        /// Returns Byte value converted from its String representation
        /// or 0 (if empty or can't be recognized).
        /// </summary>
        public static byte ToByte(string aValue)
        {
            // Byte range is 0 to 255; "256" or "-1" gives 0. This parses a single decimal number,
            // not Base64.
            if (string.IsNullOrEmpty(aValue))
                return 0;
            try
            {
                return XmlConvert.ToByte(aValue);
            }
            catch
            {
                return 0;
            }
        }

        /// <summary>
        /// Returns Byte value converted from its String representation
        /// or defaultValue (if can't be recognized). 
        /// </summary>
        public static byte ToByte(string aValue, byte aDefaultValue)
        {
            // Empty, null and out-of-range input return aDefaultValue.
            if (string.IsNullOrEmpty(aValue))
                return aDefaultValue;
            try
            {
                return XmlConvert.ToByte(aValue);
            }
            catch
            {
                return aDefaultValue;
            }
        }

        /// <summary>
        /// Converts xml string to Nullable type handing empty or unrecognized values to Nulls.
        /// </summary>
        public static byte? ToByteNullable(string aValue)
        {
            // Out-of-range input yields null.
            if (string.IsNullOrEmpty(aValue))
                return null;
            try
            {
                return XmlConvert.ToByte(aValue);
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Converts the specified Byte value to a string.
        /// in case the value is null returns an empty string.
        /// </summary>
        public static string ToStringByte(object aValue)
        {
            // A missing value writes an empty string.
            var nullable = DataUtils.GetNullable<byte>(aValue);
            if (nullable != null)
                return XmlConvert.ToString(nullable.Value);
            return string.Empty;
        }

        /// <summary>
        /// Converts the specified Byte value to a string.
        /// in case the value is null returns aDefaultValue.
        /// </summary>
        public static string ToStringByte(object aValue, byte aDefaultValue)
        {
            // A missing value writes the default's text.
            var nullable = DataUtils.GetNullable<byte>(aValue);
            if (nullable != null)
                return XmlConvert.ToString(nullable.Value);
            return XmlConvert.ToString(aDefaultValue);
        }
        #endregion


        #region | Decimals |

        /// <summary>
        /// Returns Decimal value converted from its String representation
        /// or 0 (if empty or can't be recognized).
        /// </summary>
        public static decimal ToDecimal(string aValue)
        {
            // The decimal separator is always '.', regardless of the current culture; "1,5" is
            // unreadable and gives zero.
            if (string.IsNullOrEmpty(aValue))
                return decimal.Zero;
            try
            {
                return XmlConvert.ToDecimal(aValue);
            }
            catch
            {
                return decimal.Zero;
            }
        }

        /// <summary>
        /// Returns Decimal value converted from its String representation
        /// or defaultValue (if can't be recognized). 
        /// </summary>
        public static decimal ToDecimal(string aValue, decimal aDefaultValue)
        {
            // Empty, null and unreadable input return aDefaultValue.
            if (string.IsNullOrEmpty(aValue))
                return aDefaultValue;
            try
            {
                return XmlConvert.ToDecimal(aValue);
            }
            catch
            {
                return aDefaultValue;
            }
        }

        /// <summary>
        /// Converts xml string to Nullable type handing empty or unrecognized values to Nulls.
        /// </summary>
        public static decimal? ToDecimalNullable(string aValue)
        {
            // Unreadable input yields null.
            if (string.IsNullOrEmpty(aValue))
                return null;
            try
            {
                return XmlConvert.ToDecimal(aValue);
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Converts the specified Decimal value to a string.
        /// In case the value is null returns an empty string.
        /// </summary>
        public static string ToStringDecimal(this object aValue)
        {
            // The output uses invariant formatting, so it reads back the same under any culture.
            var nullable = DataUtils.GetNullable<decimal>(aValue);
            if (nullable != null)
                return XmlConvert.ToString(nullable.Value);
            return string.Empty;
        }

        /// <summary>
        /// Converts the specified Decimal value to a string.
        /// In case the value is null returns aDefaultValue.
        /// </summary>
        public static string ToStringDecimal(object aValue, decimal aDefaultValue)
        {
            // A missing value writes the default's text.
            var nullable = DataUtils.GetNullable<decimal>(aValue);
            if (nullable != null)
                return XmlConvert.ToString(nullable.Value);
            return XmlConvert.ToString(aDefaultValue);
        }
        #endregion


        #region | Doubles |

        /// <summary>
        /// Returns Double value converted from its String representation
        /// or 0 (if empty or can't be recognized).
        /// </summary>
        public static double ToDouble(string aValue)
        {
            // XML Schema spellings "INF", "-INF" and "NaN" parse to the special values; any other
            // unreadable text gives 0.
            if (string.IsNullOrEmpty(aValue))
                return 0d;
            try
            {
                return XmlConvert.ToDouble(aValue);
            }
            catch
            {
                return 0d;
            }
        }

        /// <summary>
        /// Returns Double value converted from its String representation
        /// or defaultValue (if can't be recognized). 
        /// </summary>
        public static double ToDouble(string aValue, double aDefaultValue)
        {
            // Empty, null and unreadable input return aDefaultValue.
            if (string.IsNullOrEmpty(aValue))
                return aDefaultValue;
            try
            {
                return XmlConvert.ToDouble(aValue);
            }
            catch
            {
                return aDefaultValue;
            }
        }

        /// <summary>
        /// Converts xml string to Nullable type handing empty or unrecognized values to Nulls.
        /// </summary>
        public static double? ToDoubleNullable(string aValue)
        {
            // Unreadable input yields null; "NaN" is a value, not null.
            if (string.IsNullOrEmpty(aValue))
                return null;
            try
            {
                return XmlConvert.ToDouble(aValue);
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Converts the specified Double value to a string.
        /// In case the value is null returns an empty string.
        /// </summary>
        public static string ToStringDouble(object aValue)
        {
            // Special values are written as "INF", "-INF" or "NaN", which the parsers above
            // accept.
            var nullable = DataUtils.GetNullable<double>(aValue);
            if (nullable != null)
                return XmlConvert.ToString(nullable.Value);
            return string.Empty;
        }

        /// <summary>
        /// Converts the specified Double value to a string.
        /// In case the value is null returns aDefaultValue.
        /// </summary>
        public static string ToStringDouble(object aValue, double aDefaultValue)
        {
            // A missing value writes the default's text.
            var nullable = DataUtils.GetNullable<double>(aValue);
            if (nullable != null)
                return XmlConvert.ToString(nullable.Value);
            return XmlConvert.ToString(aDefaultValue);
        }
        #endregion


        #region | Floats |

        /// <summary>
        /// Returns Float value converted from its String representation
        /// or 0 (if empty or can't be recognized).
        /// </summary>
        public static float ToSingle(string aValue)
        {
            // Same lexical rules as Double. Values beyond float range are not turned into an error
            // here; anything XmlConvert rejects gives 0.
            if (string.IsNullOrEmpty(aValue))
                return 0f;
            try
            {
                return XmlConvert.ToSingle(aValue);
            }
            catch
            {
                return 0f;
            }
        }

        /// <summary>
        /// Returns Float value converted from its String representation
        /// or defaultValue (if can't be recognized). 
        /// </summary>
        public static float ToSingle(string aValue, float aDefaultValue)
        {
            // Empty, null and unreadable input return aDefaultValue.
            if (string.IsNullOrEmpty(aValue))
                return aDefaultValue;
            try
            {
                return XmlConvert.ToSingle(aValue);
            }
            catch
            {
                return aDefaultValue;
            }
        }

        /// <summary>
        /// Converts xml string to Nullable type handing empty or unrecognized values to Nulls.
        /// </summary>
        public static float? ToSingleNullable(string aValue)
        {
            // Unreadable input yields null.
            if (string.IsNullOrEmpty(aValue))
                return null;
            try
            {
                return XmlConvert.ToSingle(aValue);
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Converts the specified Float value to a string.
        /// in case the value is null returns an empty string.
        /// </summary>
        public static string ToStringSingle(object aValue)
        {
            // A missing value writes an empty string.
            var nullable = DataUtils.GetNullable<float>(aValue);
            if (nullable != null)
                return XmlConvert.ToString(nullable.Value);
            return string.Empty;
        }

        /// <summary>
        /// Converts the specified Float value to a string.
        /// in case the value is null returns aDefaultValue.
        /// </summary>
        public static string ToStringSingle(object aValue, float aDefaultValue)
        {
            // A missing value writes the default's text.
            var nullable = DataUtils.GetNullable<float>(aValue);
            if (nullable != null)
                return XmlConvert.ToString(nullable.Value);
            return XmlConvert.ToString(aDefaultValue);
        }
        #endregion


        #region | Booleans |

        /// <summary>
        /// Parses boolean value ignoring case: true/1/yes/y/t and false/0/no/n/f.
        /// Returns null if value can't be recognized.
        /// </summary>
        public static bool? ParseBooleanNullable(string aValue)
        {
            // Matching is ordinal and ignores case, so "TRUE", "Yes" and "y" are accepted.
            // Surrounding whitespace is not trimmed: " true" is unrecognised.
            var comparer = StringComparer.OrdinalIgnoreCase;
            // A null input equals none of the literals, so null falls through to the null result
            // without an exception.
            if (comparer.Equals(aValue, "true") || comparer.Equals(aValue, "1") || comparer.Equals(aValue, "yes")
                || comparer.Equals(aValue, "y") || comparer.Equals(aValue, "t"))
                return true;
            if (comparer.Equals(aValue, "false") || comparer.Equals(aValue, "0") || comparer.Equals(aValue, "no")
                || comparer.Equals(aValue, "n") || comparer.Equals(aValue, "f"))
                return false;
            // Anything else, including an empty string or "2", is reported as unrecognised.
            return null;
        }

        /// <summary>
        /// Parses boolean value. <seealso cref="ParseBooleanNullable"/>
        /// </summary>
        /// <exception cref="ZenrilinException">If can't parse value</exception>
        public static bool ParseBoolean(string aValue)
        {
            // This is the strict variant: unrecognised text throws ZenrilinException instead of
            // falling back.
            var boolValue = ParseBooleanNullable(aValue);
            if (boolValue == null) 
                throw new ZenrilinException(string.Format("Can't recognize bool value from '{0}'", aValue));
            return boolValue.Value;
        }

        /// <summary>
        /// Returns Boolean value converted from its String representation
        /// or false (if can't be recognized).
        /// </summary>
        public static bool ToBoolean(string aValue)
        {
            // Both unrecognised and empty text become false.
            return ParseBooleanNullable(aValue) ?? false;
        }

        /// <summary>
        /// Returns Boolean value converted from its String representation
        /// or defaultValue (if can't be recognized). 
        /// </summary>
        public static bool ToBoolean(string aValue, bool aDefaultValue)
        {
            // The accepted set is wider than XmlConvert.ToBoolean's, e.g. "yes" and "t" are also
            // accepted.
            return ParseBooleanNullable(aValue) ?? aDefaultValue;
        }

        /// <summary>
        /// Converts xml string to Nullable type handing empty or unrecognized values to Nulls.
        /// </summary>
        public static bool? ToBooleanNullable(string aValue)
        {
            // Empty and unrecognised text both give null.
            return ParseBooleanNullable(aValue);
        }
        
        /// <summary>
        /// Converts the specified Boolean value to a string.
        /// in case the value is null returns an empty string.
        /// </summary>
        public static string ToStringBoolean(this object aValue)
        {
            // XmlConvert writes "true" or "false", both of which ParseBooleanNullable reads back.
            var nullable = DataUtils.GetNullable<bool>(aValue);
            if (nullable != null)
                return XmlConvert.ToString(nullable.Value);
            return string.Empty;
        }

        /// <summary>
        /// Converts the specified Boolean value to a string.
        /// in case the value is null returns aDefaultValue.
        /// </summary>
        public static string ToStringBoolean(object aValue, bool aDefaultValue)
        {
            // A missing value writes the default's "true" or "false".
            var nullable = DataUtils.GetNullable<bool>(aValue);
            if (nullable != null)
                return XmlConvert.ToString(nullable.Value);
            return XmlConvert.ToString(aDefaultValue);
        }
        #endregion


        #region | Guids |

        /// <summary>
        /// Returns Guid value converted from its String representation
        /// or Guid.Empty (if empty or can't be recognized).
        /// </summary>
        public static Guid ToGuid(string aValue)
        {
            // Guid.Empty is the fallback for both absent and unreadable text, so it cannot be told
            // apart from a real empty identifier.
            if (string.IsNullOrEmpty(aValue))
                return Guid.Empty;
            try
            {
                return XmlConvert.ToGuid(aValue);
            }
            catch
            {
                return Guid.Empty;
            }
        }

        /// <summary>
        /// Returns Guid value converted from its String representation
        /// or defaultValue (if can't be recognized). 
        /// </summary>
        public static Guid ToGuid(string aValue, Guid aDefaultValue)
        {
            // Empty, null and unreadable input return aDefaultValue.
            if (string.IsNullOrEmpty(aValue))
                return aDefaultValue;
            try
            {
                return XmlConvert.ToGuid(aValue);
            }
            catch
            {
                return aDefaultValue;
            }
        }

        /// <summary>
        /// Converts xml string to Nullable type handing empty or unrecognized values to Nulls.
        /// </summary>
        public static Guid? ToGuidNullable(string aValue)
        {
            // Unreadable input yields null.
            if (string.IsNullOrEmpty(aValue))
                return null;
            try
            {
                return XmlConvert.ToGuid(aValue);
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Converts the specified Guid value to a string.
        /// in case the value is null returns an empty string.
        /// </summary>
        public static string ToStringGuid(object aValue)
        {
            // A missing value writes an empty string.
            var nullable = DataUtils.GetNullable<Guid>(aValue);
            if (nullable != null)
                return XmlConvert.ToString(nullable.Value);
            return string.Empty;
        }

        /// <summary>
        /// Converts the specified Guid value to a string.
        /// in case the value is null returns aDefaultValue.
        /// </summary>
        public static string ToStringGuid(object aValue, Guid aDefaultValue)
        {
            // A missing value writes the default's text.
            var nullable = DataUtils.GetNullable<Guid>(aValue);
            if (nullable != null)
                return XmlConvert.ToString(nullable.Value);
            return XmlConvert.ToString(aDefaultValue);
        }
        #endregion


        #region | TimeSpans |

        /// <summary>
        /// Returns TimeSpan value converted from its String representation
        /// or TimeSpan.Zero (if empty or can't be recognized).
        /// </summary>
        public static TimeSpan ToTimeSpan(string aValue)
        {
            // The text must be an XML Schema duration, e.g. "PT1H30M" is 90 minutes. A plain
            // "01:30:00" is unreadable and gives TimeSpan.Zero.
            if (string.IsNullOrEmpty(aValue))
                return TimeSpan.Zero;
            try
            {
                return XmlConvert.ToTimeSpan(aValue);
            }
            catch
            {
                return TimeSpan.Zero;
            }
        }

        /// <summary>
        /// Returns TimeSpan value converted from its String representation
        /// or defaultValue (if can't be recognized). 
        /// </summary>
        public static TimeSpan ToTimeSpan(string aValue, TimeSpan aDefaultValue)
        {
            // Empty, null and unreadable input return aDefaultValue.
            if (string.IsNullOrEmpty(aValue))
                return aDefaultValue;
            try
            {
                return XmlConvert.ToTimeSpan(aValue);
            }
            catch
            {
                return aDefaultValue;
            }
        }

        /// <summary>
        /// Converts xml string to Nullable type handing empty or unrecognized values to Nulls.
        /// </summary>
        public static TimeSpan? ToTimeSpanNullable(string aValue)
        {
            // Unreadable input yields null.
            if (string.IsNullOrEmpty(aValue))
                return null;
            try
            {
                return XmlConvert.ToTimeSpan(aValue);
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Converts the specified TimeSpan value to a string.
        /// in case the value is null returns an empty string.
        /// </summary>
        public static string ToStringTimeSpan(object aValue)
        {
            // Output is the duration form, e.g. 90 minutes is written as "PT1H30M", which the
            // parsers accept.
            var nullable = DataUtils.GetNullable<TimeSpan>(aValue);
            if (nullable != null)
                return XmlConvert.ToString(nullable.Value);
            return string.Empty;
        }

        /// <summary>
        /// Converts the specified TimeSpan value to a string.
        /// in case the value is null returns aDefaultValue.
        /// </summary>
        public static string ToStringTimeSpan(object aValue, TimeSpan aDefaultValue)
        {
            // A missing value writes the default's duration text.
            var nullable = DataUtils.GetNullable<TimeSpan>(aValue);
            if (nullable != null)
                return XmlConvert.ToString(nullable.Value);
            return XmlConvert.ToString(aDefaultValue);
        }
        #endregion


        #region | DateTimes |

        /// <summary>
        /// Converts the Xml Schema DateTime string to a DateTime value.
        /// in case the value is empty or can't be recognized returns DateTime.MinValue
        /// </summary>
        public static DateTime ToDateTime(string aValue)
        {
            // DateTime.MinValue is the fallback for both absent and unreadable text; use the
            // Nullable variant to distinguish a real value.
            if (string.IsNullOrEmpty(aValue))
                return DateTime.MinValue;
            try
            {
                // Unspecified mode is used for both reading and writing in this region, so values
                // round-trip with the same mode.
                return XmlConvert.ToDateTime(aValue, XmlDateTimeSerializationMode.Unspecified);
            }
            catch
            {
                return DateTime.MinValue;
            }
        }

        /// <summary>
        /// Returns DateTime value converted from its XML Schema DateTime string representation
        /// or aDefaultValue (if can't be recognized). 
        /// </summary>
        public static DateTime ToDateTime(string aValue, DateTime aDefaultValue)
        {
            // Empty, null and unreadable input return aDefaultValue.
            if (string.IsNullOrEmpty(aValue))
                return aDefaultValue;
            try
            {
                return XmlConvert.ToDateTime(aValue, XmlDateTimeSerializationMode.Unspecified);
            }
            catch
            {
                return aDefaultValue;
            }
        }

        /// <summary>
        /// Converts xml string to Nullable type handing empty or unrecognized values to Nulls.
        /// </summary>
        public static DateTime? ToDateTimeNullable(string aValue)
        {
            // Unreadable input yields null.
            if (string.IsNullOrEmpty(aValue))
                return null;
            try
            {
                return XmlConvert.ToDateTime(aValue, XmlDateTimeSerializationMode.Unspecified);
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Converts the specified DateTime value to an XML Schema DateTime String.
        /// in case the value is null returns an empty string.
        /// </summary>
        public static string ToStringDateTime(object aValue)
        {
            // A missing value writes an empty string, which the parsers read back as MinValue or
            // null.
            var nullable = DataUtils.GetNullable<DateTime>(aValue);
            if (nullable != null)
                return XmlConvert.ToString(nullable.Value, XmlDateTimeSerializationMode.Unspecified);
            return string.Empty;
        }

        /// <summary>
        /// Converts the specified DateTime value to an XML Schema DateTime String.
        /// in case the value is null returns defaultValue.
        /// </summary>
        public static string ToStringDateTime(object aValue, DateTime aDefaultValue)
        {
            // A missing value writes the default date in the same mode.
            var nullable = DataUtils.GetNullable<DateTime>(aValue);
            if (nullable != null)
                return XmlConvert.ToString(nullable.Value, XmlDateTimeSerializationMode.Unspecified);
            return XmlConvert.ToString(aDefaultValue, XmlDateTimeSerializationMode.Unspecified);
        }
        #endregion


        #region | DateTimes with serialization modes |

        /// <summary>
        /// Converts the Xml Schema DateTime string to a DateTime value with specified serialization mode.
        /// in case the value is empty or can't be recognized returns DateTime.MinValue
        /// </summary>
        public static DateTime ToDateTime(string aValue, XmlDateTimeSerializationMode aSerializationMode)
        {
            // The caller's mode decides how time zone and Kind are handled; the fallback
            // DateTime.MinValue is returned unchanged regardless of mode.
            if (string.IsNullOrEmpty(aValue))
                return DateTime.MinValue;
            try
            {
                return XmlConvert.ToDateTime(aValue, aSerializationMode);
            }
            catch
            {
                return DateTime.MinValue;
            }
        }

        /// <summary>
        /// Converts the Xml Schema DateTime string to a DateTime value with specified serialization mode.
        /// in case the value is null returns aDefaultValue
        /// </summary>
        public static DateTime ToDateTime(string aValue, DateTime aDefaultValue, XmlDateTimeSerializationMode aSerializationMode)
        {
            // Empty, null and unreadable input return aDefaultValue as given, without applying the
            // mode.
            if (string.IsNullOrEmpty(aValue))
                return aDefaultValue;
            try
            {
                return XmlConvert.ToDateTime(aValue, aSerializationMode);
            }
            catch
            {
                return aDefaultValue;
            }
        }

        /// <summary>
        /// Converts xml string to Nullable type handing empty or unrecognized values to Nulls.
        /// </summary>
        public static DateTime? ToDateTimeNullable(string aValue, XmlDateTimeSerializationMode aSerializationMode)
        {
            // Unreadable input yields null.
            if (string.IsNullOrEmpty(aValue))
                return null;
            try
            {
                return XmlConvert.ToDateTime(aValue, aSerializationMode);
            }
            catch
            {
                return null;
            }

        }

        /// <summary>
        /// Converts the specified DateTime value to an XML Schema DateTime String with specified serialization mode.
        /// in case the value is null returns Empty.
        /// </summary>
        public static string ToStringDateTime(object aValue, XmlDateTimeSerializationMode aSerializationMode)
        {
            // A missing value writes an empty string.
            var nullable = DataUtils.GetNullable<DateTime>(aValue);
            if (nullable != null)
                return XmlConvert.ToString(nullable.Value, aSerializationMode);
            return string.Empty;
        }

        /// <summary>
        /// Converts the specified DateTime value to an XML Schema DateTime String with specified serialization mode.
        /// in case the value is null returns aDefaultValue
        /// </summary>
        public static string ToStringDateTime(object aValue, DateTime aDefaultValue, XmlDateTimeSerializationMode aSerializationMode)
        {
            // The default is formatted with the same mode as a present value.
            var nullable = DataUtils.GetNullable<DateTime>(aValue);
            if (nullable != null)
                return XmlConvert.ToString(nullable.Value, aSerializationMode);
            return XmlConvert.ToString(aDefaultValue, aSerializationMode);
        }
        #endregion

    }
}
