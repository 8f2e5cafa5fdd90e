/*
 * Reads one column of the current IDataReader row as a nullable value type: bool, byte, char,
 * DateTime, decimal, double, float, Guid, short, int or long, plus a generic form. Each type has
 * an index overload and a name overload. The index overload passes GetValue to
 * DataUtils.GetNullable. The name overload resolves the column with GetOrdinal and then calls the
 * index overload. A null or DBNull column yields null, and so does a value whose boxed type is not
 * exactly the requested type.
 */
using System;
using System.Data;
using System.Diagnostics.CodeAnalysis;
using System.Linq.Expressions;
using Zenrilin.Utils;
using Zenrilin.Xml;
using JetBrains.Annotations;

namespace Zenrilin.Data
{
    public static class DataExtensions
    {
        /// <summary>
        /// T must match the boxed type of the column value exactly. GetNullable unboxes with a cast
        /// and turns a failed cast into null, so an int column read with T = long gives null rather
        /// than a widened number.
        /// </summary>
        public static T? GetNullable<T>(this IDataReader aReader, int index)
            where T : struct
        {
            return DataUtils.GetNullable<T>(aReader.GetValue(index));
        }

        public static bool? GetNullableBoolean(this IDataReader aReader, int index)
        {
            return DataUtils.GetNullable<bool>(aReader.GetValue(index));
        }

        public static bool? GetNullableBoolean(this IDataReader aReader, string name)
        {
            // An unknown column name fails inside GetOrdinal, before any conversion. A known name
            // whose value is DBNull returns null.
            return aReader.GetNullableBoolean(aReader.GetOrdinal(name));
        }

        public static byte? GetNullableByte(this IDataReader aReader, int index)
        {
            return DataUtils.GetNullable<byte>(aReader.GetValue(index));
        }

        public static byte? GetNullableByte(this IDataReader aReader, string name)
        {
            return aReader.GetNullableByte(aReader.GetOrdinal(name));
        }

        public static char? GetNullableChar(this IDataReader aReader, int index)
        {
            // A one-character string column is still a boxed string, so it yields null here rather
            // than its character.
            return DataUtils.GetNullable<char>(aReader.GetValue(index));
        }

        public static char? GetNullableChar(this IDataReader aReader, string name)
        {
            return aReader.GetNullableChar(aReader.GetOrdinal(name));
        }

        public static DateTime? GetNullableDateTime(this IDataReader aReader, int index)
        {
            return DataUtils.GetNullable<DateTime>(aReader.GetValue(index));
        }

        public static DateTime? GetNullableDateTime(this IDataReader aReader, string name)
        {
            return aReader.GetNullableDateTime(aReader.GetOrdinal(name));
        }

        public static decimal? GetNullableDecimal(this IDataReader aReader, int index)
        {
            // A double column read here yields null, not a converted decimal, because no numeric
            // conversion takes place.
            return DataUtils.GetNullable<decimal>(aReader.GetValue(index));
        }

        public static decimal? GetNullableDecimal(this IDataReader aReader, string name)
        {
            return aReader.GetNullableDecimal(aReader.GetOrdinal(name));
        }

        public static double? GetNullableDouble(this IDataReader aReader, int index)
        {
            return DataUtils.GetNullable<double>(aReader.GetValue(index));
        }

        public static double? GetNullableDouble(this IDataReader aReader, string name)
        {
            return aReader.GetNullableDouble(aReader.GetOrdinal(name));
        }

        public static float? GetNullableFloat(this IDataReader aReader, int index)
        {
            return DataUtils.GetNullable<float>(aReader.GetValue(index));
        }

        public static float? GetNullableFloat(this IDataReader aReader, string name)
        {
            return aReader.GetNullableFloat(aReader.GetOrdinal(name));
        }

        public static Guid? GetNullableGuid(this IDataReader aReader, int index)
        {
            return DataUtils.GetNullable<Guid>(aReader.GetValue(index));
        }

        public static Guid? GetNullableGuid(this IDataReader aReader, string name)
        {
            return aReader.GetNullableGuid(aReader.GetOrdinal(name));
        }

        public static short? GetNullableInt16(this IDataReader aReader, int index)
        {
            return DataUtils.GetNullable<short>(aReader.GetValue(index));
        }

        public static short? GetNullableInt16(this IDataReader aReader, string name)
        {
            return aReader.GetNullableInt16(aReader.GetOrdinal(name));
        }

        public static int? GetNullableInt32(this IDataReader aReader, int index)
        {
            // An int column returns its value; a short, long or decimal column returns null.
            return DataUtils.GetNullable<int>(aReader.GetValue(index));
        }

        public static int? GetNullableInt32(this IDataReader aReader, string name)
        {
            return aReader.GetNullableInt32(aReader.GetOrdinal(name));
        }

        public static long? GetNullableInt64(this IDataReader aReader, int index)
        {
            return DataUtils.GetNullable<long>(aReader.GetValue(index));
        }

        public static long? GetNullableInt64(this IDataReader aReader, string name)
        {
            return aReader.GetNullableInt64(aReader.GetOrdinal(name));
        }
    }
}
