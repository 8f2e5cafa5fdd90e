using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Zenrilin;

namespace Hyperion.Schema
{
	/// <summary>
	/// A view of the rows of a data source in a Hyperion form. <see cref="LoadData"/> fills
	/// <see cref="DataTableSource"/> from <see cref="DataSource"/>; derived views show the rows and the
	/// selected one.
	/// </summary>
	public abstract class DataViewBase : ContentControl
	{
		public static readonly DependencyProperty DataTableSourceProperty = HyperProperty.Register( "DataTableSource", typeof( IDataTableSource ), typeof( DataViewBase ),
			new PropertyMetadata( null, ( o, args ) => ( (DataViewBase)o ).OnDataTableSourceChanged( (IDataTableSource)args.NewValue ) ) );

		/// <summary>
		/// The rows the view shows.
		/// </summary>
		public IDataTableSource DataTableSource
		{
			get { return (IDataTableSource)GetValue( DataTableSourceProperty ); }
			set { SetValue( DataTableSourceProperty, value ); }
		}

		protected abstract void OnDataTableSourceChanged( IDataTableSource aDataTableSource );

		/// <summary>
		/// Where <see cref="LoadData"/> takes the rows from.
		/// </summary>
		public IDataSource DataSource { get; set; }

		/// <summary>
		/// The context parameters of the last <see cref="LoadData"/>.
		/// </summary>
		public NamedParams ContextParams { get; private set; }

		/// <summary>
		/// Loads the rows of <see cref="DataSource"/> for the context parameters into the view; without
		/// a data source the view is left as it is.
		/// </summary>
		public void LoadData( NamedParams aContextParams = null )
		{
			if( DataSource == null )
				return;
			ContextParams = aContextParams;
			DataTableSource = DataSource.LoadData( aContextParams );
		}

		/// <summary>
		/// The record selected in the view, or null.
		/// </summary>
		public abstract IDataRecordSource SelectedRecord { get; set; }

		/// <summary>
		/// Reads the record again from the server by its key fields (a Qx data source), else loads the
		/// data source's rows again; a cached data source forgets its rows first.
		/// </summary>
		public void RefreshRecord( IDataRecordSource aRecord, string[] aKeyFields )
		{
			var qxDataSource = DataSource as DataQx.Schema.QxDataSourceCached;
			if( qxDataSource != null && aRecord != null && aKeyFields != null && aKeyFields.Any() && qxDataSource.RefreshRecord( aRecord, aKeyFields ) )
				return;
			var cached = DataSource as IDataSourceCached;
			if( cached != null )
				cached.ClearCache( ContextParams );
			LoadData( ContextParams );
		}
	}
}
