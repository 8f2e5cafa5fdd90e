// Stand-in for the Centaur application server: moving values between the tables and Params.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using Centaur.Data;

namespace CentaurServer
{
    public static class TableUtils
    {
        /// <summary>The value converted to the column's type; null and DBNull give DBNull.</summary>
        public static object ToColumnValue(DataColumn column, object value)
        {
            if (value == null || value is DBNull)
                return DBNull.Value;
            if (column.DataType.IsInstanceOfType(value))
                return value;
            if (column.DataType == typeof(string))
                return Convert.ToString(value, CultureInfo.InvariantCulture);
            if (column.DataType == typeof(Guid))
                return new Guid(Convert.ToString(value, CultureInfo.InvariantCulture));
            return Convert.ChangeType(value, column.DataType, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// One typed Param per column, in column order; with fieldNames, only those that the table
        /// has.
        /// </summary>
        public static Params RowToParams(DataRow row, IEnumerable<string> fieldNames = null)
        {
            var result = new Params();
            foreach (DataColumn column in row.Table.Columns)
            {
                if (fieldNames != null && !fieldNames.Contains(column.ColumnName, StringComparer.OrdinalIgnoreCase))
                    continue;
                result.Add(column.ColumnName, DataTypeUtils.SystemDataTypeToDataType(column.DataType), row[column]);
            }
            return result;
        }

        /// <summary>Sets each column that values names; other columns keep their value.</summary>
        public static void AssignFromParams(DataRow row, Params values)
        {
            foreach (Param param in values)
            {
                DataColumn column = row.Table.Columns[param.ParamName];
                if (column != null)
                    row[column] = ToColumnValue(column, param.Value);
            }
        }

        /// <summary>
        /// The key fields as a definition lists them ("A;B"); an empty list means the table's
        /// primary key.
        /// </summary>
        public static string[] KeyFields(DataTable table, object keyFieldsSpec)
        {
            string spec = keyFieldsSpec as string;
            if (string.IsNullOrEmpty(spec))
                return table.PrimaryKey.Select(c => c.ColumnName).ToArray();
            return spec.Split(new[] { ';', ',' }, StringSplitOptions.RemoveEmptyEntries).Select(s => s.Trim()).ToArray();
        }

        /// <summary>The rows whose key fields equal the values given in keys.</summary>
        public static DataRow[] FindRows(DataTable table, string[] keyFields, Params keys)
        {
            if (keyFields.Length == 0)
                throw new ServerException(ApplicationService.RetInternalError, "Table '" + table.TableName + "' has no key fields.");
            foreach (string keyField in keyFields)
            {
                if (!keys.Contains(keyField))
                    throw new ServerException(ApplicationService.RetInternalError, "The key field '" + keyField + "' was not sent.");
            }
            return table.Rows.Cast<DataRow>()
                .Where(row => row.RowState != DataRowState.Deleted)
                .Where(row => keyFields.All(keyField => ValuesEqual(row[keyField], keys.GetNullable(keyField))))
                .ToArray();
        }

        public static bool ValuesEqual(object a, object b)
        {
            bool aNull = a == null || a is DBNull;
            bool bNull = b == null || b is DBNull;
            if (aNull || bNull)
                return aNull && bNull;
            return CompareValues(a, b) == 0;
        }

        /// <summary>
        /// Compares two non-null values; b is converted to a's type first, strings compare without
        /// regard to case.
        /// </summary>
        public static int CompareValues(object a, object b)
        {
            if (a is string || b is string || a is Guid || b is Guid)
                return string.Compare(Convert.ToString(a, CultureInfo.InvariantCulture), Convert.ToString(b, CultureInfo.InvariantCulture), StringComparison.OrdinalIgnoreCase);
            if (a.GetType() != b.GetType() && a is IConvertible && b is IConvertible)
                b = Convert.ChangeType(b, a.GetType(), CultureInfo.InvariantCulture);
            return Comparer.DefaultInvariant.Compare(a, b);
        }

        /// <summary>
        /// A new key value for an insert without one: the next number for a numeric key, a new GUID
        /// otherwise.
        /// </summary>
        public static object NewKeyValue(DataColumn column)
        {
            if (column.DataType == typeof(int) || column.DataType == typeof(long) || column.DataType == typeof(short) || column.DataType == typeof(decimal))
            {
                long max = column.Table.Rows.Cast<DataRow>().Where(r => r.RowState != DataRowState.Deleted && !(r[column] is DBNull))
                    .Select(r => Convert.ToInt64(r[column], CultureInfo.InvariantCulture)).DefaultIfEmpty(0).Max();
                return ToColumnValue(column, max + 1);
            }
            if (column.DataType == typeof(Guid))
                return Guid.NewGuid();
            return ToColumnValue(column, Guid.NewGuid().ToString());
        }
    }
}
