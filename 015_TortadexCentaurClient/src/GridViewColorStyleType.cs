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

    // Names of the same styles used by other versions of the grids' designers and code: no
    // colouring, selected rows lighter, selected rows darker.
    Standard = None,
    Light = SelectedLighter,
    Dark = SelectedDarker,
    AlternateRows = SelectedDarker,
  }
}
