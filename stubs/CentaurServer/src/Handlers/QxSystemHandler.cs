// Stand-in for the Centaur application server: module "qx_system" (named queries and data records
// of 002's QxQuery, QxDataRecord and CentaurHelper), done on the tables.
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Xml;
using System.Xml.Linq;
using Centaur.Data;
using Centaur.TransportProtocol;

namespace CentaurServer.Handlers
{
    /// <summary>
    /// Tables: qx_queries (IDENTIFIER "module:query", TABLE_NAME, KEY_FIELDS "A;B" or empty for the
    /// table's primary key, ORDER_BY "A;B desc", COMMAND insert|update|delete for
    /// qx_query_command) and qx_records (IDENTIFIER "module:record", TABLE_NAME, KEY_FIELDS).
    /// </summary>
    public class QxSystemHandler
    {
        public void Register(IDictionary<string, Action<RequestContext>> actions)
        {
            actions["qx_system:qx_query_select"] = QuerySelect;
            actions["qx_system:qx_query_command"] = QueryCommand;
            actions["qx_system:qx_query_refresh_row"] = QueryRefreshRow;
            actions["qx_system:qx_query_delete"] = QueryDelete;
            actions["qx_system:qx_query_get_definition"] = QueryGetDefinition;
            actions["qx_system:qx_datarecord_get_definition"] = DataRecordGetDefinition;
            foreach (string operation in new[] { "init_new", "load", "insert", "update", "delete" })
            {
                string name = operation;
                actions["qx_system:qx_datarecord_" + name] = context => DataRecordOperation(context, name);
            }
            actions["qx_system:qx_datarecord_do_action"] = context => DataRecordAction(context, "ActionName");
            actions["qx_system:qx_datarecord_do_function"] = context => DataRecordAction(context, "FunctionName");
        }

        #region Queries

        /// <summary>
        /// Block (Lines = [full id], Params = query params), bool hasConditions, [string
        /// &lt;QueryConditions&gt; xml, Params of the fval_N values]. Answer: the table format of
        /// DataTransportUtils. A query param that names a column (or that the query's PARAM_COLUMNS
        /// maps to one) keeps the rows with that value.
        /// </summary>
        private static void QuerySelect(RequestContext context)
        {
            BlockParamsObjects request = context.ReadBlock();
            QueryConditions conditions = context.ReadConditions();

            DataRow query = FindDefinition(context, "qx_queries", request);
            DataTable table = context.Store.Table((string)query["TABLE_NAME"]);
            IEnumerable<DataRow> rows = table.Rows.Cast<DataRow>().Where(row => row.RowState != DataRowState.Deleted);
            // PARAM_COLUMNS "param=column;…" names the column a param of another name filters.
            Dictionary<string, string> paramColumns = Convert.ToString(query.Table.Columns.Contains("PARAM_COLUMNS") ? query["PARAM_COLUMNS"] : null)
                .Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries).Select(pair => pair.Split('='))
                .ToDictionary(pair => pair[0].Trim(), pair => pair[1].Trim(), StringComparer.OrdinalIgnoreCase);
            foreach (Param param in request.Params)
            {
                string columnName;
                DataColumn column = table.Columns[paramColumns.TryGetValue(param.ParamName, out columnName) ? columnName : param.ParamName];
                object value = param.Value;
                if (column != null && value != null && !(value is DBNull))
                    rows = rows.Where(row => TableUtils.ValuesEqual(row[column], value)).ToList();
            }

            DataTable result = QueryEvaluator.Select(table, rows, conditions, query["ORDER_BY"] as string);
            DataTransportUtils.WriteDataTable(context.Writer, result);
        }

        /// <summary>
        /// Block (Lines = [full id], Params = values). COMMAND insert adds a row from the params,
        /// update sets the params on the row of the key params, delete removes it. Answer: Params
        /// RowsAffected.
        /// </summary>
        private static void QueryCommand(RequestContext context)
        {
            BlockParamsObjects request = context.ReadBlock();
            DataRow query = FindDefinition(context, "qx_queries", request);
            DataTable table = context.Store.Table((string)query["TABLE_NAME"]);
            string[] keyFields = TableUtils.KeyFields(table, query["KEY_FIELDS"]);
            int rowsAffected;
            switch (Convert.ToString(query["COMMAND"]).ToLowerInvariant())
            {
                case "insert":
                    InsertRow(table, keyFields, request.Params);
                    rowsAffected = 1;
                    break;
                case "update":
                    DataRow[] rows = TableUtils.FindRows(table, keyFields, request.Params);
                    foreach (DataRow row in rows)
                        TableUtils.AssignFromParams(row, request.Params);
                    rowsAffected = rows.Length;
                    break;
                case "delete":
                    rows = TableUtils.FindRows(table, keyFields, request.Params);
                    foreach (DataRow row in rows)
                        row.Delete();
                    rowsAffected = rows.Length;
                    break;
                default:
                    throw ServerException.NotFound("Query '" + request.Lines[0] + "' is no command.");
            }
            var response = new BlockParamsObjects();
            response.Params.Add("RowsAffected", DataType.Int, rowsAffected);
            context.WriteBlock(response);
        }

        /// <summary>
        /// Block (Lines = [full id], Params = key values). Answer: Lines ["true"] and the row's
        /// fields as Params, or Lines ["false"] when no row has that key.
        /// </summary>
        private static void QueryRefreshRow(RequestContext context)
        {
            BlockParamsObjects request = context.ReadBlock();
            DataRow query = FindDefinition(context, "qx_queries", request);
            DataTable table = context.Store.Table((string)query["TABLE_NAME"]);
            DataRow row = TableUtils.FindRows(table, TableUtils.KeyFields(table, query["KEY_FIELDS"]), request.Params).FirstOrDefault();
            var response = new BlockParamsObjects();
            response.Lines.Add(row != null ? "true" : "false");
            if (row != null)
                response.Params.AssignFrom(TableUtils.RowToParams(row));
            context.WriteBlock(response);
        }

        /// <summary>Block (Lines = [full id], Params = key values): removes the row; 404 when there is none.</summary>
        private static void QueryDelete(RequestContext context)
        {
            BlockParamsObjects request = context.ReadBlock();
            DataRow query = FindDefinition(context, "qx_queries", request);
            DataTable table = context.Store.Table((string)query["TABLE_NAME"]);
            DataRow[] rows = TableUtils.FindRows(table, TableUtils.KeyFields(table, query["KEY_FIELDS"]), request.Params);
            if (rows.Length == 0)
                throw ServerException.NotFound("No row of '" + request.Lines[0] + "' has that key.");
            foreach (DataRow row in rows)
                row.Delete();
            context.WriteBlock(new BlockParamsObjects());
        }

        /// <summary>Block (Lines = [full id]). Answer: Params XmlDefinition (see DefinitionXml).</summary>
        private static void QueryGetDefinition(RequestContext context)
        {
            BlockParamsObjects request = context.ReadBlock();
            DataRow query = FindDefinition(context, "qx_queries", request);
            var response = new BlockParamsObjects();
            response.Params.Add("XmlDefinition", DataType.Text, DefinitionXml(context, "query", query).ToString(SaveOptions.DisableFormatting));
            context.WriteBlock(response);
        }

        #endregion

        #region Data records

        /// <summary>Params RecordIdentifier. Answer: Params XmlDefinition (see DefinitionXml).</summary>
        private static void DataRecordGetDefinition(RequestContext context)
        {
            BlockParamsObjects request = context.ReadBlock();
            DataRow record = FindDefinition(context, "qx_records", Convert.ToString(request.Params.GetNullable("RecordIdentifier")));
            var response = new BlockParamsObjects();
            response.Params.Add("XmlDefinition", DataType.Text, DefinitionXml(context, "datarecord", record).ToString(SaveOptions.DisableFormatting));
            context.WriteBlock(response);
        }

        /// <summary>
        /// qx_datarecord_init_new|load|insert|update|delete. Params = CentaurHelper's envelope:
        /// RecordIdentifier, Data [Params], CallParams [Params], FieldNamesReturn [string[]],
        /// ActionBeforeName, ActionAfterName, GetXmlDefinition [Bool]. Answer: Params Data [Params]
        /// (the record's fields, or those of FieldNamesReturn), Success [Bool], XmlDefinition when
        /// asked for. Load and delete find the record by the key fields in Data.
        /// </summary>
        private static void DataRecordOperation(RequestContext context, string operation)
        {
            BlockParamsObjects request = context.ReadBlock();
            Params envelope = request.Params;
            string identifier = Convert.ToString(envelope.GetNullable("RecordIdentifier"));
            DataRow record = FindDefinition(context, "qx_records", identifier);
            foreach (string name in new[] { "ActionBeforeName", "ActionAfterName" })
            {
                string recordAction = envelope.GetNullable(name) as string;
                if (!string.IsNullOrEmpty(recordAction))
                    throw ServerException.NotFound("Record '" + identifier + "' has no action '" + recordAction + "'.");
            }

            DataTable table = context.Store.Table((string)record["TABLE_NAME"]);
            string[] keyFields = TableUtils.KeyFields(table, record["KEY_FIELDS"]);
            Params data = QxRecordRules.ToColumns(context, identifier, envelope.GetNullable("Data") as Params ?? new Params());
            string[] fieldNamesReturn = envelope.GetNullable("FieldNamesReturn") as string[];
            DataRow row = null;
            bool success = true;

            switch (operation)
            {
                case "init_new":
                    row = table.NewRow();
                    TableUtils.AssignFromParams(row, data);
                    break;
                case "load":
                    row = TableUtils.FindRows(table, keyFields, data).FirstOrDefault();
                    success = row != null;
                    break;
                case "insert":
                    row = InsertRow(table, keyFields, data);
                    QxRecordRules.ApplyDefaults(context, identifier, row);
                    QxRecordRules.Validate(context, identifier, row);
                    break;
                case "update":
                    row = TableUtils.FindRows(table, keyFields, data).FirstOrDefault();
                    if (row == null)
                        throw ServerException.NotFound("No record '" + identifier + "' has that key.");
                    TableUtils.AssignFromParams(row, data);
                    QxRecordRules.Validate(context, identifier, row);
                    break;
                case "delete":
                    DataRow[] rows = TableUtils.FindRows(table, keyFields, data);
                    foreach (DataRow deleted in rows)
                        deleted.Delete();
                    success = rows.Length > 0;
                    break;
            }

            var response = new BlockParamsObjects();
            if (row != null)
                response.Params["Data"] = QxRecordRules.ToFields(context, identifier, TableUtils.RowToParams(row, fieldNamesReturn));
            response.Params.Add("Success", DataType.Bool, success);
            if (envelope.GetNullable("GetXmlDefinition") is bool getXml && getXml)
                response.Params.Add("XmlDefinition", DataType.Text, DefinitionXml(context, "datarecord", record).ToString(SaveOptions.DisableFormatting));
            context.WriteBlock(response);
        }

        /// <summary>
        /// qx_datarecord_do_action (Params ActionName) and qx_datarecord_do_function (Params
        /// FunctionName), with the envelope of the operations (CallParams = the action's params).
        /// The stand-in's records define no actions yet, so each name is answered as missing.
        /// </summary>
        private static void DataRecordAction(RequestContext context, string nameParam)
        {
            BlockParamsObjects request = context.ReadBlock();
            string identifier = Convert.ToString(request.Params.GetNullable("RecordIdentifier"));
            FindDefinition(context, "qx_records", identifier);
            string actionName = Convert.ToString(request.Params.GetNullable(nameParam));
            throw ServerException.NotFound("Record '" + identifier + "' has no action '" + actionName + "'.");
        }

        #endregion

        /// <summary>Adds a row from values; a key field left empty gets a new value.</summary>
        private static DataRow InsertRow(DataTable table, string[] keyFields, Params values)
        {
            DataRow row = table.NewRow();
            TableUtils.AssignFromParams(row, values);
            foreach (string keyField in keyFields)
            {
                if (row[keyField] is DBNull)
                    row[keyField] = TableUtils.NewKeyValue(table.Columns[keyField]);
            }
            var keys = new Params();
            foreach (string keyField in keyFields)
                keys.Add(keyField, DataTypeUtils.SystemDataTypeToDataType(table.Columns[keyField].DataType), row[keyField]);
            if (keyFields.Length > 0 && TableUtils.FindRows(table, keyFields, keys).Length > 0)
                throw new ServerException(ApplicationService.RetInternalError, "A row of '" + table.TableName + "' with that key exists already.");
            table.Rows.Add(row);
            return row;
        }

        /// <summary>
        /// &lt;query|datarecord identifier="…"&gt;&lt;fields&gt;&lt;field name type key size
        /// insert update/&gt;…&lt;/fields&gt;&lt;/…&gt;, the types as DataTypeUtils names them.
        /// </summary>
        private static XElement DefinitionXml(RequestContext context, string rootName, DataRow definition)
        {
            DataTable table = context.Store.Table((string)definition["TABLE_NAME"]);
            string[] keyFields = TableUtils.KeyFields(table, definition["KEY_FIELDS"]);
            var fields = new XElement("fields");
            foreach (DataColumn column in table.Columns)
            {
                bool key = keyFields.Contains(column.ColumnName, StringComparer.OrdinalIgnoreCase);
                fields.Add(new XElement("field",
                    new XAttribute("name", rootName == "datarecord" ? QxRecordRules.FieldName(context, (string)definition["IDENTIFIER"], column.ColumnName) : column.ColumnName),
                    new XAttribute("type", DataTypeUtils.DataTypeToString(DataTypeUtils.SystemDataTypeToDataType(column.DataType))),
                    new XAttribute("key", XmlConvert.ToString(key)),
                    new XAttribute("size", XmlConvert.ToString(column.MaxLength)),
                    new XAttribute("insert", XmlConvert.ToString(true)),
                    new XAttribute("update", XmlConvert.ToString(!key))));
            }
            return new XElement(rootName, new XAttribute("identifier", (string)definition["IDENTIFIER"]), fields);
        }

        private static DataRow FindDefinition(RequestContext context, string tableName, BlockParamsObjects request)
        {
            if (request.Lines.Count == 0)
                throw ServerException.NotFound("The request names no object.");
            return FindDefinition(context, tableName, request.Lines[0]);
        }

        private static DataRow FindDefinition(RequestContext context, string tableName, string identifier)
        {
            foreach (DataRow row in context.Store.Table(tableName).Rows)
            {
                if (string.Equals((string)row["IDENTIFIER"], identifier, StringComparison.OrdinalIgnoreCase))
                    return row;
            }
            throw ServerException.NotFound("Unknown object '" + identifier + "'.");
        }
    }
}
