/*
 * Wraps an existing IDataReader and passes every IDataReader and IDataRecord member straight to
 * it, so a subclass can override only the members whose behaviour it wants to change. Each
 * forwarding member is virtual and reads the protected _WrappedReader set by the constructor,
 * which is the class's only state. Disposal follows the usual pattern: the public Dispose calls
 * the Dispose(bool) hook, which is empty here.
 */
using System;
using System.Data;
using System.Text;


namespace Centaur.Data
{
    public class DataReaderWrapperBase : IDataReader, IDataRecord
    {
        /// <summary>
        /// Set once by the constructor and read by every forwarding member; subclasses can use it
        /// directly to skip their own overrides.
        /// </summary>
        protected IDataReader _WrappedReader;

        /// <summary>
        /// The argument is not checked for null; a null reader only fails, with a
        /// NullReferenceException, when a member is first used.
        /// </summary>
        public DataReaderWrapperBase(IDataReader aWrappedReader)
        {
            _WrappedReader = aWrappedReader;
        }

        public virtual int Depth
        {
            get { return _WrappedReader.Depth; }
        }

        public virtual int RecordsAffected
        {
            get { return _WrappedReader.RecordsAffected; }
        }

        public virtual bool IsClosed
        {
            get { return _WrappedReader.IsClosed; }
        }

        public virtual bool NextResult()
        {
            return _WrappedReader.NextResult();
        }

        public virtual bool Read()
        {
            return _WrappedReader.Read();
        }

        /// <summary>
        /// Close is forwarded, so closing the wrapper closes the underlying reader, and IsClosed
        /// then reports the underlying reader's state.
        /// </summary>
        public virtual void Close()
        {
            _WrappedReader.Close();
        }

        public virtual DataTable GetSchemaTable()
        {
            return _WrappedReader.GetSchemaTable();
        }

        public virtual int FieldCount
        {
            get { return _WrappedReader.FieldCount; }
        }

        public virtual string GetName(int i)
        {
            return _WrappedReader.GetName(i);
        }

        public virtual string GetDataTypeName(int i)
        {
            return _WrappedReader.GetDataTypeName(i);
        }

        public virtual Type GetFieldType(int i)
        {
            return _WrappedReader.GetFieldType(i);
        }

        /// <summary>
        /// Overriding GetValue does not change the indexers, GetValues or the typed getters,
        /// because each of them calls the wrapped reader itself; a subclass that alters values must
        /// override all of them to keep them consistent.
        /// </summary>
        public virtual object GetValue(int i)
        {
            return _WrappedReader.GetValue(i);
        }

        public virtual int GetValues(object[] values)
        {
            return _WrappedReader.GetValues(values);
        }

        public virtual int GetOrdinal(string name)
        {
            return _WrappedReader.GetOrdinal(name);
        }

        public virtual object this[int i]
        {
            get { return _WrappedReader[i]; }
        }

        public virtual object this[string name]
        {
            get { return _WrappedReader[name]; }
        }

        public virtual bool GetBoolean(int i)
        {
            return _WrappedReader.GetBoolean(i);
        }

        public virtual byte GetByte(int i)
        {
            return _WrappedReader.GetByte(i);
        }

        public virtual long GetBytes(int i, long fieldOffset, byte[] buffer, int bufferoffset, int length)
        {
            return _WrappedReader.GetBytes(i, fieldOffset, buffer, bufferoffset, length);
        }

        public virtual char GetChar(int i)
        {
            return _WrappedReader.GetChar(i);
        }

        public virtual long GetChars(int i, long fieldOffset, char[] buffer, int bufferoffset, int length)
        {
            return _WrappedReader.GetChars(i, fieldOffset, buffer, bufferoffset, length);
        }

        public virtual Guid GetGuid(int i)
        {
            return _WrappedReader.GetGuid(i);
        }

        public virtual Int16 GetInt16(int i)
        {
            return _WrappedReader.GetInt16(i);
        }

        public virtual int GetInt32(int i)
        {
            return _WrappedReader.GetInt32(i);
        }

        public virtual Int64 GetInt64(int i)
        {
            return _WrappedReader.GetInt64(i);
        }

        public virtual float GetFloat(int i)
        {
            return _WrappedReader.GetFloat(i);
        }

        public virtual double GetDouble(int i)
        {
            return _WrappedReader.GetDouble(i);
        }

        public virtual string GetString(int i)
        {
            return _WrappedReader.GetString(i);
        }

        public virtual decimal GetDecimal(int i)
        {
            return _WrappedReader.GetDecimal(i);
        }

        public virtual DateTime GetDateTime(int i)
        {
            return _WrappedReader.GetDateTime(i);
        }

        public virtual IDataReader GetData(int i)
        {
            return _WrappedReader.GetData(i);
        }

        public virtual bool IsDBNull(int i)
        {
            return _WrappedReader.IsDBNull(i);
        }

        /// <summary>
        /// Not virtual; subclasses take part in disposal by overriding Dispose(bool) instead.
        /// SuppressFinalize stops any finalizer a subclass declares from running after an explicit
        /// Dispose.
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Empty here, so disposing the wrapper does not call the wrapped reader's Dispose; an
        /// override that owns the reader must release it itself, where disposing is true when the
        /// call comes from Dispose().
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
        }
    }
}
