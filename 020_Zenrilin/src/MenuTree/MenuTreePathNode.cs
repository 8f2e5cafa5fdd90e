using System.Diagnostics;

namespace Zenrilin.MenuTree
{
  /// <summary>
  /// One segment of a menu path as parsed from text such as "[id^priority#posIndex@]Name".
  /// </summary>
  [DebuggerDisplay("Name = '{Name}', Identifier = '{Identifier}', Priority = {Priority}, PosIndex = {PosIndex}")]
  public class MenuTreePathNode
  {
    public MenuTreePathNode()
    {
      Priority = 100;
      PosIndex = 100;
    }

    public string Name { get; set; }
    /// <summary>
    /// When set, the node is matched by this instead of by Name, so texts can differ by language.
    /// </summary>
    public string Identifier { get; set; }
    public int Priority { get; set; }
    public int PosIndex { get; set; }
    public bool Collapsed { get; set; }
  }
}
