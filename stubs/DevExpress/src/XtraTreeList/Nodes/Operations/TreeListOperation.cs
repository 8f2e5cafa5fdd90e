// Stand-in for the DevExpress WinForms suite: TreeListOperation and TreeListNodesIterator, a walk over every node of a tree list.
using System;
using DevExpress.XtraTreeList.Nodes;

namespace DevExpress.XtraTreeList.Nodes.Operations
{
    /// <summary>What to do with each node of a walk.</summary>
    public abstract class TreeListOperation
    {
        public abstract void Execute(TreeListNode node);

        /// <summary>Whether the walk goes on into the node's children.</summary>
        public virtual bool NeedsVisitChildren(TreeListNode node)
        {
            return true;
        }

        /// <summary>Called once after the walk.</summary>
        public virtual void FinalizeOperation()
        {
        }
    }

    /// <summary>Walks the nodes depth first, each node before its children.</summary>
    public class TreeListNodesIterator
    {
        readonly TreeList _TreeList;

        public TreeListNodesIterator(TreeList treeList)
        {
            _TreeList = treeList;
        }

        /// <summary>Every node of the tree list.</summary>
        public void DoOperation(TreeListOperation operation)
        {
            DoLocalOperation(operation, _TreeList.Nodes);
        }

        public void DoOperation(Action<TreeListNode> operation)
        {
            DoOperation(new ActionOperation(operation));
        }

        /// <summary>The nodes of the collection and their descendants.</summary>
        public void DoLocalOperation(TreeListOperation operation, TreeListNodes nodes)
        {
            Walk(operation, nodes);
            operation.FinalizeOperation();
        }

        static void Walk(TreeListOperation operation, TreeListNodes nodes)
        {
            // A copy, so an operation may remove or add nodes on the way.
            foreach (TreeListNode node in nodes.ToArray())
            {
                operation.Execute(node);
                if (operation.NeedsVisitChildren(node)) Walk(operation, node.Nodes);
            }
        }

        sealed class ActionOperation : TreeListOperation
        {
            readonly Action<TreeListNode> _Action;

            public ActionOperation(Action<TreeListNode> action)
            {
                _Action = action;
            }

            public override void Execute(TreeListNode node)
            {
                _Action(node);
            }
        }
    }
}
