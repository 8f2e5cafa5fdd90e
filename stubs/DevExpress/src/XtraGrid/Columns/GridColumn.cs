// Stand-in for the DevExpress WinForms suite: GridColumn, a column of a grid view bound to a field of the data source.
using System;
using System.ComponentModel;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraGrid.Columns
{
    /// <summary>A column shows the field FieldName of the rows; the view's events may change what a cell shows.</summary>
    [ToolboxItem(false), DesignTimeVisible(false)]
    public class GridColumn : Component
    {
        string _FieldName = string.Empty;
        string _Caption = string.Empty;
        bool _Visible;
        int _VisibleIndex = -1;
        int _Width = 75;
        int _MinWidth = 20;
        string _ToolTip = string.Empty;
        ColumnSortOrder _SortOrder = ColumnSortOrder.None;
        readonly FormatInfo _DisplayFormat = new FormatInfo();

        public GridColumn()
        {
            Name = string.Empty;
        }

        [DefaultValue("")]
        public string Name { get; set; }

        public string FieldName
        {
            get { return _FieldName; }
            set { _FieldName = value ?? string.Empty; OnChanged(); }
        }

        /// <summary>Header text; the field name when empty.</summary>
        public string Caption
        {
            get { return _Caption; }
            set { _Caption = value ?? string.Empty; OnChanged(); }
        }

        [Browsable(false)]
        public string GetTextCaption()
        {
            return string.IsNullOrEmpty(_Caption) ? _FieldName : _Caption;
        }

        public bool Visible
        {
            get { return _Visible; }
            set
            {
                if (_Visible == value) return;
                _Visible = value;
                if (value && _VisibleIndex < 0) _VisibleIndex = int.MaxValue;
                if (!value) _VisibleIndex = -1;
                OnChanged();
            }
        }

        /// <summary>Position among the shown columns, -1 when hidden.</summary>
        public int VisibleIndex
        {
            get { return _VisibleIndex; }
            set
            {
                _VisibleIndex = value;
                _Visible = value >= 0;
                OnChanged();
            }
        }

        public int Width
        {
            get { return _Width; }
            set { _Width = value; OnChanged(); }
        }

        /// <summary>The narrowest the column can be made.</summary>
        public int MinWidth
        {
            get { return _MinWidth; }
            set { _MinWidth = value; OnChanged(); }
        }

        /// <summary>Bound: the column shows its FieldName of the data source; otherwise the kind of value it keeps itself.</summary>
        [DefaultValue(DevExpress.Data.UnboundColumnType.Bound)]
        public DevExpress.Data.UnboundColumnType UnboundType { get; set; }

        /// <summary>The tooltip of the column header.</summary>
        public string ToolTip
        {
            get { return _ToolTip; }
            set { _ToolTip = value ?? string.Empty; OnChanged(); }
        }

        /// <summary>
        /// The direction the rows are sorted in by this column; setting it puts the column in (or
        /// takes it out of) the SortInfo of its grid view.
        /// </summary>
        public ColumnSortOrder SortOrder
        {
            get { return _SortOrder; }
            set
            {
                if (_SortOrder == value) return;
                _SortOrder = value;
                GridView gridView = View as GridView;
                if (gridView != null) gridView.SortInfo.SetColumnSortOrder(this, value);
            }
        }

        internal void SetSortOrderCore(ColumnSortOrder sortOrder)
        {
            _SortOrder = sortOrder;
        }

        /// <summary>Whether the column sorts by value or by display text (the stand-in sorts the bound data by value; kept only).</summary>
        public ColumnSortMode SortMode { get; set; }

        /// <summary>Whether the column filters by value or by display text (the stand-in has no filter; kept only).</summary>
        public ColumnFilterMode FilterMode { get; set; }

        public FormatInfo DisplayFormat
        {
            get { return _DisplayFormat; }
        }

        /// <summary>The editor settings the cells are shown and edited with.</summary>
        [DefaultValue(null)]
        public RepositoryItem ColumnEdit { get; set; }

        [DefaultValue(null)]
        public object Tag { get; set; }

        readonly OptionsColumn _OptionsColumn = new OptionsColumn();
        readonly OptionsColumnFilter _OptionsFilter = new OptionsColumnFilter();
        readonly AppearanceObject _AppearanceCell = new AppearanceObject();

        public OptionsColumn OptionsColumn
        {
            get { return _OptionsColumn; }
        }

        public OptionsColumnFilter OptionsFilter
        {
            get { return _OptionsFilter; }
        }

        /// <summary>The colours of the column's cells, used where its Options switch them on.</summary>
        public AppearanceObject AppearanceCell
        {
            get { return _AppearanceCell; }
        }

        [Browsable(false)]
        public ColumnView View { get; internal set; }

        [Browsable(false)]
        public int AbsoluteIndex
        {
            get { return View != null ? View.Columns.IndexOf(this) : -1; }
        }

        /// <summary>The column's position in its view's Columns; -1 when it belongs to none.</summary>
        [Browsable(false)]
        public int ColumnHandle
        {
            get { return AbsoluteIndex; }
        }

        /// <summary>The text a cell shows for a value.</summary>
        internal string GetDisplayText(object value)
        {
            if (ColumnEdit != null) return ColumnEdit.GetDisplayText(_DisplayFormat.IsEmpty ? ColumnEdit.DisplayFormat : _DisplayFormat, value);
            return _DisplayFormat.GetDisplayText(value);
        }

        void OnChanged()
        {
            if (View != null) View.OnColumnsChanged();
        }
    }
}
