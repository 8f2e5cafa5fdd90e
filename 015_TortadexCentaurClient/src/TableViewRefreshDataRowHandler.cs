namespace Tortadex.CentaurClient
{
  /// <summary>
  /// Handler pro reakci na událost RefreshDataRow pro TableView.
  /// </summary>
  public delegate void TableViewRefreshDataRowHandler(TableViewRowRefreshEventArgs e);
}
