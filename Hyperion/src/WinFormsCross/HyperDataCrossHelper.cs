using System.Data;
using Zenrilin;

namespace Hyperion.WinFormsCross
{
	/// <summary>
	/// Data of Hyperion data sources for WinForms controls.
	/// </summary>
	public static class HyperDataCrossHelper
	{
		/// <summary>
		/// The rows of the registered singleton data source ("ew_system:EwSysItemSelectData") for the
		/// context parameters, as a table. A forced reload makes a cached source forget its rows
		/// first. A data source that is not registered, or gives no table, throws.
		/// </summary>
		public static DataTable GetDataFromSingletonDataSourceToDataTable( string aDataSourceIdentifier, NamedParams aContextParams, bool aForceReload )
		{
			var dataSource = HyperRegister.FindHyperSingletonObject<IDataSource>( aDataSourceIdentifier );
			if( dataSource == null )
				throw new HyperionException( string.Format( "Can't find singleton hyperion DataSource '{0}'!", aDataSourceIdentifier ) );

			var cached = dataSource as IDataSourceCached;
			if( cached != null && aForceReload )
				cached.ClearCache( aContextParams );

			var dataTableSource = dataSource.LoadData( aContextParams );
			var table = dataTableSource == null ? null : dataTableSource.ImplObject as DataTable;
			if( table == null )
				throw new HyperionException( string.Format( "Can't load data from singleton hyperion DataSource '{0}'!", aDataSourceIdentifier ) );
			return table;
		}
	}
}
