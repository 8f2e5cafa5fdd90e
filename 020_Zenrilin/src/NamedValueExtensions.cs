/*
 * Typed read helpers for any INamedValueProvider. Lookups go through the indexer, the
 * out-parameter GetNamedValue that reports presence, or the single-argument GetNamedValue;
 * GetValue and GetValueOrDefault choose between the last two, and the typed getters build on
 * those. Values are converted by System.Convert, by ConvertUtils in the generic getters, or by
 * Guid parsing. The per-type variants differ in how an absent name, null and DBNull are handled.
 */
using System;
using System.Collections.Generic;
using Zenrilin.Utils;

namespace Zenrilin {
	public static class NamedValueExtensions {

		/// <summary>
		/// Reads through the indexer rather than GetNamedValue, so an absent name gives whatever
		/// that provider's indexer does: null for some sources, an exception for others.
		/// </summary>
		public static Boolean ContainsAndNotNull(this INamedValueProvider aProvider, String aName) {
			Object value = aProvider[aName];
			return (value != null) && !(value is DBNull);
		}

		/// <summary>
		/// Only strings get the emptiness check, so " " counts as present while "" is treated like
		/// null or DBNull.
		/// </summary>
		public static Boolean ContainsAndNotNullOrEmpty(this INamedValueProvider aProvider, String aName) {
			Object value = aProvider[aName];
			if (value is String) { return !String.IsNullOrEmpty((String)value); }
			return (value != null) && !(value is DBNull);
		}

		/// <summary>
		/// No conversion happens and the boxed value must be exactly T, so a stored Int32 5 read as
		/// GetNullable&lt;Int64&gt; gives null, as do null and DBNull.
		/// </summary>
		public static Nullable<T> GetNullable<T>(this INamedValueProvider aProvider, String aName) where T : struct {
			object val = aProvider[aName];
			return (val is T) ? ((T)val) : (Nullable<T>)null;
		}

		/// <summary>
		/// Only the conversion is inside the try, so an exception from the indexer still propagates
		/// while any conversion failure returns aDefault.
		/// </summary>
		public static Nullable<T> GetConvertNullable<T>(this INamedValueProvider aProvider, String aName, Nullable<T> aDefault = null) where T : struct {
			Object val = aProvider[aName];
			try { return ConvertUtils.ConvertObject<Nullable<T>>(val); } catch { return aDefault; }
		}

		/// <summary>
		/// The default replaces only an absent name; a name that exists with a null or DBNull value
		/// returns that value unchanged.
		/// </summary>
		public static Object GetValueOrDefault(this INamedValueProvider aProvider, String aName, Object aDefault = null) {
			Object val = null;
			return aProvider.GetNamedValue(aName, out val) ? val : aDefault;
		}
		/// <summary>
		/// With aMustExists true the single-argument GetNamedValue is used, which on
		/// NamedValueProvider throws ArgumentException for an absent name; with false an absent
		/// name gives null.
		/// </summary>
		public static Object GetValue(this INamedValueProvider aProvider, String aName, Boolean aMustExists = true) { return aMustExists ? aProvider.GetNamedValue(aName) : aProvider.GetValueOrDefault(aName); }

		public static T GetConvert<T>(this INamedValueProvider aProvider, String aName, Boolean aMustExists = true) { return ConvertUtils.ConvertObject<T>(aProvider.GetValue(aName, aMustExists)); }
		/// <summary>
		/// Lookup and conversion are both inside the try, so either one failing returns aDefault;
		/// an absent name is not mapped straight to aDefault but passes null to ConvertUtils, and
		/// aDefault comes back only if that conversion throws.
		/// </summary>
		public static T GetConvertOrDefault<T>(this INamedValueProvider aProvider, String aName, T aDefault = default(T)) {
			try { return ConvertUtils.ConvertObject<T>(aProvider.GetValueOrDefault(aName)); } catch { return aDefault; }
		}

		/// <summary>
		/// The plain getters look up with aMustExists true and convert with Convert: a stored null
		/// becomes 0, a DBNull throws InvalidCastException, and an out-of-range number such as
		/// Int32 300 throws OverflowException.
		/// </summary>
		public static Byte GetByte(this INamedValueProvider aProvider, String aName) { return Convert.ToByte(aProvider.GetValue(aName)); }
		/// <summary>
		/// The default is boxed and given to GetValueOrDefault as its fallback, so an absent name
		/// converts it back unchanged; a present DBNull is not replaced and throws
		/// InvalidCastException.
		/// </summary>
		public static Byte GetByteOrDefault(this INamedValueProvider aProvider, String aName, Byte aDefault = default(Byte)) { return Convert.ToByte(aProvider.GetValueOrDefault(aName, aDefault)); }
		/// <summary>
		/// Null and DBNull both map to null before conversion, and with aMustExists false an absent
		/// name also gives null.
		/// </summary>
		public static Byte? GetByteNullable(this INamedValueProvider aProvider, String aName, Boolean aMustExists = true) { Object val = aProvider.GetValue(aName, aMustExists); return (val == null) || (val is DBNull) ? (Byte?)null : (Byte?)Convert.ToByte(val); }
		/// <summary>
		/// An absent name yields aDefault, which is null unless supplied; a present DBNull yields
		/// null even when aDefault is set.
		/// </summary>
		public static Byte? GetByteNullableOrDefault(this INamedValueProvider aProvider, String aName, Byte? aDefault = null) { Object val = aProvider.GetValueOrDefault(aName, aDefault); return (val == null) || (val is DBNull) ? (Byte?)null : (Byte?)Convert.ToByte(val); }

		public static Int16 GetInt16(this INamedValueProvider aProvider, String aName) { return Convert.ToInt16(aProvider.GetValue(aName)); }
		public static Int16 GetInt16OrDefault(this INamedValueProvider aProvider, String aName, Int16 aDefault = default(Int16)) { return Convert.ToInt16(aProvider.GetValueOrDefault(aName, aDefault)); }
		public static Int16? GetInt16Nullable(this INamedValueProvider aProvider, String aName, Boolean aMustExists = true) { Object val = aProvider.GetValue(aName, aMustExists); return (val == null) || (val is DBNull) ? (Int16?)null : (Int16?)Convert.ToInt16(val); }
		public static Int16? GetInt16NullableOrDefault(this INamedValueProvider aProvider, String aName, Int16? aDefault = null) { Object val = aProvider.GetValueOrDefault(aName, aDefault); return (val == null) || (val is DBNull) ? (Int16?)null : (Int16?)Convert.ToInt16(val); }

		/// <summary>
		/// Convert.ToInt32 rounds fractions to even, so a stored 2.5 reads as 2 and 3.5 as 4; it
		/// parses "12" but throws FormatException on "1.5".
		/// </summary>
		public static Int32 GetInt32(this INamedValueProvider aProvider, String aName) { return Convert.ToInt32(aProvider.GetValue(aName)); }
		public static Int32 GetInt32OrDefault(this INamedValueProvider aProvider, String aName, Int32 aDefault = default(Int32)) { return Convert.ToInt32(aProvider.GetValueOrDefault(aName, aDefault)); }
		public static Int32? GetInt32Nullable(this INamedValueProvider aProvider, String aName, Boolean aMustExists = true) { Object val = aProvider.GetValue(aName, aMustExists); return (val == null) || (val is DBNull) ? (Int32?)null : (Int32?)Convert.ToInt32(val); }
		public static Int32? GetInt32NullableOrDefault(this INamedValueProvider aProvider, String aName, Int32? aDefault = null) { Object val = aProvider.GetValueOrDefault(aName, aDefault); return (val == null) || (val is DBNull) ? (Int32?)null : (Int32?)Convert.ToInt32(val); }

		public static Int64 GetInt64(this INamedValueProvider aProvider, String aName) { return Convert.ToInt64(aProvider.GetValue(aName)); }
		public static Int64 GetInt64OrDefault(this INamedValueProvider aProvider, String aName, Int64 aDefault = default(Int64)) { return Convert.ToInt64(aProvider.GetValueOrDefault(aName, aDefault)); }
		public static Int64? GetInt64Nullable(this INamedValueProvider aProvider, String aName, Boolean aMustExists = true) { Object val = aProvider.GetValue(aName, aMustExists); return (val == null) || (val is DBNull) ? (Int64?)null : (Int64?)Convert.ToInt64(val); }
		public static Int64? GetInt64NullableOrDefault(this INamedValueProvider aProvider, String aName, Int64? aDefault = null) { Object val = aProvider.GetValueOrDefault(aName, aDefault); return (val == null) || (val is DBNull) ? (Int64?)null : (Int64?)Convert.ToInt64(val); }

		/// <summary>
		/// Strings are parsed with the current culture, so the same text can give different dates
		/// under different culture settings.
		/// </summary>
		public static DateTime GetDateTime(this INamedValueProvider aProvider, String aName) { return Convert.ToDateTime(aProvider.GetValue(aName)); }
		public static DateTime GetDateTimeOrDefault(this INamedValueProvider aProvider, String aName, DateTime aDefault = default(DateTime)) { return Convert.ToDateTime(aProvider.GetValueOrDefault(aName, aDefault)); }
		/// <summary>
		/// Unlike the integer variants, aMustExists defaults to false here and for Decimal and
		/// Boolean, so an absent name returns null rather than throwing.
		/// </summary>
		public static DateTime? GetDateTimeNullable(this INamedValueProvider aProvider, String aName, Boolean aMustExists = false) { Object val = aProvider.GetValue(aName, aMustExists); return (val == null) || (val is DBNull) ? (DateTime?)null : (DateTime?)Convert.ToDateTime(val); }
		public static DateTime? GetDateTimeNullableOrDefault(this INamedValueProvider aProvider, String aName, DateTime? aDefault = null) { Object val = aProvider.GetValueOrDefault(aName, aDefault); return (val == null) || (val is DBNull) ? (DateTime?)null : (DateTime?)Convert.ToDateTime(val); }

		public static Decimal GetDecimal(this INamedValueProvider aProvider, String aName) { return Convert.ToDecimal(aProvider.GetValue(aName)); }
		public static Decimal GetDecimalOrDefault(this INamedValueProvider aProvider, String aName, Decimal aDefault = default(Decimal)) { return Convert.ToDecimal(aProvider.GetValueOrDefault(aName, aDefault)); }
		public static Decimal? GetDecimalNullable(this INamedValueProvider aProvider, String aName, Boolean aMustExists = false) { Object val = aProvider.GetValue(aName, aMustExists); return (val == null) || (val is DBNull) ? (Decimal?)null : Convert.ToDecimal(val); }
		public static Decimal? GetDecimalNullableOrDefault(this INamedValueProvider aProvider, String aName, Decimal? aDefault = null) { Object val = aProvider.GetValueOrDefault(aName, aDefault); return (val == null) || (val is DBNull) ? (Decimal?)null : Convert.ToDecimal(val); }

		/// <summary>
		/// Convert.ToBoolean accepts "True" or "false" in any case and treats numbers as true when
		/// non-zero, but a string such as "1" throws FormatException.
		/// </summary>
		public static Boolean GetBoolean(this INamedValueProvider aProvider, String aName) { return Convert.ToBoolean(aProvider.GetValue(aName)); }
		public static Boolean GetBooleanOrDefault(this INamedValueProvider aProvider, String aName, Boolean aDefault = false) { return Convert.ToBoolean(aProvider.GetValueOrDefault(aName, aDefault)); }
		public static Boolean? GetBooleanNullable(this INamedValueProvider aProvider, String aName, Boolean aMustExists = false) { Object val = aProvider.GetValue(aName, aMustExists); return (val == null) || (val is DBNull) ? (Boolean?)null : Convert.ToBoolean(val); }
		public static Boolean? GetBooleanNullableOrDefault(this INamedValueProvider aProvider, String aName, Boolean? aDefault = null) { Object val = aProvider.GetValueOrDefault(aName, aDefault); return (val == null) || (val is DBNull) ? (Boolean?)null : Convert.ToBoolean(val); }

		/// <summary>
		/// A stored Guid is returned as is; anything else goes through Convert.ToString and the
		/// Guid string constructor, so null or DBNull throw FormatException.
		/// </summary>
		public static Guid GetGuid(this INamedValueProvider aProvider, String aName) { object val = aProvider.GetValue(aName); return (val is Guid) ? (Guid)val : new Guid(Convert.ToString(val)); }
		public static Guid GetGuidOrDefault(this INamedValueProvider aProvider, String aName, Guid aDefault = default(Guid)) { object val = aProvider.GetValueOrDefault(aName, aDefault); return (val is Guid) ? (Guid)val : new Guid(Convert.ToString(val)); }
		/// <summary>
		/// There is no aMustExists parameter, so GetValue's default of true applies: an absent name
		/// throws, while null and DBNull give null.
		/// </summary>
		public static Guid? GetGuidNullable(this INamedValueProvider aProvider, String aName) { object val = aProvider.GetValue(aName); return val == null || val is DBNull ? (Guid?)null : (val is Guid) ? ((Guid)val) : new Guid(Convert.ToString(val)); }
		public static Guid? GetGuidNullableOrDefault(this INamedValueProvider aProvider, String aName, Guid? aDefault = null) { object val = aProvider.GetValueOrDefault(aName, aDefault); return val == null || val is DBNull ? (Guid?)null : (val is Guid) ? ((Guid)val) : new Guid(Convert.ToString(val)); }

		/// <summary>
		/// aMustExists defaults to false and Convert.ToString turns null and DBNull into an empty
		/// string, so an absent name also reads as empty instead of failing.
		/// </summary>
		public static String GetString(this INamedValueProvider aProvider, String aName, Boolean aMustExists = false) { return Convert.ToString(aProvider.GetValue(aName, aMustExists)); }
		public static String GetStringNullable(this INamedValueProvider aProvider, String aName, Boolean aMustExists = false) { Object val = aProvider.GetValue(aName, aMustExists); return (val == null) || (val is DBNull) ? null : val.ToString(); }
		public static String GetStringOrDefault(this INamedValueProvider aProvider, String aName, String aDefault = "") { return Convert.ToString(aProvider.GetValueOrDefault(aName, aDefault)); }
		public static String GetStringNullableOrDefault(this INamedValueProvider aProvider, String aName, String aDefault = null) { Object val = aProvider.GetValueOrDefault(aName, aDefault); return (val == null) || (val is DBNull) ? null : val.ToString(); }

	}
}
