using System;
using System.Linq;

namespace Zenrilin.Utils
{
    public static class EnumHelper
    {
        /// <summary>
        /// The members of an enum type, in order of value.
        /// </summary>
        public static Array GetValues(Type aEnumType)
        {
            return Enum.GetValues(aEnumType);
        }

        public static T[] GetValues<T>() where T : struct
        {
            return Enum.GetValues(typeof(T)).Cast<T>().ToArray();
        }

        /// <summary>
        /// Value from a member name (or comma-separated names, or a number) in a string, or from a
        /// boxed number or enum value.
        /// </summary>
        public static T Parse<T>(object aValue, bool aIgnoreCase = false) where T : struct
        {
            if (aValue == null)
                throw new ArgumentNullException(nameof(aValue));
            if (aValue is T)
                return (T)aValue;
            string text = aValue as string;
            if (text != null)
                return (T)Enum.Parse(typeof(T), text.Trim(), aIgnoreCase);
            return (T)Enum.ToObject(typeof(T), aValue);
        }

        public static bool ContainsName(Type aEnumType, string aName, StringComparison aComparison = StringComparison.Ordinal)
        {
            return Enum.GetNames(aEnumType).Any(n => string.Equals(n, aName, aComparison));
        }
    }
}
