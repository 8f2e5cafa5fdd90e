// Stand-in for the DevExpress WinForms suite: TreeListColumn and TreeListColumnCollection, the columns of a tree list.
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using UnboundColumnType = DevExpress.XtraTreeList.Data.UnboundColumnType;

namespace DevExpress.XtraTreeList.Columns
{
    /// <summary>
    /// A column shows, for each node, the value under FieldName: a field of the node's data
    /// record when the tree list is bound and the column is Bound, else the value the node keeps
    /// for the column. ColumnEdit (when set) turns the value into the text shown.
    /// </summary>
    [ToolboxItem(false), DesignTimeVisible(false)]
    public class TreeListColumn : Component
    {
        string _Caption = string.Empty;
        bool _Visible = true;
        int _VisibleIndex = -1;
        int _Width = 75;
        int _MinWidth = 20;
        ColumnSortOrder _SortOrder = ColumnSortOrder.None;
        RepositoryItem _ColumnEdit;
        readonly TreeListOptionsColumn _OptionsColumn = new TreeListOptionsColumn();
        readonly TreeListOptionsColumnFilter _OptionsFilter = new TreeListOptionsColumnFilter();
        readonly FormatInfo _Format = new FormatInfo();

        public TreeListColumn()
        {
            Name = string.Empty;
            FieldName = string.Empty;
        }

        [DefaultValue("")]
        public string Name { get; set; }

        public string FieldName { get; set; }

        public string Caption
        {
            get { return _Caption; }
            set { _Caption = value ?? string.Empty; OnChanged(); }
        }

        public bool Visible
        {
            get { return _Visible; }
            set { _Visible = value; OnChanged(); }
        }

        public int VisibleIndex
        {
            get { return _VisibleIndex; }
            set { _VisibleIndex = value; _Visible = value >= 0; OnChanged(); }
        }

        public int Width
        {
            get { return _Width; }
            set { _Width = System.Math.Max(value, _MinWidth); OnChanged(); }
        }

        public int MinWidth
        {
            get { return _MinWidth; }
            set { _MinWidth = value; if (_Width < value) Width = value; }
        }

        /// <summary>Bound, or the kind of value the nodes keep for the column.</summary>
        [DefaultValue(UnboundColumnType.Bound)]
        public UnboundColumnType UnboundType { get; set; }

        /// <summary>The editor whose display text the cells show.</summary>
        [DefaultValue(null)]
        public RepositoryItem ColumnEdit
        {
            get { return _ColumnEdit; }
            set { _ColumnEdit = value; OnRowsChanged(); }
        }

        /// <summary>The nodes are sorted among their siblings by this column's values.</summary>
        [DefaultValue(ColumnSortOrder.None)]
        public ColumnSortOrder SortOrder
        {
            get { return _SortOrder; }
            set
            {
                _SortOrder = value;
                if (TreeList != null) TreeList.SortNodes();
            }
        }

        /// <summary>Custom: the tree list's CompareNodeValues handler decides the order (it is asked whenever one is attached).</summary>
        [DefaultValue(DevExpress.XtraGrid.ColumnSortMode.Default)]
        public DevExpress.XtraGrid.ColumnSortMode SortMode { get; set; }

        /// <summary>The format of the values shown, when no ColumnEdit is set.</summary>
        public FormatInfo Format
        {
            get { return _Format; }
        }

        public TreeListOptionsColumn OptionsColumn
        {
            get { return _OptionsColumn; }
        }

        public TreeListOptionsColumnFilter OptionsFilter
        {
            get { return _OptionsFilter; }
        }

        /// <summary>Position in the tree list's Columns.</summary>
        [Browsable(false)]
        public int AbsoluteIndex
        {
            get { return TreeList != null ? TreeList.Columns.IndexOf(this) : -1; }
        }

        [Browsable(false)]
        public TreeList TreeList { get; internal set; }

        public string GetCaption()
        {
            return string.IsNullOrEmpty(_Caption) ? FieldName : _Caption;
        }

        /// <summary>The text a cell of this column shows for the value.</summary>
        public string GetDisplayText(object value)
        {
            if (_ColumnEdit != null) return _ColumnEdit.GetDisplayText(value);
            if (value == null || value is System.DBNull) return string.Empty;
            return _Format.GetDisplayText(value);
        }

        void OnChanged()
        {
            if (TreeList != null) TreeList.RefreshColumns();
        }

        void OnRowsChanged()
        {
            if (TreeList != null) TreeList.RefreshRows();
        }
    }

    /// <summary>What the user can do with a column (the stand-in's columns are neither moved nor edited in place; kept only).</summary>
    public class TreeListOptionsColumn
    {
        public TreeListOptionsColumn()
        {
            AllowEdit = true;
            AllowFocus = true;
            AllowMove = true;
            AllowMoveToCustomizationForm = true;
            AllowSize = true;
            AllowSort = true;
            ShowInCustomizationForm = true;
        }

        public bool AllowEdit { get; set; }

        public bool AllowFocus { get; set; }

        public bool AllowMove { get; set; }

        public bool AllowMoveToCustomizationForm { get; set; }

        public bool AllowSize { get; set; }

        public bool AllowSort { get; set; }

        public bool FixedWidth { get; set; }

        public bool ReadOnly { get; set; }

        public bool ShowInCustomizationForm { get; set; }
    }

    /// <summary>Filtering by a column (kept only).</summary>
    public class TreeListOptionsColumnFilter
    {
        public TreeListOptionsColumnFilter()
        {
            AllowAutoFilter = true;
            AllowFilter = true;
        }

        public bool AllowAutoFilter { get; set; }

        public bool AllowFilter { get; set; }
    }

    public class TreeListColumnCollection : IEnumerable<TreeListColumn>, IEnumerable
    {
        readonly List<TreeListColumn> _List = new List<TreeListColumn>();
        readonly TreeList _Owner;

        public TreeListColumnCollection(TreeList owner)
        {
            _Owner = owner;
        }

        public int Count
        {
            get { return _List.Count; }
        }

        public TreeListColumn this[int index]
        {
            get { return _List[index]; }
        }

        public TreeListColumn this[string fieldName]
        {
            get { return ColumnByFieldName(fieldName); }
        }

        public TreeListColumn ColumnByFieldName(string fieldName)
        {
            return _List.Find(c => c.FieldName == fieldName);
        }

        public TreeListColumn ColumnByName(string name)
        {
            return _List.Find(c => c.Name == name);
        }

        public TreeListColumn Add()
        {
            TreeListColumn column = new TreeListColumn();
            Add(column);
            return column;
        }

        public void Add(TreeListColumn column)
        {
            column.TreeList = _Owner;
            if (column.VisibleIndex < 0 && column.Visible) column.VisibleIndex = _List.Count;
            _List.Add(column);
            _Owner.RefreshColumns();
        }

        public void AddRange(TreeListColumn[] columns)
        {
            foreach (TreeListColumn column in columns)
            {
                column.TreeList = _Owner;
                _List.Add(column);
            }
            _Owner.RefreshColumns();
        }

        /// <summary>Adds a shown column for the field, captioned with its name.</summary>
        public TreeListColumn AddField(string fieldName)
        {
            TreeListColumn column = new TreeListColumn();
            column.FieldName = fieldName;
            column.Name = "col" + fieldName;
            Add(column);
            return column;
        }

        public void Remove(TreeListColumn column)
        {
            if (_List.Remove(column)) _Owner.RefreshColumns();
        }

        public void Clear()
        {
            _List.Clear();
            _Owner.RefreshColumns();
        }

        public int IndexOf(TreeListColumn column)
        {
            return _List.IndexOf(column);
        }

        public IEnumerator<TreeListColumn> GetEnumerator()
        {
            return _List.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return _List.GetEnumerator();
        }
    }
}
