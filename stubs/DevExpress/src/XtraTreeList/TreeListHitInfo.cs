// Stand-in for the DevExpress WinForms suite: TreeListHitInfo and HitInfoType, what lies under a point of a tree list.
using System.Drawing;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;

namespace DevExpress.XtraTreeList
{
    public enum HitInfoType
    {
        None,
        Empty,
        Cell,
        Button,
        Column,
        RowIndent
    }

    /// <summary>
    /// Node and Column under the point: Button over the + / - mark of a parent node, RowIndent
    /// over the indent before it, Cell over the rest of a row, Empty below the last row.
    /// </summary>
    public class TreeListHitInfo
    {
        public TreeListHitInfo(Point point, TreeListNode node, TreeListColumn column, HitInfoType hitInfoType)
        {
            MousePoint = point;
            Node = node;
            Column = column;
            HitInfoType = hitInfoType;
        }

        public Point MousePoint { get; private set; }

        public TreeListNode Node { get; private set; }

        public TreeListColumn Column { get; private set; }

        public HitInfoType HitInfoType { get; private set; }
    }
}
