namespace Zenrilin.MenuTree
{
  /// <summary>
  /// Marks something that takes part in a menu tree.
  /// </summary>
  public interface IMenuTreeItem
  {
  }

  /// <summary>
  /// An item that is placed in a menu tree by its path.
  /// </summary>
  public interface IMenuTreeItem<TPathNode> where TPathNode : MenuTreePathNode
  {
    TPathNode[] GetPathNodes();
  }
}
