namespace Tortadex.CentaurClient
{
  /// <summary>
  /// Obslužná metoda pro obsluhu změny objektu zaměřeného řádku v TableView.
  /// </summary>
  public delegate void FocusedRowObjectChangedHander(TableViewTypedFocusedEventArgs e);
}
