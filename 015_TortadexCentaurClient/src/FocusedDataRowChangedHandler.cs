namespace Tortadex.CentaurClient
{
  /// <summary>
  /// Obslužná metoda pro obsluhu změny zaměřeného řádku v TableView.
  /// </summary>
  public delegate void FocusedDataRowChangedHander(TableViewRowFocusedEventArgs e);
}
