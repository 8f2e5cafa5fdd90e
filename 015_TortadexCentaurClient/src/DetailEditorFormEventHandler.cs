namespace Tortadex.CentaurClient
{
  /// <summary>
  /// Handler události detail editoru
  /// </summary>
  public delegate void DetailEditorFormEventHandler(DetailEditorFormEventArgs e);
}
