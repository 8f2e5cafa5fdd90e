using System.ComponentModel;

namespace Tortadex.CentaurClient
{
  /// <summary>
  /// Kam ukládat data v klientském drag&drop.
  /// </summary>
  public enum TableViewManagerDragStartDataType
  {
    /// <summary>
    /// Key is zero, so it is the default storage choice.
    /// </summary>
    Key,
    DataObject,
  }

}
