/*
 * Shows the items of the project in a grid under a search box and filters them as the user types.
 * The item data source is read into _Items once, on the first Loaded event. Each change of the
 * text rebuilds the grid from the rows of _Items that match.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Controls;
using Hyperion;
using Hyperion.Schema;

namespace EasyWeb.Client.Hyper.Forms
{
    /// <summary>
    /// Search in the items of the project: the rows of the item data source
    /// ("ew_system:EwSysItemSelectData") whose text fields contain the searched text (case ignored),
    /// shown in a grid. An empty text shows all items.
    /// </summary>
    public class FormModuleSearch : Form
    {
        private const string cDataSourceIdentifier = "ew_system:EwSysItemSelectData";

        private readonly TextBox _TextSearch;
        private readonly GridDataView _GridView;
        private DataTable _Items;

        public FormModuleSearch()
        {
            Caption = global::EasyWeb.Client.Properties.Resources.FormModuleSearchAction_FormModuleSearchAction_DisplayPath.Trim( '/', '\\' );

            _TextSearch = new TextBox { Margin = new System.Windows.Thickness( 4 ) };
            _TextSearch.TextChanged += ( sender, args ) => ShowFound();
            _GridView = new GridDataView();

            var lPanel = new DockPanel { LastChildFill = true };
            DockPanel.SetDock( _TextSearch, Dock.Top );
            lPanel.Children.Add( _TextSearch );
            lPanel.Children.Add( _GridView );
            Content = lPanel;

            Loaded += ( sender, args ) =>
            {
                // Loaded can fire again when the form is shown again, and this check keeps the
                // data from being read more than once.
                if( _Items == null )
                {
                    _Items = Hyperion.WinFormsCross.HyperDataCrossHelper.GetDataFromSingletonDataSourceToDataTable( cDataSourceIdentifier, null, false );
                    ShowFound();
                }
            };
        }

        private void ShowFound()
        {
            // Text typed before the first load shows nothing; the load then calls ShowFound
            // itself.
            if( _Items == null )
                return;
            string lText = _TextSearch.Text.Trim();
            // Clone copies the columns but no rows, so each search fills a new table and _Items
            // keeps all its rows.
            var lFound = _Items.Clone();
            // Only string columns that hold a value are searched. For example, "news" matches a
            // row whose title is "Latest News".
            foreach( var lRow in _Items.Rows.Cast<DataRow>().Where( row => lText.Length == 0 || _Items.Columns.Cast<DataColumn>().Any( col =>
                col.DataType == typeof( string ) && !row.IsNull( col ) && ( (string)row[ col ] ).IndexOf( lText, StringComparison.CurrentCultureIgnoreCase ) >= 0 ) ) )
            {
                lFound.ImportRow( lRow );
            }
            _GridView.DataTableSource = HyperRegister.CreateDataTableWrapper( lFound );
        }
    }
}
