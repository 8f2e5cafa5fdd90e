/*
 * Converts a value to a requested type by trying cases in a fixed order: null-likes, values
 * already of the type, string targets, enums, Guid, bool words, TimeSpan, IConvertible, then the
 * TypeConverter of the target and of the source. The generic overload wraps the Type-based one.
 */
using System;
using System.ComponentModel;
using System.Globalization;

namespace Zenrilin.Utils
{
    public static class ConvertUtils
    {
        public static T ConvertObject<T>(this object aValue)
        {
            object result = ConvertObject(aValue, typeof(T));
            // A null result becomes default(T): ConvertObject<int>(null) gives 0,
            // ConvertObject<int?>(DBNull.Value) gives null.
            return result == null ? default(T) : (T)result;
        }

        /// <summary>
        /// Converts a value to the given type: null and DBNull give null (the caller's default for
        /// value types), Nullable targets convert to their underlying type, enums come from their
        /// name or number, strings are parsed with the invariant culture, and everything else goes
        /// through IConvertible or the type's TypeConverter.
        /// </summary>
        public static object ConvertObject(object aValue, Type aType)
        {
            if (aType == null)
                throw new ArgumentNullException(nameof(aType));
            if (aValue == null || aValue is DBNull)
                return null;
            if (aType == typeof(object) || aType.IsInstanceOfType(aValue))
                return aValue;

            Type baseType = Nullable.GetUnderlyingType(aType) ?? aType;
            if (baseType.IsInstanceOfType(aValue))
                return aValue;

            if (baseType == typeof(string))
                return Convert.ToString(aValue, CultureInfo.InvariantCulture);

            string text = aValue as string;
            // Only a Nullable target turns blank text into null: "  " to int? gives null, but to
            // int it falls through and Convert.ChangeType throws.
            if (text != null && baseType != typeof(string) && text.Trim().Length == 0 && aType != baseType)
                return null;

            if (baseType.IsEnum)
            {
                if (text != null)
                    return Enum.Parse(baseType, text.Trim(), true);
                // Names match in any case; a number is first converted to the enum's underlying
                // type, e.g. a long 2 to int, then to the enum.
                return Enum.ToObject(baseType, Convert.ChangeType(aValue, Enum.GetUnderlyingType(baseType), CultureInfo.InvariantCulture));
            }

            if (baseType == typeof(Guid))
            {
                if (text != null)
                    return new Guid(text.Trim());
                byte[] bytes = aValue as byte[];
                if (bytes != null)
                    return new Guid(bytes);
            }

            if (baseType == typeof(bool) && text != null)
            {
                string s = text.Trim();
                // Any other text falls through to Convert.ChangeType, which rejects words such as
                // "on".
                if (s == "1" || string.Equals(s, "true", StringComparison.OrdinalIgnoreCase) || string.Equals(s, "yes", StringComparison.OrdinalIgnoreCase))
                    return true;
                if (s == "0" || string.Equals(s, "false", StringComparison.OrdinalIgnoreCase) || string.Equals(s, "no", StringComparison.OrdinalIgnoreCase))
                    return false;
            }

            if (baseType == typeof(TimeSpan))
            {
                if (text != null)
                    return TimeSpan.Parse(text.Trim(), CultureInfo.InvariantCulture);
                // A DateTime gives its time of day: 14:30 on any date gives 14:30:00.
                if (aValue is DateTime)
                    return ((DateTime)aValue).TimeOfDay;
            }

            // Parses with the invariant culture: string "3.5" to double gives 3.5 whatever the
            // current culture.
            if (aValue is IConvertible && typeof(IConvertible).IsAssignableFrom(baseType))
                return Convert.ChangeType(aValue, baseType, CultureInfo.InvariantCulture);

            // The target's converter is asked first, then the source's; when neither can convert,
            // an InvalidCastException names both types.
            TypeConverter converter = TypeDescriptor.GetConverter(baseType);
            if (converter != null && converter.CanConvertFrom(aValue.GetType()))
                return converter.ConvertFrom(null, CultureInfo.InvariantCulture, aValue);
            converter = TypeDescriptor.GetConverter(aValue.GetType());
            if (converter != null && converter.CanConvertTo(baseType))
                return converter.ConvertTo(null, CultureInfo.InvariantCulture, aValue, baseType);

            throw new InvalidCastException(string.Format("Can't convert value of type '{0}' to type '{1}' !", aValue.GetType().FullName, aType.FullName));
        }
    }
}
