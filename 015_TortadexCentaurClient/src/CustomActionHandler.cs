namespace Tortadex.CentaurClient
{
  /// <summary>
  /// Obslužná metoda pro obsluhu události specifické akce pro zpracování TableView.
  /// </summary>
  public delegate void CustomActionHandler(TableViewCustomActionEventArgs e);
}
