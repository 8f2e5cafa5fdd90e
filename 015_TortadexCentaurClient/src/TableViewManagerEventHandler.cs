namespace Tortadex.CentaurClient
{
  /// <summary>
  /// Handler pro reakci na nejrůznější události TableView.
  /// </summary>
  public delegate void TableViewManagerEventHandler(TableViewManagerEventArgs e);
}
