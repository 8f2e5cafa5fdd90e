namespace Tortadex.CentaurClient
{
  /// <summary>
  /// Handler události detail editoru s doplňujícíi poli
  /// </summary>
  public delegate void DetailEditorFormEventParamsHandler(DetailEditorFormEventParamsArgs e);
}
