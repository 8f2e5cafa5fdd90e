namespace Tortadex.CentaurClient
{
  /// <summary>
  /// Rozsah ukládaného stavu rozvržení mřížky.
  /// </summary>
  public enum GridViewLayoutStateType
  {
    /// <summary>
    /// Zero is the default, so an unset value means columns and data settings.
    /// </summary>
    ColumnsAndDataSettings = 0,
    ColumnsOnly = 1,
  }
}
