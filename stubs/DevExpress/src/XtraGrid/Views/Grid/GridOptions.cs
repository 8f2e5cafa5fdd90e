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

        /// <summary>The focused cell gets its own colours (the stand-in marks the whole row; kept only).</summary>
        public bool EnableAppearanceFocusedCell { get; set; } = true;

        /// <summary>The selection keeps its colours while the grid has no focus (kept only).</summary>
        public bool EnableAppearanceHideSelection { get; set; } = true;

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

    /// <summary>
    /// The stand-in draws no group panel and no row indicator; those flags are kept only. With
    /// EnableAppearanceEvenRow / EnableAppearanceOddRow the rows take the view's EvenRow / OddRow
    /// colours (row handles 0, 2, ... are even).
    /// </summary>
    public class GridOptionsView
    {
        readonly GridView _View;
        bool _ShowPreview;

        public GridOptionsView(GridView view)
        {
            _View = view;
        }

        public bool EnableAppearanceEvenRow { get; set; }

        public bool EnableAppearanceOddRow { get; set; }

        public bool ShowGroupPanel { get; set; }

        public bool ShowIndicator { get; set; }

        /// <summary>A preview text (the view's PreviewFieldName) under each row.</summary>
        public bool ShowPreview
        {
            get { return _ShowPreview; }
            set
            {
                _ShowPreview = value;
                _View.ApplyPreview();
            }
        }

        /// <summary>Whether the columns are stretched to the grid's width (kept only).</summary>
        public bool ColumnAutoWidth { get; set; }
    }
}
