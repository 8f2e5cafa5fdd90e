namespace Tortadex.CentaurClient
{
  /// <summary>
  /// Handler pro obsluhu události načítání dat do aktuální tabulky.
  /// </summary>
  public delegate void TableViewFillDataTableHandler(TableViewManagerEventArgs e);
}
