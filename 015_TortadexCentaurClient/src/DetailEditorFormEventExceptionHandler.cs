namespace Tortadex.CentaurClient
{
  /// <summary>
  /// Handler události detail editoru s doplňující výjimkou
  /// </summary>
  public delegate void DetailEditorFormEventExceptionHandler(DetailEditorFormEventExceptionArgs e);
}
