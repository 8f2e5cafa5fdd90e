namespace Tortadex.CentaurClient
{
  /// <summary>
  /// Obslužná metoda události pro vlastní chování aktualizace v TableView.
  /// </summary>
  public delegate void TableViewCustomUpdateBehaviourHandler(TableViewCustomUpdateBehaviourEventArgs e);
}
