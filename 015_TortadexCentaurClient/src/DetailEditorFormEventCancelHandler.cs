namespace Tortadex.CentaurClient
{
  /// <summary>
  /// Handler události detail editoru, pomocí které lze dovolit nebo zamezit uvolnění detail editoru pro další použití
  /// </summary>
  public delegate void DetailEditorFormEventCancelHandler(DetailEditorFormEventCancelArgs e);
}
