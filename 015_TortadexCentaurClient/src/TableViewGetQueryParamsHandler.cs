namespace Tortadex.CentaurClient
{
  /// <summary>
  /// Handler pro reakci na událost GetQueryParams pro TableView.
  /// </summary>
  public delegate void TableViewGetQueryParamsHandler(TableViewGetQueryParamsArgs e);
}
