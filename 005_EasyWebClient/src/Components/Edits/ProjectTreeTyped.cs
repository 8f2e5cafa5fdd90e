/*
 * Extends the DevExpress tree list to show project items bound to data rows with Id, ItemType and
 * InterfaceTypes columns. An item counts as enabled only when its type or one of its interfaces is
 * listed in ItemTypes. Enabled status decides which nodes can take focus, which can be selected
 * through double click or SelectNode, what SelectedNodeGuid reports, and whether a node is drawn
 * in normal or grey colours. Expand and collapse events keep a set of expanded node Ids. After
 * each sort the tree is expanded to InitialExpansionLevel, then every node's expanded state is
 * reset from that set. Siblings sort by item editor priority, capped at 1000, then by name.
 */
namespace EasyWeb.Client.Components.Edits
{
  using System;
  using System.Collections.Generic;
  using System.ComponentModel;
  using System.Data;
  using System.Drawing;
  using System.Linq;
  using Tortadex.Application;
  using Zenrilin.Utils;
  using DevExpress.XtraTreeList;
  using DevExpress.XtraTreeList.Nodes;
  using DevExpress.XtraTreeList.Nodes.Operations;

  internal class ProjectTreeTyped : TreeList
  {
    private const int cInitialExpansionLevelDefault = 0;
    /// <summary>
    /// Ids of nodes currently recorded as expanded; filled by AfterExpand, emptied by
    /// AfterCollapse, and read back after sorting.
    /// </summary>
    private readonly HashSet<Guid> _Expansions;
    private readonly Color _NodeForeColorDisabled = SystemColors.GrayText;
    private int _InitialExpansionLevel;
    private ProjectTreeViewType _ViewType;

    public ProjectTreeTyped()
    {
      CompareNodeValues += OnCompareNodeValues;
      AfterCollapse += OnAfterCollapse;
      AfterExpand += OnAfterExpand;
      EndSorting += OnEndSorting;
      _Expansions = new HashSet<Guid>();
    }

    private void OnEndSorting(object sender, EventArgs eventArgs)
    {
      // The level-based expansion runs first, then the loop below sets every node's expanded state
      // from _Expansions, so the final state follows the set. A node without an Id is looked up as
      // Guid.Empty.
      ExpandUpToLevel(InitialExpansionLevel);
      NodesIterator.DoOperation ((TreeListNode node) => {
        node.Expanded = _Expansions.Contains(GetNodeId(node).GetValueOrDefault());
      });
    }

    private void OnAfterExpand(object sender, NodeEventArgs nodeEventArgs)
    {
      AddToExpansions(nodeEventArgs.Node);
    }

    private void OnAfterCollapse(object sender, NodeEventArgs nodeEventArgs)
    {
      RemoveFromExpansions(nodeEventArgs.Node);
    }

    [Category("EasyWeb"), DefaultValue(cInitialExpansionLevelDefault)]
    public int InitialExpansionLevel
    {
      get
      { return _InitialExpansionLevel >= 0 ? _InitialExpansionLevel : cInitialExpansionLevelDefault; }
      set { _InitialExpansionLevel = value; }
    }

    [Category("EasyWeb"), DefaultValue(ProjectTreeViewType.EditableMainClass)]
    public ProjectTreeViewType ViewType
    {
      get { return _ViewType; }
      set { _ViewType = value; }
    }

    [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public Guid? SelectedNodeGuid
    {
      // Null unless exactly one node is selected and that node passes the ItemTypes filter.
      get { return GetEnabledSelectedNodeId(SelectedNode); }
      set { SelectNode(value); }
    }

    [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public string ItemTypes { get; set; }

    [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public Guid? Root { get; set; }

    [Browsable(false)]
    public TreeListNode SelectedNode
    {
      // Null when nothing or more than one node is selected.
      get { return Selection.Count == 1 ? Selection[0] : null; }
    }

    public void ExpandUpToLevel(int aLevel)
    {
      // Collapses first so that nodes deeper than the requested level do not stay open; a negative
      // level leaves the whole tree collapsed.
      CollapseAll();
      if (aLevel < 0)
      {
        return;
      }
      Expand(Nodes, ref aLevel);
    }

    /// <summary>
    /// aLevel is passed by ref, but each child branch gets its own copy of the decremented level,
    /// so the count drops once per depth and every sibling is expanded to the same depth.
    /// </summary>
    private void Expand(TreeListNodes aNodes, ref int aLevel)
    {
      // With aLevel 1, root nodes are expanded and their children get level 0, so the children are
      // also expanded, while grandchildren get −1 and stay collapsed; aLevel 0 expands only the
      // roots.
      if (aLevel >= 0)
      {
        aLevel -= 1;
        foreach (var node in aNodes.OfType<TreeListNode>())
        {
          node.Expanded = true;
          var childLevel = aLevel;
          Expand(node.Nodes, ref childLevel);
        }
      }
    }

    public void SelectNode(Guid? aGuid)
    {
      if (!aGuid.HasValue)
      {
        // A null Guid moves focus to the first row and clears the selection.
        FocusedRowIndex = 0;
        Selection.Clear();
        return;
      }
      var node = GetTreeListNodeOfGuid(aGuid.Value);
      // A Guid whose node is not enabled under ItemTypes only clears the selection.
      if (GetEnabledSelectedNodeId(node) == null)
      {
        Selection.Clear();
        return;
      }
      ExpandAllParents(node);
      InvalidateNodes();
      BeginUpdate();
      try
      {
        // The node is looked up again after parents are expanded and nodes invalidated, and focus
        // and selection are applied only if it is still found.
        node = GetTreeListNodeOfGuid(aGuid.Value);
        if (node != null)
        {
          SetFocusedNode(node);
          Selection.Clear();
          Selection.Add(node);
          node.Selected = true;
        }
      }
      finally
      {
        EndUpdate();
      }
    }

    private void DoSelectionChanged()
    {
      // The event is raised only for an enabled single selection; anything else clears the
      // selection.
      if (GetEnabledSelectedNodeId(SelectedNode) != null)
      {
        OnProjectTreeSelectionChanged();
      }
      else
      {
        Selection.Clear();
      }
    }

    private Guid? GetEnabledSelectedNodeId(TreeListNode aSelectedNode)
    {
      Guid? result = null;
      var settings = GetDataRecordByNode(aSelectedNode) as DataRowView;
      if (settings != null)
      {
        var interfaceTypes = settings.Row["InterfaceTypes"] as string[];
        var itemType = settings.Row["ItemType"] as string;
        // An empty or blank ItemTypes list leaves every node with a null result, so no node is
        // enabled, focusable or drawn in normal colour.
        var enabledItemTypesList = StringUtils.SafeToString(ItemTypes).Trim();
        if (enabledItemTypesList.Length > 0)
        {
          // Entries are trimmed and blank ones are dropped, so spaces around a name do not stop it
          // from matching.
          var itemTypes = enabledItemTypesList.Split(',', ';').Select(s => s.Trim()).Where(s => s.Length > 0).ToArray();
          if (itemTypes.Length > 0)
          {
            // Matching ignores case and succeeds on either the row's ItemType or any entry of
            // InterfaceTypes; for ItemTypes "Form; Report," a row with ItemType "form" matches.
            if ((itemType != null) && itemTypes.Contains(itemType, StringComparer.InvariantCultureIgnoreCase)
                || ((interfaceTypes != null) && (interfaceTypes.Length > 0)
                    && interfaceTypes.Any(i => itemTypes.Contains(i, StringComparer.InvariantCultureIgnoreCase))))
            {
              result = (Guid?)((DataRowView)settings).Row["Id"];
            }
          }
        }
      }
      return result;
    }

    [Category("EasyWeb")]
    public event EventHandler ProjectTreeSelectionChanged;
    protected virtual void OnProjectTreeSelectionChanged()
    {
      var handler = ProjectTreeSelectionChanged;
      if (handler != null)
      {
        handler(this, EventArgs.Empty);
      }
    }

    public void SelectedNodeExpand()
    {
      if (FocusedNode != null)
      {
        FocusedNode.Expanded = true;
      }
    }

    public void InitTree()
    {
      if (!TortadexApplication.DesignMode)
      {
        // Outside design mode, node images come from the project's item type image list.
        SelectImageList = Project.Instance.ItemTypes.ImageList;
      }
    }

    public void ExpandByExpandedNodesList(List<Guid> aExpandedList)
    {
      foreach (var expandedNodeId in aExpandedList)
      {
        // Ids with no matching node are skipped.
        var node = GetTreeListNodeOfGuid(expandedNodeId);
        if (node != null)
        {
          node.Expanded = true;
        }
      }
    }

    private static void ExpandAllParents(TreeListNode aNode)
    {
      if (aNode == null)
      {
        return;
      }
      // Ancestors are gathered from nearest parent up to the root and then reversed, so expansion
      // runs from the root downward; the node itself is not expanded.
      var nodeList = new List<TreeListNode>();
      var activeNode = aNode.ParentNode;
      if (activeNode != null)
      {
        do
        {
          nodeList.Add(activeNode);
          activeNode = activeNode.ParentNode;
        } while (activeNode != null);
        nodeList.Reverse();
        foreach (var node in nodeList)
        {
          node.Expanded = true;
        }
      }
    }

    internal IProjectTreeNode GetProjectTreeNodeOfTreeListNode(TreeListNode aNode)
    {
      if (aNode != null)
      {
        // The node's Tag must hold a Guid for this cast; a null node maps to the project root.
        return Project.Instance[(Guid)aNode.Tag];
      }
      return Project.Instance.RootNode;
    }

    public Guid? GetNodeId(TreeListNode aNode)
    {
      var settings = GetDataRecordByNode(aNode) as DataRowView;
      if (settings != null)
      {
        // A node with no bound DataRowView has no Id and returns null.
        return (Guid)settings.Row["Id"];
      }
      return null;
    }

    private TreeListNode GetTreeListNodeOfGuidUnderNodes(Guid aGuid, TreeListNodes aNodes)
    {
      // All siblings at this level are checked before any subtree is searched, then each child
      // subtree is searched in order; the first match wins and null means no node has that Id.
      foreach (TreeListNode node in aNodes)
      {
        var nodeId = GetNodeId(node);
        if (nodeId.HasValue && (nodeId.Value == aGuid))
        {
          return node;
        }
      }
      foreach (TreeListNode node in aNodes)
      {
        var searchedNode = GetTreeListNodeOfGuidUnderNodes(aGuid, node.Nodes);
        if (searchedNode != null)
        {
          return searchedNode;
        }
      }
      return null;
    }

    internal TreeListNode GetTreeListNodeOfGuid(Guid aGuid)
    {
      var node = GetTreeListNodeOfGuidUnderNodes(aGuid, Nodes);
      return node;
    }

    private void AddToExpansions(TreeListNode aNode)
    {
      var nodeId = GetNodeId(aNode);
      if (nodeId != null)
      {
        // Only nodes with a bound Id are recorded; the set ignores duplicates.
        _Expansions.Add(nodeId.Value);
      }
    }

    private void RemoveFromExpansions(TreeListNode aNode)
    {
      var nodeId = GetNodeId(aNode);
      if (nodeId != null)
      {
        _Expansions.Remove(nodeId.Value);
      }
    }

    private void OnCompareNodeValues(object sender, CompareNodeValuesEventArgs e)
    {
      // When either node or its project item is missing, e.Result is left untouched and the tree's
      // own comparison stands.
      if (e.Node1 == null)
      {
        return;
      }
      if (e.Node2 == null)
      {
        return;
      }
      var projectTreeNode1 = Project.Instance[GetNodeId(e.Node1).GetValueOrDefault()];
      var projectTreeNode2 = Project.Instance[GetNodeId(e.Node2).GetValueOrDefault()];
      if (projectTreeNode1 == null)
      {
        return;
      }
      if (projectTreeNode2 == null)
      {
        return;
      }
      // Unknown editor types start at int.MaxValue and every priority is capped at 1000, so
      // unknown types and priorities above 1000 tie. For example, 5 against 1200 compares 5 with
      // 1000 and gives −1, so the lower priority sorts first.
      var itemPriority1 = int.MaxValue;
      if (!projectTreeNode1.IsUnknownItemEditorType)
      {
        itemPriority1 = projectTreeNode1.ItemEditorType.ItemPriority;
      }
      if (itemPriority1 > 1000)
      {
        itemPriority1 = 1000;
      }
      var itemPriority2 = int.MaxValue;
      if (!projectTreeNode2.IsUnknownItemEditorType)
      {
        itemPriority2 = projectTreeNode2.ItemEditorType.ItemPriority;
      }
      if (itemPriority2 > 1000)
      {
        itemPriority2 = 1000;
      }
      if (itemPriority1 > itemPriority2)
      {
        e.Result = 1;
        return;
      }
      if (itemPriority1 < itemPriority2)
      {
        e.Result = -1;
        return;
      }
      // Equal priorities fall back to a case-insensitive ordinal comparison of names.
      e.Result = string.Compare(projectTreeNode1.Name, projectTreeNode2.Name, StringComparison.OrdinalIgnoreCase);
    }

    protected override void OnDoubleClick(EventArgs e)
    {
      // The node under the cursor is found by hit testing; double clicks on empty space or on
      // disabled nodes do nothing.
      var position = CalcHitInfo(PointToClient(MousePosition));
      if (position.Node != null)
      {
        var nodeId = GetEnabledSelectedNodeId(position.Node);
        if (nodeId != null)
        {
          SelectNode(nodeId);
          DoSelectionChanged();
        }
      }
    }

    protected override void RaiseBeforeExpand(TreeListNode node, ref bool canExpand)
    {
      if (node.HasChildren)
      {
        // Nodes with children are always allowed to expand before the base raises its event.
        canExpand = true;
      }
      base.RaiseBeforeExpand(node, ref canExpand);
    }

    protected override void RaiseBeforeFocusNode(TreeListNode oldNode, TreeListNode node, ref bool canFocus)
    {
      // Disabled nodes are refused focus; the value is set before the base call, so the base
      // receives this decision.
      canFocus = GetEnabledSelectedNodeId(node) != null;
      base.RaiseBeforeFocusNode(oldNode, node, ref canFocus);
    }

    protected override DevExpress.Utils.AppearanceObject RaiseGetCustomNodeCellStyle(GetCustomNodeCellStyleEventArgs e)
    {
      // Enabled nodes use the focused-cell or row fore colour depending on focus; disabled nodes
      // use the system gray text colour.
      e.Appearance.ForeColor = GetEnabledSelectedNodeId(e.Node) != null 
                             ? e.Node.Focused 
                               ? Appearance.FocusedCell.ForeColor 
                               : Appearance.Row.ForeColor
                             : _NodeForeColorDisabled;
      return base.RaiseGetCustomNodeCellStyle(e);
    }
  }
}
