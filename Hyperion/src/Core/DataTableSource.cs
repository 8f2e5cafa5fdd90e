using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Zenrilin;

namespace Hyperion
{
	/// <summary>
	/// An <see cref="IDataTableSource"/> over a <see cref="DataTable"/>: each row (deleted rows left
	/// out) is a <see cref="DataRowRecordSource"/>.
	/// </summary>
	public class DataTableSource : IDataTableSource
	{
		private readonly DataTable _Table;

		public DataTableSource( DataTable aTable )
		{
			if( aTable == null )
				throw new ArgumentNullException( "aTable" );
			_Table = aTable;
		}

		public DataTable Table
		{
			get { return _Table; }
		}

		public object ImplObject
		{
			get { return _Table; }
		}

		public int Count
		{
			get { return Rows().Count(); }
		}

		/// <summary>
		/// Fields are compared with <see cref="object.Equals(object, object)"/> after DBNull is read
		/// as null, and a number of another type is converted to the column's type first (an Id
		/// given as a string finds an int column's row). A name that is no column of the table
		/// matches no row.
		/// </summary>
		public IEnumerable<IDataRecordSource> FindRecords( NamedParams aKeyValues )
		{
			if( aKeyValues == null || aKeyValues.Count == 0 )
				return this.ToList();
			foreach( var name in aKeyValues.Keys )
			{
				if( !_Table.Columns.Contains( name ) )
					return Enumerable.Empty<IDataRecordSource>();
			}
			return Rows()
				.Where( row => aKeyValues.All( kv => FieldEquals( row, _Table.Columns[ kv.Key ], kv.Value ) ) )
				.Select( row => (IDataRecordSource)new DataRowRecordSource( row ) )
				.ToList();
		}

		private static bool FieldEquals( DataRow aRow, DataColumn aColumn, object aValue )
		{
			object rowValue = aRow[ aColumn ];
			if( rowValue is DBNull )
				rowValue = null;
			if( aValue is DBNull )
				aValue = null;
			if( rowValue == null || aValue == null )
				return rowValue == null && aValue == null;
			if( aValue.GetType() != aColumn.DataType )
			{
				try
				{
					aValue = aColumn.DataType == typeof( Guid ) ? new Guid( Convert.ToString( aValue ) ) : Convert.ChangeType( aValue, aColumn.DataType );
				}
				catch( Exception )
				{
					return false;
				}
			}
			return Equals( rowValue, aValue );
		}

		private IEnumerable<DataRow> Rows()
		{
			return _Table.Rows.Cast<DataRow>().Where( row => row.RowState != DataRowState.Deleted && row.RowState != DataRowState.Detached );
		}

		public IEnumerator<IDataRecordSource> GetEnumerator()
		{
			return Rows().Select( row => (IDataRecordSource)new DataRowRecordSource( row ) ).GetEnumerator();
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			return GetEnumerator();
		}
	}

	/// <summary>
	/// A <see cref="DataRow"/> as an <see cref="IDataRecordSource"/>; DBNull reads as null, and
	/// null is written as DBNull.
	/// </summary>
	public class DataRowRecordSource : IDataRecordSource
	{
		private readonly DataRow _Row;

		public DataRowRecordSource( DataRow aRow )
		{
			if( aRow == null )
				throw new ArgumentNullException( "aRow" );
			_Row = aRow;
		}

		public DataRow Row
		{
			get { return _Row; }
		}

		public object ImplObject
		{
			get { return _Row; }
		}

		public bool Contains( string aFieldName )
		{
			return aFieldName != null && _Row.Table.Columns.Contains( aFieldName );
		}

		public object this[ string aFieldName ]
		{
			get
			{
				object value = _Row[ aFieldName ];
				return value is DBNull ? null : value;
			}
			set { _Row[ aFieldName ] = value ?? DBNull.Value; }
		}

		/// <summary>
		/// Two wrappers of the same row are equal.
		/// </summary>
		public override bool Equals( object aOther )
		{
			var other = aOther as DataRowRecordSource;
			return other != null && ReferenceEquals( other._Row, _Row );
		}

		public override int GetHashCode()
		{
			return _Row.GetHashCode();
		}
	}
}
