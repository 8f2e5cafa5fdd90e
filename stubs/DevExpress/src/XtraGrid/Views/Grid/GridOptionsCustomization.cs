// Stand-in for the DevExpress WinForms suite: GridOptionsCustomization, what the user may change in a grid view's layout.
namespace DevExpress.XtraGrid.Views.Grid
{
    /// <summary>
    /// AllowSort and AllowColumnMoving are passed on to the grid control's column headers; the
    /// stand-in has no grouping, filter row or quick-hide, so the other flags are kept only.
    /// </summary>
    public class GridOptionsCustomization
    {
        readonly GridView _View;
        bool _AllowSort = true;
        bool _AllowColumnMoving = true;

        public GridOptionsCustomization(GridView view)
        {
            _View = view;
            AllowFilter = true;
            AllowGroup = true;
            AllowQuickHideColumns = true;
        }

        public bool AllowSort
        {
            get { return _AllowSort; }
            set { _AllowSort = value; Changed(); }
        }

        public bool AllowColumnMoving
        {
            get { return _AllowColumnMoving; }
            set { _AllowColumnMoving = value; Changed(); }
        }

        public bool AllowFilter { get; set; }

        public bool AllowGroup { get; set; }

        public bool AllowQuickHideColumns { get; set; }

        void Changed()
        {
            if (_View != null) _View.OnColumnsChanged();
        }
    }
}
