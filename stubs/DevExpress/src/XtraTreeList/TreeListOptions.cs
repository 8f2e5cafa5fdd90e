// Stand-in for the DevExpress WinForms suite: the option groups of a tree list (view, behavior, selection, menu, print, filter, layout).
using System;

namespace DevExpress.XtraTreeList
{
    /// <summary>A group of a tree list's options; a change tells the tree list to show itself anew.</summary>
    public class TreeListOptionsBase
    {
        internal event EventHandler Changed;

        protected void OnChanged()
        {
            if (Changed != null) Changed(this, EventArgs.Empty);
        }
    }

    /// <summary>What the tree list shows.</summary>
    public class TreeListOptionsView : TreeListOptionsBase
    {
        bool _ShowColumns = true;
        bool _ShowHorzLines = true;
        bool _ShowVertLines = true;
        bool _AutoWidth = true;
        bool _EnableAppearanceEvenRow;
        bool _EnableAppearanceOddRow;

        public TreeListOptionsView()
        {
            ShowIndicator = true;
            ShowFocusedFrame = true;
            ShowButtons = true;
            ShowRoot = true;
        }

        /// <summary>Whether the column headers are shown.</summary>
        public bool ShowColumns
        {
            get { return _ShowColumns; }
            set { _ShowColumns = value; OnChanged(); }
        }

        /// <summary>Lines between the rows.</summary>
        public bool ShowHorzLines
        {
            get { return _ShowHorzLines; }
            set { _ShowHorzLines = value; OnChanged(); }
        }

        /// <summary>Lines between the columns (drawn together with ShowHorzLines as the grid lines).</summary>
        public bool ShowVertLines
        {
            get { return _ShowVertLines; }
            set { _ShowVertLines = value; OnChanged(); }
        }

        /// <summary>The columns share the width of the tree list between them.</summary>
        public bool AutoWidth
        {
            get { return _AutoWidth; }
            set { _AutoWidth = value; OnChanged(); }
        }

        /// <summary>Rows at even positions take Appearance.EvenRow.</summary>
        public bool EnableAppearanceEvenRow
        {
            get { return _EnableAppearanceEvenRow; }
            set { _EnableAppearanceEvenRow = value; OnChanged(); }
        }

        /// <summary>Rows at odd positions take Appearance.OddRow.</summary>
        public bool EnableAppearanceOddRow
        {
            get { return _EnableAppearanceOddRow; }
            set { _EnableAppearanceOddRow = value; OnChanged(); }
        }

        /// <summary>The row indicator column (the stand-in draws none; kept only).</summary>
        public bool ShowIndicator { get; set; }

        /// <summary>The frame around the focused cell (kept only).</summary>
        public bool ShowFocusedFrame { get; set; }

        /// <summary>The expand buttons (kept only: the stand-in marks parents with + and -).</summary>
        public bool ShowButtons { get; set; }

        /// <summary>Tree lines at the root level (kept only).</summary>
        public bool ShowRoot { get; set; }

        /// <summary>Headers drawn with HTML tags (kept only).</summary>
        public bool AllowHtmlDrawHeaders { get; set; }
    }

    /// <summary>What the user can do with the tree list.</summary>
    public class TreeListOptionsBehavior : TreeListOptionsBase
    {
        public TreeListOptionsBehavior()
        {
            Editable = true;
            AllowExpandOnDblClick = true;
            AutoPopulateColumns = true;
            AllowCopyToClipboard = true;
            ImmediateEditor = true;
        }

        /// <summary>Cells can be edited (the stand-in edits no cells in place; kept only).</summary>
        public bool Editable { get; set; }

        /// <summary>A double-click on a parent node expands or collapses it.</summary>
        public bool AllowExpandOnDblClick { get; set; }

        /// <summary>Nodes can be dragged to another parent with the mouse.</summary>
        public bool DragNodes { get; set; }

        /// <summary>Binding to a data source without columns makes a column for each field.</summary>
        public bool AutoPopulateColumns { get; set; }

        /// <summary>Typing jumps to the next row whose first cell starts with the typed text.</summary>
        public bool AllowIncrementalSearch { get; set; }

        /// <summary>Ctrl+C copies the selected rows' texts.</summary>
        public bool AllowCopyToClipboard { get; set; }

        /// <summary>An editor opens at once on a click (kept only).</summary>
        public bool ImmediateEditor { get; set; }

        /// <summary>Filtering of the nodes (kept only).</summary>
        public bool EnableFiltering { get; set; }
    }

    /// <summary>How rows are selected.</summary>
    public class TreeListOptionsSelection : TreeListOptionsBase
    {
        bool _MultiSelect;

        public TreeListOptionsSelection()
        {
            EnableAppearanceFocusedCell = true;
        }

        /// <summary>Several nodes can be selected at once (Ctrl and Shift clicks).</summary>
        public bool MultiSelect
        {
            get { return _MultiSelect; }
            set { _MultiSelect = value; OnChanged(); }
        }

        /// <summary>The focused cell takes Appearance.FocusedCell (kept only).</summary>
        public bool EnableAppearanceFocusedCell { get; set; }
    }

    /// <summary>Which context menus the tree list offers (the stand-in shows none; kept only).</summary>
    public class TreeListOptionsMenu : TreeListOptionsBase
    {
        public TreeListOptionsMenu()
        {
            EnableColumnMenu = true;
            EnableFooterMenu = true;
            ShowAutoFilterRowItem = true;
        }

        public bool EnableColumnMenu { get; set; }

        public bool EnableFooterMenu { get; set; }

        public bool ShowAutoFilterRowItem { get; set; }
    }

    /// <summary>How the tree list prints (kept only).</summary>
    public class TreeListOptionsPrint : TreeListOptionsBase
    {
        public TreeListOptionsPrint()
        {
            PrintHorzLines = true;
            PrintVertLines = true;
        }

        public bool PrintHorzLines { get; set; }

        public bool PrintVertLines { get; set; }
    }

    /// <summary>The filter editor (kept only).</summary>
    public class TreeListOptionsFilter : TreeListOptionsBase
    {
        public TreeListOptionsFilter()
        {
            AllowFilterEditor = true;
        }

        public bool AllowFilterEditor { get; set; }
    }

    /// <summary>How a saved layout is restored (kept only).</summary>
    public class TreeListOptionsLayout : TreeListOptionsBase
    {
        public TreeListOptionsLayout()
        {
            AddNewColumns = true;
        }

        public bool AddNewColumns { get; set; }
    }
}
