/*
 * Moves tabular data through ITransport readers and writers in one wire layout: a column count,
 * then a name, a DataType byte and a size for each column, then a row count followed by each row's
 * field values in column order. The writers take a DataTable, an IDataReader or a sequence of
 * typed objects. The readers rebuild the schema as a DataTable and reshape a target DataTable from
 * it before they load rows. The streaming writers write a zero row count first and patch it once
 * the rows are written, so their stream must be seekable. DataObject encodes and decodes the field
 * values themselves.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Diagnostics;
using JetBrains.Annotations;
using Zenrilin.Data.Transport;
using Zenrilin.Utils;

namespace Centaur.Data {
    public static class DataTransportUtils {
        /// <summary>
        /// Reads the schema written by either WriteDataTableSchema overload or by
        /// WriteDataTableTyped into a table with one row per column, reading each column's name,
        /// type byte and size in the order they are written. The type is kept three ways: as its
        /// text name, as its raw byte and as the DataType value.
        /// </summary>
        [NotNull]
        public static DataTable ReadDataTableSchema([NotNull] ITransportReader aReader) {
            DataTable schemaTable = new DataTable();
            schemaTable.Columns.Add("ColumnName", typeof(string));
            schemaTable.Columns.Add("ColumnSize", typeof(int));
            schemaTable.Columns.Add("DataTypeName", typeof(string));
            schemaTable.Columns.Add("DataTypeOrd", typeof(byte));
            schemaTable.Columns.Add("DataType", typeof(DataType));

            int count = aReader.ReadInt32();

            for (int i = 0; i < count; i++) {
                DataRow row = schemaTable.NewRow();
                row["ColumnName"] = aReader.ReadString();
                int dataTypeRaw = aReader.ReadByte();
                row["DataTypeName"] = DataTypeUtils.DataTypeToString((DataType) dataTypeRaw);
                row["DataTypeOrd"] = dataTypeRaw;
                row["DataType"] = (DataType) dataTypeRaw;
                row["ColumnSize"] = aReader.ReadInt32();
                schemaTable.Rows.Add(row);
            }
            return schemaTable;
        }

        /// <summary>
        /// Makes aDataTable's columns match a schema from ReadDataTableSchema. Existing columns are
        /// matched by name, ignoring case, and take the schema's type and exact spelling. Schema
        /// entries with no match are added as new columns, and columns absent from the schema are
        /// kept.
        /// </summary>
        public static void ForceStructureDataTableFromCentaurSchema([NotNull] DataTable aCentaurSchema, [NotNull] DataTable aDataTable) {
            // The rows must be cleared first, because ADO.NET only lets a column's DataType change
            // while the table holds no data.
            aDataTable.Clear();
            foreach (DataRow row in aCentaurSchema.Rows) {
                Type columnType = DataTypeUtils.DataTypeToSystemDataType((DataType) row["DataType"]);
                bool columnProcessed = false;
                foreach (DataColumn column in aDataTable.Columns) {
                    // columnProcessed stops a second case-insensitive match from also being
                    // changed.
                    if (!columnProcessed && String.Compare(column.ColumnName, (string) row["ColumnName"], StringComparison.OrdinalIgnoreCase) == 0) {
                        column.DataType = columnType;
                        column.ColumnName = (string) row["ColumnName"];
                        columnProcessed = true;
                    }
                }
                if (!columnProcessed) {
                    DataColumn newColumn = aDataTable.Columns.Add((string) row["ColumnName"], columnType);
                    // Only string columns keep the transmitted size as MaxLength; other types get
                    // -1, which DataColumn treats as no limit.
                    if (columnType == typeof(string)) {
                        newColumn.MaxLength = (int) row["ColumnSize"];
                    } else {
                        newColumn.MaxLength = -1;
                    }
                }
            }
        }

        /// <summary>
        /// Writes the schema from the reader's field metadata, and writes the size as -1 for every
        /// column.
        /// </summary>
        public static void WriteDataTableSchema([NotNull] ITransportWriter aWriter, [NotNull] IDataReader aDataReader) {
            aWriter.WriteInt32(aDataReader.FieldCount);
            for (int i = 0; i < aDataReader.FieldCount; i++) {
                aWriter.WriteString(aDataReader.GetName(i));
                aWriter.WriteByte((byte) DataTypeUtils.SystemDataTypeToDataType(aDataReader.GetFieldType(i)));
                aWriter.WriteInt32(-1);
            }
        }

        /// <summary>
        /// Uses the same layout as the reader overload, but sends each column's MaxLength as the
        /// size, so string limits survive ForceStructureDataTableFromCentaurSchema on the receiving
        /// side.
        /// </summary>
        public static void WriteDataTableSchema([NotNull] ITransportWriter aWriter, [NotNull] DataTable aDataTable) {
            aWriter.WriteInt32(aDataTable.Columns.Count);
            foreach (DataColumn column in aDataTable.Columns) {
                aWriter.WriteString(column.ColumnName);
                aWriter.WriteByte((byte) DataTypeUtils.SystemDataTypeToDataType(column.DataType));
                aWriter.WriteInt32(column.MaxLength);
            }
        }

        public static void WriteDataFromDataTable([NotNull] ITransportWriter aWriter, [NotNull] DataTable aDataTable) {
            int columnCount = aDataTable.Columns.Count;
            // Column types are mapped once, before the row loop, instead of for each value.
            DataType[] columnTypes = new DataType[columnCount];
            for (int i = 0; i < columnCount; i++) {
                columnTypes[i] = DataTypeUtils.SystemDataTypeToDataType(aDataTable.Columns[i].DataType);
            }

            // Row values follow with no separators; the reader splits them using the schema's
            // column count, order and types.
            aWriter.WriteInt32(aDataTable.Rows.Count);
            foreach (DataRow row in aDataTable.Rows) {
                for (int i = 0; i < columnCount; i++) {
                    DataObject.WriteFieldData(aWriter, columnTypes[i], row[i]);
                }
            }
        }

        /// <summary>
        /// Writes the form ReadDataTable expects: the schema, then the rows.
        /// </summary>
        public static void WriteDataTable([NotNull] ITransportWriter aWriter, [NotNull] DataTable aDataTable) {
            WriteDataTableSchema(aWriter, aDataTable);
            WriteDataFromDataTable(aWriter, aDataTable);
        }

        /// <summary>
        /// The schema has to be consumed first, because the row values can only be decoded with its
        /// column types.
        /// </summary>
        public static void ReadDataTable([NotNull] ITransportReader aReader, [NotNull] DataTable aDataTable) {
            DataTable schemaTable = ReadDataTableSchema(aReader, aDataTable);
            ReadDataIntoDataTable(aReader, aDataTable, schemaTable);
        }

        #region   Bulk data

        public static DataTable ReadDataTableSchema([NotNull] ITransportReader aReader, [NotNull] DataTable aDataTable) {
            DataTable schemaTableStructure = ReadDataTableSchema(aReader);
            ForceStructureDataTableFromCentaurSchema(schemaTableStructure, aDataTable);
            return schemaTableStructure;
        }

        /// <summary>
        /// Values are assigned by the schema's column names, so the target's column order does not
        /// matter, but each name must exist in aDataTable, which
        /// ForceStructureDataTableFromCentaurSchema provides.
        /// </summary>
        public static void ReadDataIntoDataTable([NotNull] ITransportReader aReader, [NotNull] DataTable aDataTable, [NotNull] DataTable aSchema) {
            int count = aReader.ReadInt32();
            for (int i = 0; i < count; i++) {
                DataRow row = aDataTable.NewRow();
                foreach (DataRow column in aSchema.Rows) {
                    DataType columnType = (DataType) column["DataType"];
                    var columnName = (string) column["ColumnName"];
                    row[columnName] = DataObject.ReadFieldData(aReader, columnType);
                }
                aDataTable.Rows.Add(row);
            }
            // AcceptChanges marks the loaded rows as Unchanged, so later change tracking does not
            // treat them as new rows.
            aDataTable.AcceptChanges();
        }

        /// <summary>
        /// Writes rows from the reader's current position: at most aReqCount rows, or all remaining
        /// rows when aReqCount is 0, and returns the number written. A negative aReqCount writes
        /// none. For example, aReqCount 2 with 5 rows left writes 2 rows, patches the count to 2
        /// and leaves 3 rows for the next call. Only rows are written;
        /// WriteDataTableSchema(aWriter, aDataReader) writes the matching schema.
        /// </summary>
        public static int WriteDataFromDataReader([NotNull] ITransportWriter aWriter, [NotNull] IDataReader aDataReader, int aReqCount = 0) {
            int columnCount = aDataReader.FieldCount;
            DataType[] columnTypes = new DataType[columnCount];
            for (int i = 0; i < columnCount; i++) {
                columnTypes[i] = DataTypeUtils.SystemDataTypeToDataType(aDataReader.GetFieldType(i));
            }

            int count = 0;
            // Remembers where the count goes; a placeholder 0 is written there now and overwritten
            // once the real count is known.
            long posBefore = aWriter.BaseStream.Position;

            aWriter.WriteInt32(count);

            // The limit is checked before Read(), so when the limit stops the loop no further row
            // has been consumed from the reader.
            while ((count < aReqCount || aReqCount == 0) && aDataReader.Read()) {
                for (int i = 0; i < columnCount; i++) {
                    DataObject.WriteFieldData(aWriter, columnTypes[i], aDataReader.GetValue(i));
                }
                ++count;
            }

            // Jumps back to patch the count, then returns to the end so that later writes follow
            // the rows.
            long afterBefore = aWriter.BaseStream.Position;
            aWriter.BaseStream.Position = posBefore;
            aWriter.WriteInt32(count);
            aWriter.BaseStream.Position = afterBefore;

            return count;
        }

        /// <summary>
        /// Writes one record as a field count followed by a name, a type byte and a value for each
        /// field, so it needs no separate schema.
        /// </summary>
        public static void WriteDataRecordNamed([NotNull] ITransportWriter aWriter, [NotNull] ICentaurDataRecord aRecord) {
            aWriter.WriteInt32(aRecord.FieldsCount);
            foreach (IDataObject fieldObject in aRecord) {
                aWriter.WriteString(fieldObject.ObjectName);
                aWriter.WriteByte((byte) fieldObject.DataType);
                DataObject.WriteFieldData(aWriter, fieldObject.DataType, fieldObject.Value);
            }
        }

        /// <summary>
        /// Works like WriteDataRecordNamed but leaves out field names, so a reader must already
        /// know the field order.
        /// </summary>
        public static void WriteDataRecordValues([NotNull] ITransportWriter aWriter, [NotNull] ICentaurDataRecord aRecord) {
            aWriter.WriteInt32(aRecord.FieldsCount);
            foreach (IDataObject fieldObject in aRecord) {
                aWriter.WriteByte((byte) fieldObject.DataType);
                DataObject.WriteFieldData(aWriter, fieldObject.DataType, fieldObject.Value);
            }
        }

        /// <summary>
        /// Caches a readable property together with its mapped DataType, so that
        /// AssignObjectToParams does not map types again for each value.
        /// </summary>
        [DebuggerDisplay("{FieldName} ({DataType})")]
        internal class FieldTypedWriteInfo {
            internal FieldTypedWriteInfo([NotNull] PropertyInfo propertyInfo) {
                FieldName = propertyInfo.Name;
                PropertyInfo = propertyInfo;
                DataType = DataTypeUtils.SystemDataTypeToDataType(propertyInfo.PropertyType);
            }

            internal string FieldName { get; private set; }

            internal PropertyInfo PropertyInfo { get; private set; }

            internal DataType DataType { get; private set; }
        }

        /// <summary>
        /// Lists the readable public properties, instance and static, ordered by MetadataToken,
        /// which gives a stable order for a given type.
        /// </summary>
        [NotNull, ItemNotNull]
        internal static FieldTypedWriteInfo[] GetDataTypedItemProperties([NotNull] Type dataItemType) {
            return (from pi in dataItemType.GetProperties() where pi.CanRead orderby pi.MetadataToken select new FieldTypedWriteInfo(pi)).ToArray();
        }

        /// <summary>
        /// Writes a sequence of objects as a full table, schema and rows, with T's properties as
        /// the columns.
        /// </summary>
        public static int WriteDataTableTyped<T>([NotNull] ITransportWriter writer, [NotNull] IEnumerable<T> data) {
            return WriteDataTableTyped(writer, data, typeof(T));
        }

        /// <summary>
        /// Makes each readable public instance property a column, in MetadataToken order, with size
        /// -1, and reads values through compiled getter delegates instead of per-row reflection.
        /// The output is the layout ReadDataTable reads. For example, items with properties Id and
        /// Name give a 2-column schema, then the item count, then the Id and Name values of each
        /// item.
        /// </summary>
        public static int WriteDataTableTyped([NotNull] ITransportWriter writer, [NotNull] IEnumerable data, [NotNull] Type dataItemType) {
            PropertyInfo[] properties = dataItemType.GetProperties(BindingFlags.Public | BindingFlags.Instance).Where(pi => pi.CanRead).OrderBy(pi => pi.MetadataToken).ToArray();
            var columnTypes = new Dictionary<int, DataType>();

            for (int i = 0; i < properties.Length; i++) {
                columnTypes.Add(i, DataTypeUtils.SystemDataTypeToDataType(properties[i].PropertyType));
            }

            Func<object, object>[] lambdas = properties.Select(pi => (Func<object, object>) PropertyUtils.CompileGetterLambda(dataItemType, pi)).ToArray();

            writer.WriteInt32(properties.Length);

            for (int i = 0; i < properties.Length; i++) {
                PropertyInfo prop = properties[i];
                writer.WriteString(prop.Name);
                writer.WriteByte((byte)columnTypes[i]);
                writer.WriteInt32(-1);
            }

            int count = 0;

            // Uses the same placeholder-and-patch scheme as WriteDataFromDataReader, since the
            // length of the sequence is only known after it has been enumerated.
            long posBefore = writer.BaseStream.Position;

            writer.WriteInt32(count);

            foreach (object dataRecord in data) {
                for (int i = 0; i < properties.Length; i++) {
                    object value = lambdas[i](dataRecord);
                    DataObject.WriteFieldData(writer, columnTypes[i], value);
                }
                
                count++;
            }

            long afterBefore = writer.BaseStream.Position;
            writer.BaseStream.Position = posBefore;
            writer.WriteInt32(count);
            writer.BaseStream.Position = afterBefore;

            return count;
        }

        /// <summary>
        /// Copies each readable property of dataRecord into outParams under the property's name and
        /// mapped type; a null record leaves outParams untouched.
        /// </summary>
        public static void AssignObjectToParams([NotNull] Params outParams, [CanBeNull] object dataRecord, [NotNull] Type dataItemType) {
            if (dataRecord == null) {
                return;
            }
            FieldTypedWriteInfo[] properties = GetDataTypedItemProperties(dataItemType);
            foreach (FieldTypedWriteInfo prop in properties) {
                object value = prop.PropertyInfo.GetValue(dataRecord, null);
                outParams.Set(prop.FieldName, prop.DataType, value);
            }
        }

        #endregion   Bulk data
    }
}
