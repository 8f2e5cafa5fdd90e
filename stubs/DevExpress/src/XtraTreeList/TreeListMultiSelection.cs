// Stand-in for the DevExpress WinForms suite: TreeListMultiSelection, the selected nodes of a tree list.
using System.Collections;
using System.Collections.Generic;
using DevExpress.XtraTreeList.Nodes;

namespace DevExpress.XtraTreeList
{
    /// <summary>
    /// The selected nodes in the order they were selected. Every change shows at once in the tree
    /// list and raises its SelectionChanged.
    /// </summary>
    public class TreeListMultiSelection : IEnumerable<TreeListNode>, IEnumerable
    {
        readonly TreeList _TreeList;
        readonly List<TreeListNode> _List = new List<TreeListNode>();

        public TreeListMultiSelection(TreeList treeList)
        {
            _TreeList = treeList;
        }

        public int Count
        {
            get { return _List.Count; }
        }

        public TreeListNode this[int index]
        {
            get { return _List[index]; }
        }

        public bool Contains(TreeListNode node)
        {
            return _List.Contains(node);
        }

        public void Add(TreeListNode node)
        {
            if (node == null || _List.Contains(node)) return;
            _List.Add(node);
            _TreeList.OnSelectionChanged();
        }

        public void Add(IEnumerable<TreeListNode> nodes)
        {
            bool changed = false;
            foreach (TreeListNode node in nodes)
            {
                if (node == null || _List.Contains(node)) continue;
                _List.Add(node);
                changed = true;
            }
            if (changed) _TreeList.OnSelectionChanged();
        }

        public void Remove(TreeListNode node)
        {
            if (_List.Remove(node)) _TreeList.OnSelectionChanged();
        }

        /// <summary>Makes the node the only selected one.</summary>
        public void Set(TreeListNode node)
        {
            if (_List.Count == 1 && _List[0] == node) return;
            _List.Clear();
            if (node != null) _List.Add(node);
            _TreeList.OnSelectionChanged();
        }

        public void Clear()
        {
            if (_List.Count == 0) return;
            _List.Clear();
            _TreeList.OnSelectionChanged();
        }

        /// <summary>Takes the nodes the user selected in the list, without raising anything when nothing changed.</summary>
        internal bool SetFromView(List<TreeListNode> nodes)
        {
            if (nodes.Count == _List.Count && nodes.TrueForAll(_List.Contains)) return false;
            _List.Clear();
            _List.AddRange(nodes);
            return true;
        }

        /// <summary>Drops nodes that left the tree list, without raising anything.</summary>
        internal bool RemoveWhere(System.Predicate<TreeListNode> match)
        {
            return _List.RemoveAll(match) > 0;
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
