/*
 * Captures and restores a DevExpress tree list's view: its expanded and selected nodes, the
 * focused node, and that node's offset from the top visible row. Nodes are remembered by their key
 * field values, so after the tree is rebuilt SaveState followed by LoadState still works wherever
 * the keys are unchanged. TreeList must be set before either call, and assigning it clears any
 * saved state.
 */
using System.Collections.Generic;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList.Nodes.Operations;

namespace EasyWeb.Client
{
  public class TreeListViewState
  {
    private class OperationSaveExpanded : TreeListOperation
    {
      #region Fields
      readonly List<object> _NodesValues = new List<object>();
      #endregion

      #region Methods
      public override void Execute(TreeListNode node)
      {
        // Only expanded nodes that have children are recorded; leaf nodes have nothing to reopen.
        if (node.HasChildren && node.Expanded)
          _NodesValues.Add(node.GetValue(node.TreeList.KeyFieldName));
      }
      #endregion

      #region Properties
      public List<object> Nodes { get { return _NodesValues; } }
      #endregion
    }

    #region Fields
    List<object> _Expanded;
    List<object> _Selected;
    object _Focused;
    int _TopIndex;
    TreeList _TreeList;
    #endregion

    #region Construction
    public TreeListViewState() : this(null)
    {
    }

    public TreeListViewState(TreeList treeList)
    {
      _TreeList = treeList;
      _Expanded = new List<object>();
      _Selected = new List<object>();
    }
    #endregion

    #region Methods
    public void Clear()
    {
      _Expanded.Clear();
      _Selected.Clear();
      _Focused = null;
      _TopIndex = 0;
    }

    private List<object> GetExpanded()
    {
      var operation = new OperationSaveExpanded();
      TreeList.NodesIterator.DoOperation(operation);
      return operation.Nodes;
    }

    private List<object> GetSelected()
    {
      var res = new List<object>();
      foreach (TreeListNode node in TreeList.Selection)
        res.Add(node.GetValue(TreeList.KeyFieldName));
      return res;
    }

    public void LoadState()
    {
      TreeList.BeginUpdate();
      try
      {
        // Collapsing first makes the restored set exact instead of merging it with whatever is
        // open now.
        TreeList.CollapseAll();
        TreeListNode node;
        foreach (object val in _Expanded)
        {
          node = TreeList.FindNodeByKeyID(val);
          if (node != null)
            node.Expanded = true;
        }
        // Focusing a node resets the selection to it, so the saved selection is added after.
        TreeList.FocusedNode = TreeList.FindNodeByKeyID(_Focused);
        foreach (object val in _Selected)
        {
          node = TreeList.FindNodeByKeyID(val);
          if (node != null)
            TreeList.Selection.Add(node);
        }
      }
      finally
      {
        TreeList.EndUpdate();
        // Runs after EndUpdate so visible indexes reflect the re-expanded tree. For example, a
        // focused node at visible row 12 that was saved 3 rows below the top gives a top index of
        // 9.
        TreeList.TopVisibleNodeIndex = TreeList.GetVisibleIndexByNode(TreeList.FocusedNode) - _TopIndex;
      }
    }

    public void SaveState()
    {
      _Expanded = GetExpanded();
      _Selected = GetSelected();
      _Focused = TreeList.FocusedNode?.GetValue(TreeList.KeyFieldName);
      // Stores how far the focused node sat below the top visible row, so LoadState can restore
      // the same scroll offset.
      _TopIndex = TreeList.GetVisibleIndexByNode(TreeList.FocusedNode) - TreeList.TopVisibleNodeIndex;
    }
    #endregion

    #region Properties
    public TreeList TreeList
    {
      get { return _TreeList; }
      set
      {
        _TreeList = value;
        Clear();
      }
    }
    #endregion
  }
}
