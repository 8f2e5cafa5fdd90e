namespace Tortadex.CentaurClient
{
  /// <summary>
  /// Obslužná metoda pro obsluhu události povolení nebo zakázání akce pro zpracování TableView.
  /// </summary>
  public delegate void BeforeActionHandler(TableViewBeforeActionEventArgs e);
}
