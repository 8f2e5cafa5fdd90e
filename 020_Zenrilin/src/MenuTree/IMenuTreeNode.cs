using System.Collections.Generic;

namespace Zenrilin.MenuTree
{
  /// <summary>
  /// A node of a built menu tree.
  /// </summary>
  public interface IMenuTreeNode<TNode>
  {
    string Name { get; set; }
    string Identifier { get; set; }
    int Priority { get; set; }
    int PosIndex { get; set; }
    bool Collapsed { get; set; }
  }

  /// <summary>
  /// A node (or root) that holds sub nodes.
  /// </summary>
  public interface IMenuTreeNodeFolder<TNode> : IEnumerable<TNode>
  {
    void AddSubNode(TNode subNode);
    int SubNodesCount { get; }
  }
}
