// Stand-in for the DevExpress WinForms suite: TreeListColumn and TreeListColumnCollection, the columns of a tree list.
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;

namespace DevExpress.XtraTreeList.Columns
{
    [ToolboxItem(false), DesignTimeVisible(false)]
    public class TreeListColumn : Component
    {
        string _Caption = string.Empty;
        bool _Visible = true;
        int _VisibleIndex = -1;
        int _Width = 75;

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
            set { _Width = value; OnChanged(); }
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

        void OnChanged()
        {
            if (TreeList != null) TreeList.RefreshColumns();
        }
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
