namespace Tortadex.CentaurClient
{
  /// <summary>
  /// Handler pro reakci na událost CalcDataRow pro TableView.
  /// </summary>
  public delegate void CalcDataRowHandler(TableViewRowEventArgs e);
}
