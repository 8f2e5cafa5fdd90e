// Stand-in for the DevExpress WinForms suite: GridOptionsBehavior and GridOptionsNavigation, the editing and keyboard options of a grid view.
namespace DevExpress.XtraGrid.Views.Grid
{
    /// <summary>
    /// Editable makes the grid control's cells editable (it is read-only otherwise);
    /// AllowIncrementalSearch lets typed letters focus the first row whose focused cell begins
    /// with them; AutoPopulateColumns lets binding a data source make the columns of a view that
    /// has none.
    /// </summary>
    public class GridOptionsBehavior
    {
        readonly GridView _View;
        bool _Editable = true;

        public GridOptionsBehavior(GridView view)
        {
            _View = view;
        }

        public bool AllowIncrementalSearch { get; set; }

        public bool AutoPopulateColumns { get; set; } = true;

        public bool Editable
        {
            get { return _Editable; }
            set
            {
                _Editable = value;
                if (_View != null && _View.GridControl != null) _View.GridControl.ReadOnly = !value;
            }
        }
    }

    /// <summary>UseTabKey: Tab moves between cells (otherwise to the next control).</summary>
    public class GridOptionsNavigation
    {
        readonly GridView _View;
        bool _UseTabKey = true;

        public GridOptionsNavigation(GridView view)
        {
            _View = view;
        }

        public bool UseTabKey
        {
            get { return _UseTabKey; }
            set
            {
                _UseTabKey = value;
                if (_View != null && _View.GridControl != null) _View.GridControl.StandardTab = !value;
            }
        }
    }
}
