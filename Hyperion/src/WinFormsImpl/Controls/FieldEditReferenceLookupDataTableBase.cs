using System;
using System.Data;
using System.Linq;
using Centaur.Client.Qx;
using Hyperion.Schema;
using Tortadex.Application;
using Tortadex.CentaurClient;
using Tortadex.SharedItems.FieldEditors;
using Zenrilin;
using Zenrilin.Data;

namespace Hyperion.WinFormsImpl.Controls
{
	/// <summary>
	/// Base of the field editors of a reference: the value is the "Id" of a record of the data source
	/// that <see cref="DataReferenceLookupGrid"/> names, and the text shown for it is the record's
	/// first grid column. The records are loaded once (<see cref="LoadData"/>): from the registered
	/// singleton data source of that identifier, or else from the Qx query of that name.
	/// </summary>
	public abstract class FieldEditReferenceLookupDataTableBase : Tortadex.SharedItems.FieldEditors.FieldEditBase
	{
		private DataReferenceLookupGrid _DataReferenceLookupGrid = new DataReferenceLookupGrid();
		private IDataTableSource _DataTableSource;

		/// <summary>
		/// Where the records come from and how the drop-down shows them; never null.
		/// </summary>
		[System.ComponentModel.Browsable( false )]
		[System.ComponentModel.DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Hidden )]
		public DataReferenceLookupGrid DataReferenceLookupGrid
		{
			get { return _DataReferenceLookupGrid; }
			set { _DataReferenceLookupGrid = value ?? new DataReferenceLookupGrid(); }
		}

		/// <summary>
		/// The loaded records; null before they are loaded.
		/// </summary>
		[System.ComponentModel.Browsable( false )]
		public IDataTableSource DataTableSource
		{
			get { return _DataTableSource; }
		}

		/// <summary>
		/// The loaded records as a table, or null.
		/// </summary>
		[System.ComponentModel.Browsable( false )]
		public DataTable DataTable
		{
			get { return _DataTableSource == null ? null : _DataTableSource.ImplObject as DataTable; }
		}

		protected override void EditInit()
		{
			base.EditInit();
			EditInitBeforeLoadData();
			LoadData( false );
		}

		/// <summary>
		/// Sets the editor up before the records are first loaded.
		/// </summary>
		protected virtual void EditInitBeforeLoadData()
		{
		}

		/// <summary>
		/// Loads the records, unless they are loaded already and no reload is forced (a forced reload
		/// makes a cached data source forget its rows first), then calls <see cref="AfterLoadData"/>.
		/// Nothing is loaded in the designer or while no data source is named.
		/// </summary>
		protected void LoadData( bool aForceReload )
		{
			if( _DataTableSource != null && !aForceReload )
				return;
			if( DesignMode || TortadexApplication.DesignMode )
				return;
			string identifier = _DataReferenceLookupGrid.DataSourceIdentifier;
			if( string.IsNullOrEmpty( identifier ) )
				return;

			var dataSource = HyperRegister.FindHyperSingletonObject<IDataSource>( identifier );
			if( dataSource != null )
			{
				var cached = dataSource as IDataSourceCached;
				if( cached != null && aForceReload )
					cached.ClearCache();
				_DataTableSource = dataSource.LoadData();
			}
			else
			{
				_DataTableSource = HyperRegister.CreateDataTableWrapper( CentaurHelper.ExecuteQxQueryTable( CentaurProvider.Connection, identifier ) );
			}
			AfterLoadData();
		}

		/// <summary>
		/// The records were loaded: the editor binds them.
		/// </summary>
		protected abstract void AfterLoadData();

		/// <summary>
		/// The text shown for no value.
		/// </summary>
		protected string GetNullText()
		{
			return _DataReferenceLookupGrid.NullText ?? string.Empty;
		}

		/// <summary>
		/// The text of the record whose "Id" is the value: its first grid column (the value's own text
		/// without a grid layout). A value no record has gives its own text and
		/// <paramref name="aIsNonexistent"/> true; no value gives an empty text.
		/// </summary>
		protected string GetDisplayTextNameForId( object aId, out bool aIsNonexistent )
		{
			aIsNonexistent = false;
			if( DataUtils.IsNull( aId ) )
				return string.Empty;

			var record = _DataTableSource == null ? null : _DataTableSource.FindRecords( new NamedParams( "Id", aId ) ).FirstOrDefault();
			if( record == null )
			{
				aIsNonexistent = true;
				return Convert.ToString( aId );
			}

			var layout = _DataReferenceLookupGrid.GridLayout;
			var firstField = layout == null ? null : layout.Fields.FirstOrDefault();
			if( firstField == null || !record.Contains( firstField.FieldName ) )
				return Convert.ToString( aId );
			return Convert.ToString( record[ firstField.FieldName ] );
		}
	}
}
