namespace Tortadex.CentaurClient
{
  /// <summary>
  /// Způsob automatického začátku drag&drop.
  /// </summary>
  public enum TableViewDragAutoStart
  {
    /// <summary>
    /// As the first member it is zero, the default, so no drag starts automatically.
    /// </summary>
    None,

    /// <summary>
    /// drag&drop podle DetailDataClass
    /// </summary>
    DetailDataClass,

    /// <summary>
    /// drag&drop aktuálně vybraného záznamu
    /// </summary>
    DataRow,

    /// <summary>
    /// drag&drop aktuálně vybraných záznamů
    /// </summary>
    DataRows
  }

}
