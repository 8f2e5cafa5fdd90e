namespace Tortadex.CentaurClient
{
  /// <summary>
  /// Handler pro specifickou inicializaci objektu zahajujícího klientský drag&drop.
  /// </summary>
  public delegate void TableViewDragStartHandler(TableViewDragStartArgs e);
}
