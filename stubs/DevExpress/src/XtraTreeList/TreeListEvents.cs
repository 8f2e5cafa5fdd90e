// Stand-in for the DevExpress WinForms suite: the event arguments and handlers of a tree list (focus, expand, node style, sorting, images, custom drawing).
using System;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;

namespace DevExpress.XtraTreeList
{
    /// <summary>An event about one node (after expand, after collapse, after a node was dragged).</summary>
    public class NodeEventArgs : EventArgs
    {
        public NodeEventArgs(TreeListNode node)
        {
            Node = node;
        }

        public TreeListNode Node { get; private set; }
    }

    public delegate void NodeEventHandler(object sender, NodeEventArgs e);

    /// <summary>The focus moved from OldNode to Node (either may be null).</summary>
    public class FocusedNodeChangedEventArgs : NodeEventArgs
    {
        public FocusedNodeChangedEventArgs(TreeListNode oldNode, TreeListNode node)
            : base(node)
        {
            OldNode = oldNode;
        }

        public TreeListNode OldNode { get; private set; }
    }

    public delegate void FocusedNodeChangedEventHandler(object sender, FocusedNodeChangedEventArgs e);

    /// <summary>Raised before a node expands; CanExpand false keeps it collapsed.</summary>
    public class BeforeExpandEventArgs : NodeEventArgs
    {
        public BeforeExpandEventArgs(TreeListNode node)
            : base(node)
        {
            CanExpand = true;
        }

        public bool CanExpand { get; set; }
    }

    public delegate void BeforeExpandEventHandler(object sender, BeforeExpandEventArgs e);

    /// <summary>
    /// Asks the colours of one cell: Appearance starts with the colours the row would have and the
    /// handler may change them.
    /// </summary>
    public class GetCustomNodeCellStyleEventArgs : EventArgs
    {
        public GetCustomNodeCellStyleEventArgs(TreeListColumn column, TreeListNode node, AppearanceObject appearance)
        {
            Column = column;
            Node = node;
            Appearance = appearance;
        }

        public TreeListColumn Column { get; private set; }

        public TreeListNode Node { get; private set; }

        public AppearanceObject Appearance { get; private set; }
    }

    public delegate void GetCustomNodeCellStyleEventHandler(object sender, GetCustomNodeCellStyleEventArgs e);

    /// <summary>
    /// Compares two sibling nodes while the tree list sorts: Result starts with the comparison of
    /// the values in Column; the handler may set it (negative: Node1 first).
    /// </summary>
    public class CompareNodeValuesEventArgs : EventArgs
    {
        public CompareNodeValuesEventArgs(TreeListNode node1, TreeListNode node2, object nodeValue1, object nodeValue2, TreeListColumn column, ColumnSortOrder sortOrder)
        {
            Node1 = node1;
            Node2 = node2;
            NodeValue1 = nodeValue1;
            NodeValue2 = nodeValue2;
            Column = column;
            SortOrder = sortOrder;
        }

        public TreeListNode Node1 { get; private set; }

        public TreeListNode Node2 { get; private set; }

        public object NodeValue1 { get; private set; }

        public object NodeValue2 { get; private set; }

        public TreeListColumn Column { get; private set; }

        public ColumnSortOrder SortOrder { get; private set; }

        public int Result { get; set; }
    }

    public delegate void CompareNodeValuesEventHandler(object sender, CompareNodeValuesEventArgs e);

    /// <summary>Asks the image of a node from SelectImageList: NodeImageIndex starts with the node's own.</summary>
    public class GetSelectImageEventArgs : NodeEventArgs
    {
        public GetSelectImageEventArgs(TreeListNode node, int imageIndex, bool focusedNode)
            : base(node)
        {
            NodeImageIndex = imageIndex;
            FocusedNode = focusedNode;
        }

        public int NodeImageIndex { get; set; }

        public bool FocusedNode { get; private set; }
    }

    public delegate void GetSelectImageEventHandler(object sender, GetSelectImageEventArgs e);
    /// <summary>The indent of a row is about to be drawn in Bounds with Appearance's back colour; Handled: the handler drew it.</summary>
    public class CustomDrawNodeIndentEventArgs : EventArgs
    {
        public CustomDrawNodeIndentEventArgs(System.Drawing.Graphics graphics, System.Drawing.Rectangle bounds, TreeListNode node, AppearanceObject appearance)
        {
            Graphics = graphics;
            Bounds = bounds;
            Node = node;
            Appearance = appearance;
        }

        public System.Drawing.Graphics Graphics { get; private set; }

        public System.Drawing.Rectangle Bounds { get; private set; }

        public TreeListNode Node { get; private set; }

        public AppearanceObject Appearance { get; private set; }

        public bool Handled { get; set; }
    }

    public delegate void CustomDrawNodeIndentEventHandler(object sender, CustomDrawNodeIndentEventArgs e);

    /// <summary>The image of a row (SelectImageIndex of SelectImageList) is about to be drawn in Bounds; Handled: the handler drew it.</summary>
    public class CustomDrawNodeImagesEventArgs : EventArgs
    {
        public CustomDrawNodeImagesEventArgs(System.Drawing.Graphics graphics, System.Drawing.Rectangle bounds, TreeListNode node, int selectImageIndex, int stateImageIndex)
        {
            Graphics = graphics;
            Bounds = bounds;
            Node = node;
            SelectImageIndex = selectImageIndex;
            StateImageIndex = stateImageIndex;
        }

        public System.Drawing.Graphics Graphics { get; private set; }

        public System.Drawing.Rectangle Bounds { get; private set; }

        public TreeListNode Node { get; private set; }

        public int SelectImageIndex { get; set; }

        public int StateImageIndex { get; set; }

        public bool Handled { get; set; }
    }

    public delegate void CustomDrawNodeImagesEventHandler(object sender, CustomDrawNodeImagesEventArgs e);
}
