// Stand-in for the DevExpress WinForms suite: TreeListNode and TreeListNodes, the rows of a tree list and their children.
using System;
using System.Collections;
using System.Collections.Generic;
using DevExpress.XtraTreeList.Columns;

namespace DevExpress.XtraTreeList.Nodes
{
    public class TreeListNode
    {
        readonly TreeListNodes _Nodes;
        readonly List<object> _Values = new List<object>();
        bool _Expanded;

        public TreeListNode(TreeList treeList, TreeListNode parentNode)
        {
            TreeList = treeList;
            ParentNode = parentNode;
            _Nodes = new TreeListNodes(treeList, this);
        }

        public TreeList TreeList { get; private set; }

        public TreeListNode ParentNode { get; internal set; }

        public TreeListNodes Nodes
        {
            get { return _Nodes; }
        }

        public bool HasChildren
        {
            get { return _Nodes.Count > 0; }
        }

        /// <summary>Depth in the tree: 0 for a root node.</summary>
        public int Level
        {
            get { return ParentNode == null ? 0 : ParentNode.Level + 1; }
        }

        public object Tag { get; set; }

        public bool Checked { get; set; }

        public bool Visible { get; set; }

        public bool Expanded
        {
            get { return _Expanded; }
            set
            {
                if (_Expanded == value) return;
                _Expanded = value;
                if (TreeList != null) TreeList.RefreshRows();
            }
        }

        /// <summary>The value of the column at the index in the tree list's Columns.</summary>
        public object GetValue(int columnIndex)
        {
            return columnIndex >= 0 && columnIndex < _Values.Count ? _Values[columnIndex] : null;
        }

        public object GetValue(TreeListColumn column)
        {
            return column == null ? null : GetValue(column.AbsoluteIndex);
        }

        public object GetValue(string fieldName)
        {
            return TreeList == null ? null : GetValue(TreeList.Columns.ColumnByFieldName(fieldName));
        }

        public void SetValue(int columnIndex, object value)
        {
            if (columnIndex < 0) return;
            while (_Values.Count <= columnIndex) _Values.Add(null);
            _Values[columnIndex] = value;
            if (TreeList != null) TreeList.RefreshRows();
        }

        public void SetValue(TreeListColumn column, object value)
        {
            if (column != null) SetValue(column.AbsoluteIndex, value);
        }

        public string GetDisplayText(int columnIndex)
        {
            return Convert.ToString(GetValue(columnIndex));
        }

        public string GetDisplayText(TreeListColumn column)
        {
            return Convert.ToString(GetValue(column));
        }

        public void ExpandAll()
        {
            _Expanded = true;
            foreach (TreeListNode child in _Nodes) child.ExpandAll();
            if (TreeList != null) TreeList.RefreshRows();
        }

        internal void SetValues(object[] values)
        {
            _Values.Clear();
            if (values != null) _Values.AddRange(values);
        }
    }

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
            node.ParentNode = ParentNode;
            _List.Add(node);
            if (TreeList != null) TreeList.RefreshRows();
        }

        public void Remove(TreeListNode node)
        {
            if (_List.Remove(node) && TreeList != null) TreeList.RefreshRows();
        }

        public void Clear()
        {
            _List.Clear();
            if (TreeList != null) TreeList.RefreshRows();
        }

        public int IndexOf(TreeListNode node)
        {
            return _List.IndexOf(node);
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
