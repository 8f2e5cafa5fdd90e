// Stand-in for the DevExpress WinForms suite: GridOptionsSelection and GridOptionsView, the selection and display options of a grid view.
namespace DevExpress.XtraGrid.Views.Grid
{
    public class GridOptionsSelection
    {
        readonly GridView _View;
        bool _MultiSelect;

        public GridOptionsSelection(GridView view)
        {
            _View = view;
        }

        /// <summary>Whether more than one row can be selected; passed on to the grid control.</summary>
        public bool MultiSelect
        {
            get { return _MultiSelect; }
            set
            {
                _MultiSelect = value;
                if (_View != null && _View.GridControl != null) _View.GridControl.MultiSelect = value;
            }
        }
    }

    /// <summary>The stand-in draws no group panel and no row indicator; the flags are kept only.</summary>
    public class GridOptionsView
    {
        public bool ShowGroupPanel { get; set; }

        public bool ShowIndicator { get; set; }

        /// <summary>Whether the columns are stretched to the grid's width (kept only).</summary>
        public bool ColumnAutoWidth { get; set; }
    }
}
