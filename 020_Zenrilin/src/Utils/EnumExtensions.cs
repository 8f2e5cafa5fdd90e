using System;

namespace Zenrilin.Utils
{
    public static class EnumExtensions
    {
        /// <summary>
        /// True when every bit of aFlag is set in aValue (false for a zero flag, unless aValue is
        /// zero too).
        /// </summary>
        public static bool Has<T>(this T aValue, T aFlag) where T : struct, Enum
        {
            ulong flag = ToUInt64(aFlag);
            ulong value = ToUInt64(aValue);
            if (flag == 0)
                return value == 0;
            return (value & flag) == flag;
        }

        private static ulong ToUInt64(object aEnumValue)
        {
            if (Enum.GetUnderlyingType(aEnumValue.GetType()) == typeof(ulong))
                return Convert.ToUInt64(aEnumValue);
            return unchecked((ulong)Convert.ToInt64(aEnumValue));
        }
    }
}
