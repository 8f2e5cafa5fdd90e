namespace Tortadex.CentaurClient
{
  /// <summary>
  /// Handler pro reakci na událost GetQueryKeyFields pro TableView.
  /// </summary>
  public delegate void TableViewGetQueryKeyFieldsHandler(TableViewGetQueryKeyFieldsArgs e);
}
