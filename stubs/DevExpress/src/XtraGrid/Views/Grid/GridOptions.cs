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

    /// <summary>The stand-in draws no group panel; the flag is kept only.</summary>
    public class GridOptionsView
    {
        public bool ShowGroupPanel { get; set; }
    }
}
