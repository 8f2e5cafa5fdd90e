namespace Tortadex.CentaurClient
{
  /// <summary>
  /// Obslužná metoda pro nastavení stylu buňky řádku TableView s přístupem k datovému řádku.
  /// </summary>
  public delegate void TableViewRowCellStyleWithDataRowHandler(TableViewRowCellStyleWithDataRowEventArgs e);
}
