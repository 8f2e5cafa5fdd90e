namespace Tortadex.CentaurClient
{
  /// <summary>
  /// Handler události detail editoru s možností zdržet konec editace.
  /// </summary>
  public delegate void DetailEditorFormEventStopEditHandler(DetailEditorFormEventStopEditArgs e);
}
