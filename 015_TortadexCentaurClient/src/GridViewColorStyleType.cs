namespace Tortadex.CentaurClient
{
  /// <summary>
  /// Způsob barevného zvýraznění vybraných řádků mřížky.
  /// </summary>
  public enum GridViewColorStyleType
  {
    /// <summary>
    /// Explicit values keep the numbers fixed even if members are reordered.
    /// </summary>
    None = 0,
    SelectedDarker = 1,
    SelectedLighter = 2,
  }
}
