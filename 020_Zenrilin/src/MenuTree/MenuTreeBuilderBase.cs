using System;
using System.Collections.Generic;
using System.Linq;

namespace Zenrilin.MenuTree
{
  /// <summary>
  /// Builds a tree of TNode from items that carry a text path. Each path segment but the last is a
  /// folder: an existing sub node with the same Identifier (or, without identifiers, the same Name)
  /// is reused, otherwise one is created. The last segment gets a new node that receives the item's
  /// data, unless a matching node exists that the builder created only as a folder; that node then
  /// takes the item's data.
  /// </summary>
  public abstract class MenuTreeBuilderBase<TItem, TNode, TPathNode>
    where TItem : IMenuTreeItem<TPathNode>
    where TNode : class, IMenuTreeNode<TNode>
    where TPathNode : MenuTreePathNode
  {
    private readonly HashSet<TNode> _FolderOnlyNodes = new HashSet<TNode>();

    protected abstract TNode CreateTreeNodeFromPathNode(TPathNode pathNode);

    /// <summary>
    /// Called when an existing node is matched by a path node, to refresh what the path gives
    /// (e.g. the text).
    /// </summary>
    protected abstract void AssignTreeNodeFromPathNode(TNode treeNode, TPathNode pathNode);

    protected abstract void AssignItemDataToTreeNode(TNode treeNode, TItem item);

    /// <summary>
    /// Places the item under rootFolder and returns the node that holds its data.
    /// </summary>
    public TNode AddItem(IMenuTreeNodeFolder<TNode> rootFolder, TItem item)
    {
      if (rootFolder == null)
        throw new ArgumentNullException("rootFolder");
      TPathNode[] pathNodes = item.GetPathNodes();
      if (pathNodes == null || pathNodes.Length == 0)
        throw new ZenrilinException("MenuTreeBuilder: Item has no path nodes!");

      IMenuTreeNodeFolder<TNode> folder = rootFolder;
      TNode node = null;
      for (int i = 0; i < pathNodes.Length; i++)
      {
        TPathNode pathNode = pathNodes[i];
        bool isLast = (i == pathNodes.Length - 1);

        TNode existing = FindSubNode(folder, pathNode);
        if (existing != null && (!isLast || _FolderOnlyNodes.Contains(existing)))
        {
          node = existing;
          AssignTreeNodeFromPathNode(node, pathNode);
          if (pathNode.Collapsed)
            node.Collapsed = true;
        }
        else
        {
          node = CreateTreeNodeFromPathNode(pathNode);
          AssignNodeProperties(node, pathNode);
          folder.AddSubNode(node);
          if (!isLast)
            _FolderOnlyNodes.Add(node);
        }

        if (isLast)
        {
          _FolderOnlyNodes.Remove(node);
          AssignItemDataToTreeNode(node, item);
        }
        else
        {
          folder = node as IMenuTreeNodeFolder<TNode>;
          if (folder == null)
            throw new ZenrilinException(string.Format("MenuTreeBuilder: Node '{0}' can't hold sub nodes!", pathNode.Name));
        }
      }
      return node;
    }

    /// <summary>
    /// Adds every item in turn.
    /// </summary>
    public void AddItems(IMenuTreeNodeFolder<TNode> rootFolder, IEnumerable<TItem> items)
    {
      foreach (TItem item in items)
        AddItem(rootFolder, item);
    }

    /// <summary>
    /// Forgets which nodes were created only as folders (call when the tree is cleared).
    /// </summary>
    public void Reset()
    {
      _FolderOnlyNodes.Clear();
    }

    protected virtual void AssignNodeProperties(TNode node, TPathNode pathNode)
    {
      node.Identifier = pathNode.Identifier;
      node.Priority = pathNode.Priority;
      node.PosIndex = pathNode.PosIndex;
      node.Collapsed = pathNode.Collapsed;
    }

    /// <summary>
    /// A path node with an Identifier matches only a node with that Identifier; one without
    /// matches a node with no Identifier and the same Name.
    /// </summary>
    protected virtual TNode FindSubNode(IMenuTreeNodeFolder<TNode> folder, TPathNode pathNode)
    {
      if (!string.IsNullOrEmpty(pathNode.Identifier))
        return folder.FirstOrDefault(n => n != null && string.Equals(n.Identifier, pathNode.Identifier, StringComparison.Ordinal));
      return folder.FirstOrDefault(n => n != null && string.IsNullOrEmpty(n.Identifier) && string.Equals(n.Name ?? string.Empty, pathNode.Name ?? string.Empty, StringComparison.Ordinal));
    }
  }
}
