using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using Centaur.Client.Qx;
using Centaur.Data;
using Tortadex.CentaurClient;
using Zenrilin;

namespace Hyperion.DataQx.Schema
{
	/// <summary>
	/// A data source of a Qx query (<see cref="QueryIdentifier"/>, "module:query") whose rows are
	/// loaded from the server once per set of context parameters and then served from the cache,
	/// until <see cref="ClearCache"/> or an update of an item of its <see cref="DataClass"/>. Marked
	/// [HyperDataSourceCached] it is registered as the singleton "module:ClassName". A derived source
	/// may load its rows another way by overriding <see cref="LoadDataRequest"/>.
	/// </summary>
	public class QxDataSourceCached : IDataSourceCached, IHyperRegistered
	{
		private readonly object _Lock = new object();
		private readonly Dictionary<string, IDataTableSource> _Cache = new Dictionary<string, IDataTableSource>( StringComparer.Ordinal );
		private IDataClass _DataClass;

		public string Identifier { get; private set; }

		public string HyperModuleName { get; private set; }

		void IHyperRegistered.SetRegistration( string aIdentifier, string aHyperModuleName )
		{
			Identifier = aIdentifier;
			HyperModuleName = aHyperModuleName;
		}

		/// <summary>
		/// The Qx query that gives the rows ("ew_system:EwSysItemSelect").
		/// </summary>
		public string QueryIdentifier { get; set; }

		/// <summary>
		/// The data class of the rows; when one of its items is updated the cache is cleared.
		/// </summary>
		public IDataClass DataClass
		{
			get { return _DataClass; }
			set
			{
				if( _DataClass == value )
					return;
				if( _DataClass != null )
					_DataClass.ItemUpdated -= DataClassItemUpdated;
				_DataClass = value;
				if( _DataClass != null )
					_DataClass.ItemUpdated += DataClassItemUpdated;
			}
		}

		private void DataClassItemUpdated( object sender, DataClassItemUpdatedEventArgs e )
		{
			ClearCache();
		}

		/// <summary>
		/// The rows for the context parameters: from the cache, or loaded by
		/// <see cref="LoadDataRequest"/> and kept. A load that gives nothing is not kept.
		/// </summary>
		public IDataTableSource LoadData( NamedParams aContextParams = null )
		{
			string key = GetCacheKey( aContextParams );
			lock( _Lock )
			{
				IDataTableSource cached;
				if( _Cache.TryGetValue( key, out cached ) )
					return cached;
			}

			var loaded = LoadDataRequest( aContextParams );
			if( loaded == null )
				return null;
			lock( _Lock )
			{
				IDataTableSource cached;
				if( _Cache.TryGetValue( key, out cached ) )
					return cached;
				_Cache[ key ] = loaded;
			}
			return loaded;
		}

		/// <summary>
		/// Forgets the rows of the context parameters; null forgets all.
		/// </summary>
		public void ClearCache( NamedParams aContextParams = null )
		{
			lock( _Lock )
			{
				if( aContextParams == null )
					_Cache.Clear();
				else
					_Cache.Remove( GetCacheKey( aContextParams ) );
			}
		}

		/// <summary>
		/// Loads the rows from the server: the query <see cref="QueryIdentifier"/> with the context
		/// parameters, on the application's connection.
		/// </summary>
		protected virtual IDataTableSource LoadDataRequest( NamedParams aContextParams = null )
		{
			if( string.IsNullOrEmpty( QueryIdentifier ) )
				throw new HyperionException( string.Format( "Data source '{0}' has no query identifier!", Identifier ?? GetType().FullName ) );
			DataTable table = CentaurHelper.ExecuteQxQueryTable( CentaurProvider.Connection, QueryIdentifier, new Params( aContextParams, true ) );
			return HyperRegister.CreateDataTableWrapper( table );
		}

		/// <summary>
		/// Reads one cached row again from the server (the query's row of the key fields' values).
		/// Returns false when the record is no row of a table or there is no query.
		/// </summary>
		public bool RefreshRecord( IDataRecordSource aRecord, string[] aKeyFields )
		{
			var row = aRecord == null ? null : aRecord.ImplObject as DataRow;
			if( row == null || string.IsNullOrEmpty( QueryIdentifier ) )
				return false;
			return CentaurHelper.ExecuteQxQueryRefreshRow( CentaurProvider.Connection, QueryIdentifier, row, aKeyFields );
		}

		/// <summary>
		/// The parameters sorted by name, as invariant text: no parameters and null are the same key.
		/// </summary>
		private static string GetCacheKey( NamedParams aContextParams )
		{
			if( aContextParams == null || aContextParams.Count == 0 )
				return string.Empty;
			return string.Join( "\u001F", aContextParams
				.OrderBy( kv => kv.Key, StringComparer.Ordinal )
				.Select( kv => kv.Key + "\u001E" + ValueKey( kv.Value ) ) );
		}

		private static string ValueKey( object aValue )
		{
			if( aValue == null || aValue is DBNull )
				return "\u0000";
			var array = aValue as Array;
			if( array != null )
				return "[" + string.Join( "\u001D", array.Cast<object>().Select( ValueKey ) ) + "]";
			return aValue.GetType().Name + ":" + Convert.ToString( aValue, CultureInfo.InvariantCulture );
		}
	}
}
