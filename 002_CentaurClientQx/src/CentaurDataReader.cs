/*
 * Presents a server result set as a forward-only IDataReader. Construction reads the column schema
 * from the first packet, builds a schema table with the standard GetSchemaTable columns and a
 * name-to-ordinal map, and then reads that packet's row count. Read decodes one row at a time into
 * a value buffer, using each column's data type from the schema. When a packet's rows run out, it
 * asks the provider for another packet only if the provider is a packet reader; otherwise reading
 * ends. Reaching the end closes the reader and notifies the provider, and the typed getters
 * convert the buffered values with Convert.
 */
using System.Data;
using System.Collections;
using Centaur.Client.TransportProtocol;
using System;
using System.Data.Common;

using Zenrilin.Data.Transport;
using Zenrilin.Data;
using Centaur.Data;

namespace Centaur.Client.Qx
{
    public sealed class CentaurDataReader : MarshalByRefObject, IDataReader, IEnumerable
    {
        private readonly DataTable _TableSchema = new DataTable();
        /// <summary>
        /// Server-side schema with one row per result column, read for ColumnName, DataType and
        /// ColumnSize; its row order is the order in which fields are decoded.
        /// </summary>
        DataTable _CentaurDataTableSchema;
        private bool _Open = true;
        /// <summary>
        /// Maps column name to zero-based ordinal; a Hashtable's default key comparison is
        /// case-sensitive.
        /// </summary>
        private readonly Hashtable _FieldNames = new Hashtable();
        /// <summary>
        /// Set by a successful Read; every value accessor throws unless it is true.
        /// </summary>
        bool _CurrentRecord;
        /// <summary>
        /// Builds a reader for a result with no rows: it stores the affected count and closes at
        /// once, so Read returns false. No provider is set here, so Close has nothing to notify.
        /// </summary>
        internal CentaurDataReader(int aRecordsAffected)
        {
            _RecordsAffected = aRecordsAffected;
            Close();
        }

        ICentaurDataReaderProvider _DataReaderProvider;
        int _FieldCount;
        object[] _Values;
        ITransportReader _ActiveReader;
        readonly bool _IsPacketReader;
        /// <summary>
        /// Row count announced at the head of the current packet; _PacketRow counts the rows
        /// already consumed from it.
        /// </summary>
        int _PacketRowsCount;
        int _PacketRow;

        public CentaurDataReader(ICentaurDataReaderProvider aDataReaderProvider)
        {
            _DataReaderProvider = aDataReaderProvider;
            // Captured once; this decides whether more packets are requested after the first is
            // exhausted.
            _IsPacketReader = _DataReaderProvider.IsPacketReader;

            ITransportReader reader = _DataReaderProvider.GetFirstDataPacket();
            _ActiveReader = reader;

            // The schema precedes the row count in the stream, so these two reads must stay in
            // this order.
            ReadResultHeaderOfFirstDataPacket();
            ReadBeginDataPacket();

            _Open = true;
        }

        /// <summary>
        /// Wraps a raw transport reader with no provider, so no further packets are requested and
        /// Close has no one to notify.
        /// </summary>
        public CentaurDataReader(ITransportReader aDataTransportReader)
        {
            _IsPacketReader = false;

            _ActiveReader = aDataTransportReader;

            ReadResultHeaderOfFirstDataPacket();
            ReadBeginDataPacket();

            _Open = true;
        }

        void ReadColumnDef(ITransportReader aTransportReader)
        {
            _FieldNames.Clear();

            //raed Table schema from Centaur Server
            _CentaurDataTableSchema = DataTransportUtils.ReadDataTableSchema(aTransportReader);

            // The server schema holds one row per field, so its row count is the field count.
            _FieldCount = _CentaurDataTableSchema.Rows.Count;

            _TableSchema.Columns.Add("ColumnName", typeof(string));
            _TableSchema.Columns.Add("ColumnOrdinal", typeof(int));
            _TableSchema.Columns.Add("ColumnSize", typeof(int));
            _TableSchema.Columns.Add("NumericPrecision", typeof(int));
            _TableSchema.Columns.Add("NumericScale", typeof(int));
            _TableSchema.Columns.Add("DataType", typeof(object));
            _TableSchema.Columns.Add("ProviderType", typeof(int));
            _TableSchema.Columns.Add("IsLong", typeof(bool));
            _TableSchema.Columns.Add("AllowDBNull", typeof(bool));
            _TableSchema.Columns.Add("IsReadOnly", typeof(bool));
            _TableSchema.Columns.Add("IsRowVersion", typeof(bool));
            _TableSchema.Columns.Add("IsUnique", typeof(bool));
            _TableSchema.Columns.Add("IsKeyColumn", typeof(bool));
            _TableSchema.Columns.Add("IsAutoIncrement", typeof(bool));
            _TableSchema.Columns.Add("BaseSchemaName", typeof(string));
            _TableSchema.Columns.Add("BaseCatalogName", typeof(string));
            _TableSchema.Columns.Add("BaseTableName", typeof(string));
            _TableSchema.Columns.Add("BaseColumnName", typeof(string));

            for (int fieldIndex = 0; fieldIndex < _FieldCount; fieldIndex++)
            {
                DataRow dataRow = _TableSchema.NewRow();
                dataRow["ColumnName"] = _CentaurDataTableSchema.Rows[fieldIndex]["ColumnName"];
                // ColumnOrdinal is written as fieldIndex + 1, for example 1 for the first field,
                // while _FieldNames and the indexers use zero-based positions.
                dataRow["ColumnOrdinal"] = fieldIndex + 1;
                dataRow["DataType"] = DataTypeUtils.DataTypeToSystemDataType((Data.DataType)_CentaurDataTableSchema.Rows[fieldIndex]["DataType"]);
                dataRow["IsAutoIncrement"] = false;
                dataRow["IsUnique"] = false;
                dataRow["AllowDBNull"] = true;
                dataRow["IsKeyColumn"] = false;
                dataRow["ProviderType"] = DBNull.Value;
                dataRow["IsReadOnly"] = false;

                // Type.ToString yields the full type name. Only strings get a ColumnSize and only
                // decimals get a NumericScale, fixed at 2; for other types those cells stay
                // DBNull.
                if (dataRow["DataType"].ToString().Equals("System.String"))
                {
                    dataRow["ColumnSize"] = (int)_CentaurDataTableSchema.Rows[fieldIndex]["ColumnSize"];
                }
                if (dataRow["DataType"].ToString().Equals("System.Decimal"))
                {
                    dataRow["NumericScale"] = 2;
                }


                _TableSchema.Rows.Add(dataRow);
                // Hashtable.Add throws ArgumentException on a duplicate key, so a result with two
                // columns of the same name fails here.
                _FieldNames.Add(dataRow["ColumnName"], fieldIndex);
            }

            // Sized once to the field count; each fetched row overwrites it.
            _Values = new object[_FieldCount];
        }

        internal void ReadResultHeaderOfFirstDataPacket()
        {
            ReadColumnDef(_ActiveReader);
        }

        internal void ReadBeginDataPacket()
        {
            _PacketRow = 0;
            // Each packet starts with an Int32 row count, and that many encoded rows follow.
            _PacketRowsCount = _ActiveReader.ReadInt32();
        }

        internal bool TryOpenNextDataPacket()
        {
            // Non-packet providers hold the whole result in one packet, so they fall straight
            // through to the end-of-data state.
            if (_IsPacketReader)
            {
                _ActiveReader = _DataReaderProvider.GetNextDataPacket();
                if (_ActiveReader != null)
                {
                    ReadBeginDataPacket();
                    return true;
                }
            }

            // Clearing the counters means any later ReadNextCentaurRow returns false without
            // touching a reader.
            _ActiveReader = null;
            _PacketRow = 0;
            _PacketRowsCount = 0;
            return false;
        }

        internal void FetchDataRow()
        {
            int kk = 0;
            // Each field read advances the stream, so fields must be decoded in exactly the
            // schema's order.
            foreach (DataRow dataRow in _CentaurDataTableSchema.Rows)
            {
                _Values[kk] = DataObject.ReadFieldData(_ActiveReader, (DataType)dataRow["DataType"]);
                kk++;
            }
            _PacketRow++;
        }

        internal bool ReadNextCentaurRow()
        {
            if (_PacketRow < _PacketRowsCount)
            {
                FetchDataRow();
                return true;
            }

            // After a new packet opens, the recursive call fetches its first row. A new packet
            // that announces zero rows ends reading; it does not skip ahead to a later packet.
            if (TryOpenNextDataPacket() && _PacketRowsCount > 0)
            {
                return ReadNextCentaurRow();
            }

            return false;
        }

        public bool Read()
        {
            if (!(_Open))
            {
                return (false);
            }

            if (ReadNextCentaurRow())
            {
                _CurrentRecord = true;
                return (true);
            }

            // Reaching the end closes the reader automatically, which releases the provider's read
            // mode; later calls return false through the _Open check.
            Close();

            return (false);
        }

        public void Close()
        {
            // The value buffer and schema are kept; only the name map is cleared.
            _FieldNames.Clear();
            _Open = false;
            _CurrentRecord = false;

            // The provider is notified and then dropped, so a second Close, for example Dispose
            // after the end of data, does not notify it again.
            if (_DataReaderProvider != null)
                _DataReaderProvider.DataReaderClosed();

            _DataReaderProvider = null;
            _ActiveReader = null;
        }

        /// <summary>
        /// Only one result set is supported, so there is never a next one.
        /// </summary>
        public bool NextResult()
        {
            return (false);
        }

        public bool IsClosed
        {
            get
            {
                return (!_Open);
            }
        }

        public void Dispose()
        {
            Close();
        }

        public string GetName(int intIndex)
        {
            // Schema lookups read the server schema directly and need no current record, so they
            // work before the first Read.
            return (string)_CentaurDataTableSchema.Rows[intIndex]["ColumnName"];
        }

        public string GetDataTypeName(int intIndex)
        {
            return (string)_CentaurDataTableSchema.Rows[intIndex]["DataTypeName"];
        }

        public Type GetFieldType(int intIndex)
        {
            return (DataTypeUtils.DataTypeToSystemDataType((Data.DataType)_CentaurDataTableSchema.Rows[intIndex]["DataType"]));

        }

        public int FieldCount
        {
            get
            {
                return _FieldCount;
            }
        }

        public int Depth
        {
            get
            {
                return (0);
            }
        }

        public DataTable GetSchemaTable()
        {
            return _TableSchema;
        }
        /// <summary>
        /// Stays -1 unless the constructor for row-less results sets it.
        /// </summary>
        readonly int _RecordsAffected = -1;

        public int RecordsAffected
        {
            get { return _RecordsAffected; }
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            // DbEnumerator steps through the rows by calling Read, so enumerating consumes this
            // reader.
            return new DbEnumerator(this);
        }

        public object this[int intIndex]
        {
            get
            {
                CheckForCurrentRecord();

                return _Values[intIndex];
            }
        }

        public object this[string strColName]
        {
            get
            {
                CheckForCurrentRecord();

                return (_Values[GetOrdinal(strColName)]);
            }
        }

        public string GetString(int intIndex)
        {
            CheckForCurrentRecord();
            object value = this[intIndex];

            // DBNull becomes an empty string here instead of raising an error; GetGuid then passes
            // "" to the Guid constructor, which throws FormatException.
            if (value == System.DBNull.Value)
            {
                value = "";
            }

            return value.ToString();
        }

        public int GetValues(object[] objValues)
        {
            CheckForCurrentRecord();

            // Copies as many values as both arrays can hold. For example, a 5-slot array and 3
            // fields copies 3 values and returns 3.
            int intCount = objValues.Length;

            if (intCount > _Values.Length)
            {
                intCount = _Values.Length;
            }

            for (int i = 0; i < intCount; i++)
            {
                objValues[i] = _Values[i];
            }

            return intCount;
        }

        /// <summary>
        /// These getters go through Convert, so any convertible stored type is accepted. Convert
        /// throws on DBNull, so callers check IsDBNull first.
        /// </summary>
        public bool GetBoolean(int intIndex)
        {
            return Convert.ToBoolean(this[intIndex]);
        }

        public byte GetByte(int intIndex)
        {
            return Convert.ToByte(this[intIndex]);
        }

        public char GetChar(int intIndex)
        {
            return Convert.ToChar(this[intIndex]);
        }

        public DateTime GetDateTime(int intIndex)
        {
            return Convert.ToDateTime(this[intIndex]);
        }

        public decimal GetDecimal(int intIndex)
        {
            return Convert.ToDecimal(this[intIndex]);
        }

        public double GetDouble(int intIndex)
        {
            return Convert.ToDouble(this[intIndex]);
        }

        public float GetFloat(int intIndex)
        {
            return Convert.ToSingle(this[intIndex]);
        }

        public Guid GetGuid(int intIndex)
        {
            return new Guid(this.GetString(intIndex));
        }

        public short GetInt16(int intIndex)
        {
            return Convert.ToInt16(this[intIndex]);
        }

        public int GetInt32(int intIndex)
        {
            return Convert.ToInt32(this[intIndex]);
        }

        public long GetInt64(int intIndex)
        {
            return Convert.ToInt64(this[intIndex]);
        }

        public int GetOrdinal(string strColName)
        {
            return Convert.ToInt32(_FieldNames[strColName]);
        }

        public object GetValue(int intIndex)
        {
            return this[intIndex];
        }

        public bool IsDBNull(int intIndex)
        {
            return this[intIndex].Equals(System.DBNull.Value);
        }

        public IDataReader GetData(int intIndex)
        {
            throw new NotSupportedException("GetData not supported.");
        }

        public long GetBytes(int intIndex, long intFieldOffset,
            byte[] bteBuffer, int intBufferOffset, int intLength)
        {
            throw new NotSupportedException("GetBytes not supported");
        }

        public long GetChars(int intIndex, long intFieldOffset,
            char[] bteBuffer, int intBufferOffset, int intLength)
        {
            throw new NotSupportedException("GetChars not supported");
        }

        private void CheckForCurrentRecord()
        {
            if (!_CurrentRecord)
            {
                throw new CentaurClientException("No current record");
            }
        }
    }
}
