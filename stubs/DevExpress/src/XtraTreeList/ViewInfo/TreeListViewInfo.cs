// Stand-in for the DevExpress WinForms suite: TreeListViewInfo, RowInfo and CellInfo, where the rows and cells of a tree list are on screen.
using System.Collections.Generic;
using System.Drawing;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;

namespace DevExpress.XtraTreeList.ViewInfo
{
    /// <summary>The places of the rows the tree list shows, read from the list when asked.</summary>
    public class TreeListViewInfo
    {
        readonly TreeList _TreeList;
        readonly RowsInfo _RowsInfo;

        public TreeListViewInfo(TreeList treeList)
        {
            _TreeList = treeList;
            _RowsInfo = new RowsInfo(treeList);
        }

        public TreeList TreeList
        {
            get { return _TreeList; }
        }

        public RowsInfo RowsInfo
        {
            get { return _RowsInfo; }
        }
    }

    /// <summary>The row of a node; null for a node that is not shown (or null).</summary>
    public class RowsInfo
    {
        readonly TreeList _TreeList;

        public RowsInfo(TreeList treeList)
        {
            _TreeList = treeList;
        }

        public RowInfo this[TreeListNode node]
        {
            get { return _TreeList.GetRowInfo(node); }
        }
    }

    public class RowInfo
    {
        readonly List<CellInfo> _Cells = new List<CellInfo>();

        public RowInfo(TreeListNode node, Rectangle bounds)
        {
            Node = node;
            Bounds = bounds;
        }

        public TreeListNode Node { get; private set; }

        public Rectangle Bounds { get; private set; }

        /// <summary>The cells of the shown columns, from left to right.</summary>
        public List<CellInfo> Cells
        {
            get { return _Cells; }
        }
    }

    public class CellInfo
    {
        public CellInfo(TreeListColumn column, Rectangle bounds)
        {
            Column = column;
            Bounds = bounds;
        }

        public TreeListColumn Column { get; private set; }

        public Rectangle Bounds { get; private set; }
    }
}
