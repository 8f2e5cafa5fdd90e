// Stand-in for the DevExpress WinForms suite: TreeListNode and TreeListNodes, the rows of a tree list and their children.
using System;
using System.Collections;
using System.Collections.Generic;
using DevExpress.XtraTreeList.Columns;

namespace DevExpress.XtraTreeList.Nodes
{
    /// <summary>
    /// A row of the tree. Its cell values come from its data record (bound tree list) or are kept
    /// by the node; its state changes (expanded, checked, images) show at once in the tree list.
    /// </summary>
    public class TreeListNode
    {
        readonly TreeListNodes _Nodes;
        readonly List<object> _Values = new List<object>();
        Dictionary<string, object> _FieldValues;
        bool _Expanded;
        bool _HasChildren;
        bool _Visible = true;
        int _ImageIndex = -1;
        int _SelectImageIndex = -1;
        int _StateImageIndex = -1;

        public TreeListNode(TreeList treeList, TreeListNode parentNode)
        {
            TreeList = treeList;
            ParentNode = parentNode;
            _Nodes = new TreeListNodes(treeList, this);
            Id = treeList != null ? treeList.NextNodeId() : -1;
        }

        /// <summary>A number unique in the tree list, given when the node is made.</summary>
        public int Id { get; private set; }

        public TreeList TreeList { get; private set; }

        public TreeListNode ParentNode { get; internal set; }

        public TreeListNodes Nodes
        {
            get { return _Nodes; }
        }

        /// <summary>The data source row the node shows (bound tree list), else null.</summary>
        internal object DataRecord { get; set; }

        /// <summary>True when the node has children, or was told it has some that are not loaded yet.</summary>
        public bool HasChildren
        {
            get { return _Nodes.Count > 0 || _HasChildren; }
            set
            {
                _HasChildren = value;
                Refresh();
            }
        }

        /// <summary>Depth in the tree: 0 for a root node.</summary>
        public int Level
        {
            get { return ParentNode == null ? 0 : ParentNode.Level + 1; }
        }

        /// <summary>The collection the node is in.</summary>
        internal TreeListNodes OwnerCollection
        {
            get { return ParentNode != null ? ParentNode.Nodes : (TreeList != null ? TreeList.Nodes : null); }
        }

        public object Tag { get; set; }

        public bool Checked { get; set; }

        /// <summary>A hidden node and its children are not shown.</summary>
        public bool Visible
        {
            get { return _Visible; }
            set
            {
                if (_Visible == value) return;
                _Visible = value;
                if (TreeList != null) TreeList.RefreshRows();
            }
        }

        /// <summary>Setting it asks the tree list first (BeforeExpand / BeforeCollapse), which may refuse.</summary>
        public bool Expanded
        {
            get { return _Expanded; }
            set
            {
                if (_Expanded == value) return;
                if (TreeList != null)
                    TreeList.ChangeExpanded(this, value);
                else
                    _Expanded = value;
            }
        }

        /// <summary>Whether the node is among the tree list's selected nodes; setting adds or removes it.</summary>
        public bool Selected
        {
            get { return TreeList != null && TreeList.Selection.Contains(this); }
            set
            {
                if (TreeList == null) return;
                if (value)
                {
                    if (!TreeList.OptionsSelection.MultiSelect)
                        TreeList.FocusedNode = this;
                    else
                        TreeList.Selection.Add(this);
                }
                else
                    TreeList.Selection.Remove(this);
            }
        }

        public bool Focused
        {
            get { return TreeList != null && TreeList.FocusedNode == this; }
        }

        /// <summary>Image from the tree list's SelectImageList while the node is not focused.</summary>
        public int ImageIndex
        {
            get { return _ImageIndex; }
            set { _ImageIndex = value; Refresh(); }
        }

        /// <summary>Image from the tree list's SelectImageList while the node is focused.</summary>
        public int SelectImageIndex
        {
            get { return _SelectImageIndex; }
            set { _SelectImageIndex = value; Refresh(); }
        }

        /// <summary>Image from the tree list's StateImageList.</summary>
        public int StateImageIndex
        {
            get { return _StateImageIndex; }
            set { _StateImageIndex = value; Refresh(); }
        }

        internal void SetExpandedCore(bool value)
        {
            _Expanded = value;
        }

        /// <summary>
        /// The value of a cell: the column (a TreeListColumn, its index in Columns, or its field
        /// name), or a field of the data record that no column shows.
        /// </summary>
        public object GetValue(object columnID)
        {
            TreeListColumn column = ResolveColumn(columnID);
            if (column != null)
            {
                if (DataRecord != null && TreeList.IsBoundColumn(column)) return TreeList.GetRecordValue(DataRecord, column.FieldName);
                int index = column.AbsoluteIndex;
                return index < _Values.Count ? _Values[index] : null;
            }
            if (columnID is int)
            {
                int index = (int)columnID;
                return index >= 0 && index < _Values.Count ? _Values[index] : null;
            }
            string field = columnID as string;
            if (string.IsNullOrEmpty(field)) return null;
            if (DataRecord != null && TreeList.HasRecordField(field)) return TreeList.GetRecordValue(DataRecord, field);
            object value;
            return _FieldValues != null && _FieldValues.TryGetValue(field, out value) ? value : null;
        }

        /// <summary>Sets a cell value (into the data record for a bound column) and shows it.</summary>
        public void SetValue(object columnID, object value)
        {
            TreeListColumn column = ResolveColumn(columnID);
            if (column != null && DataRecord != null && TreeList.IsBoundColumn(column))
                TreeList.SetRecordValue(DataRecord, column.FieldName, value);
            else if (column != null || columnID is int)
            {
                int index = column != null ? column.AbsoluteIndex : (int)columnID;
                if (index < 0) return;
                while (_Values.Count <= index) _Values.Add(null);
                _Values[index] = value;
            }
            else
            {
                string field = columnID as string;
                if (string.IsNullOrEmpty(field)) return;
                if (DataRecord != null && TreeList.HasRecordField(field))
                    TreeList.SetRecordValue(DataRecord, field, value);
                else
                {
                    if (_FieldValues == null) _FieldValues = new Dictionary<string, object>();
                    _FieldValues[field] = value;
                }
            }
            if (TreeList != null) TreeList.OnNodeValueChanged(this);
        }

        public string GetDisplayText(object columnID)
        {
            TreeListColumn column = ResolveColumn(columnID);
            object value = GetValue(columnID);
            return column != null ? column.GetDisplayText(value) : Convert.ToString(value);
        }

        /// <summary>Expands the node and all its descendants.</summary>
        public void ExpandAll()
        {
            if (TreeList != null) TreeList.BeginUpdate();
            try
            {
                Expanded = true;
                foreach (TreeListNode child in _Nodes.ToArray()) child.ExpandAll();
            }
            finally
            {
                if (TreeList != null) TreeList.EndUpdate();
            }
        }

        /// <summary>Whether the node lies below the given node.</summary>
        internal bool HasAsParent(TreeListNode node)
        {
            for (TreeListNode parent = ParentNode; parent != null; parent = parent.ParentNode)
                if (parent == node) return true;
            return false;
        }

        TreeListColumn ResolveColumn(object columnID)
        {
            TreeListColumn column = columnID as TreeListColumn;
            if (column != null || TreeList == null) return column;
            if (columnID is int)
            {
                int index = (int)columnID;
                return index >= 0 && index < TreeList.Columns.Count ? TreeList.Columns[index] : null;
            }
            string field = columnID as string;
            return string.IsNullOrEmpty(field) ? null : TreeList.Columns.ColumnByFieldName(field);
        }

        internal void SetValues(object[] values)
        {
            _Values.Clear();
            if (values != null) _Values.AddRange(values);
        }

        void Refresh()
        {
            if (TreeList != null) TreeList.RefreshNode(this);
        }
    }

    /// <summary>The children of a node, or the root nodes of a tree list.</summary>
    public class TreeListNodes : IEnumerable<TreeListNode>, IEnumerable
    {
        readonly List<TreeListNode> _List = new List<TreeListNode>();

        public TreeListNodes(TreeList treeList, TreeListNode parentNode)
        {
            TreeList = treeList;
            ParentNode = parentNode;
        }

        public TreeList TreeList { get; private set; }

        public TreeListNode ParentNode { get; private set; }

        public int Count
        {
            get { return _List.Count; }
        }

        public TreeListNode this[int index]
        {
            get { return _List[index]; }
        }

        public TreeListNode FirstNode
        {
            get { return _List.Count > 0 ? _List[0] : null; }
        }

        public TreeListNode LastNode
        {
            get { return _List.Count > 0 ? _List[_List.Count - 1] : null; }
        }

        /// <summary>Adds a node with the values of the columns in order.</summary>
        public TreeListNode Add(object[] values)
        {
            TreeListNode node = new TreeListNode(TreeList, ParentNode);
            node.SetValues(values);
            Add(node);
            return node;
        }

        internal void Add(TreeListNode node)
        {
            Insert(_List.Count, node);
        }

        internal void Insert(int index, TreeListNode node)
        {
            node.ParentNode = ParentNode;
            _List.Insert(Math.Max(0, Math.Min(index, _List.Count)), node);
            if (TreeList != null) TreeList.OnNodesChanged(true);
        }

        public void Remove(TreeListNode node)
        {
            if (!_List.Remove(node)) return;
            if (TreeList != null) TreeList.OnNodeRemoved(node);
        }

        public void Clear()
        {
            if (_List.Count == 0) return;
            TreeListNode[] removed = _List.ToArray();
            _List.Clear();
            if (TreeList != null) foreach (TreeListNode node in removed) TreeList.OnNodeRemoved(node);
        }

        public int IndexOf(TreeListNode node)
        {
            return _List.IndexOf(node);
        }

        public TreeListNode[] ToArray()
        {
            return _List.ToArray();
        }

        /// <summary>Puts the siblings in the order of the comparison (a stable sort).</summary>
        internal void Sort(Comparison<TreeListNode> comparison)
        {
            List<KeyValuePair<int, TreeListNode>> items = new List<KeyValuePair<int, TreeListNode>>();
            for (int i = 0; i < _List.Count; i++) items.Add(new KeyValuePair<int, TreeListNode>(i, _List[i]));
            items.Sort((a, b) =>
            {
                int result = comparison(a.Value, b.Value);
                return result != 0 ? result : a.Key.CompareTo(b.Key);
            });
            _List.Clear();
            foreach (KeyValuePair<int, TreeListNode> item in items) _List.Add(item.Value);
        }

        internal void RemoveQuietly(TreeListNode node)
        {
            _List.Remove(node);
        }

        public IEnumerator<TreeListNode> GetEnumerator()
        {
            return _List.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return _List.GetEnumerator();
        }
    }
}
