/*
 * Builds parameterized select, insert, update and delete statements for one table row from
 * IDataObject field lists. Each returns the SQL text along with a Params collection that holds
 * every referenced value under the name used after '@'. Table and field names are pasted into the
 * text as given. ReplaceSqlParamChar swaps the parameter sign outside quoted literals.
 */
using System;
using System.Text;
using System.Text.RegularExpressions;

namespace Centaur.Data {
    /// <summary>
    /// Pairs a SQL text with its parameters; the Params instance is created once and filled by the
    /// builder.
    /// </summary>
    public class SqlCommandInfo {
        private readonly Params _Params;

        public SqlCommandInfo() {
            _Params = new Params();
            SqlCommand = String.Empty;
        }

        public string SqlCommand { get; set; }

        public Params Params { get { return _Params; } }
    }

    public class SqlBuilderUtil {
        public SqlCommandInfo TableRowSelect(string aTableName, IDataObject[] aKeyFields, string[] aFieldNames) {
            var commandInfo = new SqlCommandInfo();

            var first = true;
            var sb = new StringBuilder();

            sb.Append("select ");
            foreach (var fieldName in aFieldNames) {
                if (!first) {
                    sb.Append(", ");
                }
                sb.Append(fieldName);
                first = false;
            }
            sb.AppendFormat(" from {0}", aTableName);

            if (aKeyFields.Length > 0) {
                sb.Append(" where ");
                first = true;
                foreach (IDataObject field in aKeyFields) {
                    if (!first) {
                        sb.Append(" and ");
                    }
                    sb.AppendFormat("({0} = {1})", field.ObjectName, "@" + field.ObjectName);
                    commandInfo.Params.Add(field.ObjectName, field.DataType, field.Value);
                    first = false;
                }
            }

            commandInfo.SqlCommand = sb.ToString();
            return commandInfo;
        }

        public SqlCommandInfo TableRowInsert(string aTableName, IDataObject[] aFields) {
            var commandInfo = new SqlCommandInfo();

            var sb = new StringBuilder();
            sb.AppendFormat("insert into {0} (", aTableName);
            var first = true;
            foreach (IDataObject field in aFields) {
                if (!first) {
                    sb.Append(", ");
                }
                sb.Append(field.ObjectName);
                first = false;
            }
            sb.Append(") values (");
            first = true;
            foreach (IDataObject field in aFields) {
                if (!first) {
                    sb.Append(", ");
                }
                sb.Append("@" + field.ObjectName);
                commandInfo.Params.Add(field.ObjectName, field.DataType, field.Value);
                first = false;
            }
            sb.Append(")");

            commandInfo.SqlCommand = sb.ToString();
            return commandInfo;
        }

        public SqlCommandInfo TableRowUpdate(string aTableName, IDataObject[] aKeyFields, IDataObject[] aFields) {
            var commandInfo = new SqlCommandInfo();

            var sb = new StringBuilder();
            sb.AppendFormat("update {0} set ", aTableName);
            var first = true;
            foreach (IDataObject field in aFields) {
                if (!first) {
                    sb.Append(", ");
                }
                sb.AppendFormat("{0} = {1}", field.ObjectName, "@f_" + field.ObjectName);
                commandInfo.Params.Add("f_" + field.ObjectName, field.DataType, field.Value);
                first = false;
            }
            if (aKeyFields.Length > 0) {
                sb.Append(" where ");
                first = true;
                foreach (IDataObject field in aKeyFields) {
                    if (!first) {
                        sb.Append(" and ");
                    }
                    sb.AppendFormat("({0} = {1})", field.ObjectName, "@k_" + field.ObjectName);
                    commandInfo.Params.Add("k_" + field.ObjectName, field.DataType, field.Value);
                    first = false;
                }
            }

            commandInfo.SqlCommand = sb.ToString();
            return commandInfo;
        }

        public SqlCommandInfo TableRowDelete(string aTableName, IDataObject[] aKeyFields) {
            var commandInfo = new SqlCommandInfo();

            var sb = new StringBuilder();
            sb.AppendFormat("delete from {0}", aTableName);
            if (aKeyFields.Length > 0) {
                sb.Append(" where ");
                var first = true;
                foreach (IDataObject field in aKeyFields) {
                    if (!first) {
                        sb.Append(" and ");
                    }
                    sb.AppendFormat("({0} = {1})", field.ObjectName, "@" + field.ObjectName);
                    commandInfo.Params.Add(field.ObjectName, field.DataType, field.Value);
                    first = false;
                }
            }

            commandInfo.SqlCommand = sb.ToString();
            return commandInfo;
        }

        public static string ReplaceSqlParamChar(string sqlCommand, char paramCharFrom, char paramCharTo) {
            var eval = new MatchEvaluator(match => match.Groups["outer"].Value.Replace(paramCharFrom, paramCharTo) + match.Groups["inner"].Value);
            try {
                return Regex.Replace(sqlCommand, @"(?<outer>[^']+)?(?<inner>\'[^']*\')?", eval);
            } catch (ArgumentException ex) {
                throw new CentaurException(String.Format("Can't translate sql parameter sign from '{0}' to '{1}'!", paramCharFrom, paramCharTo), ex);
            }
        }
    }
}
