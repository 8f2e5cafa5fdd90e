/*
 * Shows a view's rows in a read-only, single-selection WPF DataGrid with generated columns. A
 * table wrapper's DataTable is bound through its DefaultView and any other source directly, and
 * the selected record is mapped between grid items and records.
 */
using System.Collections;
using System.Data;
using System.Linq;
using System.Windows.Controls;

namespace Hyperion.Schema
{
	/// <summary>
	/// A data view that shows the rows in a read-only grid, one column per field.
	/// </summary>
	public class GridDataView : DataViewBase
	{
		private readonly DataGrid _Grid;

		public GridDataView()
		{
			_Grid = new DataGrid
				{
					AutoGenerateColumns = true,
					IsReadOnly = true,
					SelectionMode = DataGridSelectionMode.Single,
				};
			Content = _Grid;
		}

		protected override void OnDataTableSourceChanged( IDataTableSource aDataTableSource )
		{
			var table = aDataTableSource == null ? null : aDataTableSource.ImplObject as DataTable;
			_Grid.ItemsSource = table != null ? (IEnumerable)table.DefaultView : aDataTableSource;
		}

		public override IDataRecordSource SelectedRecord
		{
			get
			{
				// Each read wraps the selected row in a new DataRowRecordSource, so two reads give
				// different objects for the same row.
				var rowView = _Grid.SelectedItem as DataRowView;
				if( rowView != null )
					return new DataRowRecordSource( rowView.Row );
				return _Grid.SelectedItem as IDataRecordSource;
			}
			set
			{
				object item = value;
				if( value != null && value.ImplObject is DataRow )
				{
					// The grid's items are DataRowViews, so the record's row is looked up among
					// them; when no item holds it, the selection is cleared.
					item = _Grid.Items.OfType<DataRowView>().FirstOrDefault( rv => rv.Row == value.ImplObject );
				}
				_Grid.SelectedItem = item;
				if( item != null )
					_Grid.ScrollIntoView( item );
			}
		}
	}
}
