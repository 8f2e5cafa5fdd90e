// Stand-in for the Centaur application server: the field rules of the data records that
// qx_system:qx_datarecord_* apply (a record field kept in a table column of another name, a
// field that must not be left empty).
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Xml.Linq;
using Centaur.Data;

namespace CentaurServer.Handlers
{
    /// <summary>
    /// Table qx_record_rules: IDENTIFIER (the record), FIELD (the record's field), COLUMN_NAME (the
    /// table's column, when it is named otherwise), REQUIRED, MESSAGE (shown when a required field
    /// is empty), DEFAULT_VALUE (given to the field on insert when it is sent empty; "{now}" is the
    /// time of the insert), as the database's column defaults do.
    /// </summary>
    public static class QxRecordRules
    {
        private static IEnumerable<DataRow> Rules(RequestContext context, string identifier)
        {
            DataTable rules = context.Store.Data.Tables["qx_record_rules"];
            if (rules == null)
                return new DataRow[0];
            return rules.Rows.Cast<DataRow>().Where(row => string.Equals((string)row["IDENTIFIER"], identifier, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>The record's values under the table's column names.</summary>
        public static Params ToColumns(RequestContext context, string identifier, Params data)
        {
            return Rename(data, Rules(context, identifier).Where(rule => !(rule["COLUMN_NAME"] is DBNull))
                .ToDictionary(rule => (string)rule["FIELD"], rule => (string)rule["COLUMN_NAME"], StringComparer.OrdinalIgnoreCase));
        }

        /// <summary>The table's values under the record's field names.</summary>
        public static Params ToFields(RequestContext context, string identifier, Params data)
        {
            return Rename(data, Rules(context, identifier).Where(rule => !(rule["COLUMN_NAME"] is DBNull))
                .ToDictionary(rule => (string)rule["COLUMN_NAME"], rule => (string)rule["FIELD"], StringComparer.OrdinalIgnoreCase));
        }

        /// <summary>The record's name of a table column.</summary>
        public static string FieldName(RequestContext context, string identifier, string columnName)
        {
            DataRow rule = Rules(context, identifier).FirstOrDefault(r => string.Equals(r["COLUMN_NAME"] as string, columnName, StringComparison.OrdinalIgnoreCase));
            return rule != null ? (string)rule["FIELD"] : columnName;
        }

        private static Params Rename(Params data, Dictionary<string, string> names)
        {
            var result = new Params();
            foreach (Param param in data)
            {
                string name;
                result.Add(names.TryGetValue(param.ParamName, out name) ? name : param.ParamName, param.DataType, param.Value);
            }
            return result;
        }

        /// <summary>The defaults of the fields that an inserted record left empty.</summary>
        public static void ApplyDefaults(RequestContext context, string identifier, DataRow row)
        {
            foreach (DataRow rule in Rules(context, identifier).Where(rule => !(rule["DEFAULT_VALUE"] is DBNull)))
            {
                DataColumn column = row.Table.Columns[rule["COLUMN_NAME"] as string ?? (string)rule["FIELD"]];
                if (row[column] is DBNull)
                {
                    string value = (string)rule["DEFAULT_VALUE"];
                    row[column] = value == "{now}" ? (object)DateTime.Now : TableUtils.ToColumnValue(column, value);
                }
            }
        }

        /// <summary>
        /// A required field left empty refuses the record with a "validation" user error: the
        /// validation XML names each such field with its message.
        /// </summary>
        public static void Validate(RequestContext context, string identifier, DataRow row)
        {
            var items = new List<XElement>();
            foreach (DataRow rule in Rules(context, identifier).Where(rule => rule["REQUIRED"] is bool required && required))
            {
                string column = rule["COLUMN_NAME"] as string ?? (string)rule["FIELD"];
                object value = row[column];
                if (value is DBNull || (value is string text && text.Trim().Length == 0))
                    items.Add(new XElement("item", new XAttribute("field", (string)rule["FIELD"]), new XAttribute("status", "error"),
                        new XAttribute("message", Convert.ToString(rule["MESSAGE"]))));
            }
            if (items.Count == 0)
                return;
            var userParams = new Params();
            userParams.Add("validation", DataType.Text, new XElement("validation", items).ToString(SaveOptions.DisableFormatting));
            throw new ServerUserException("validation", string.Join(Environment.NewLine, items.Select(item => (string)item.Attribute("message"))), userParams);
        }
    }
}
