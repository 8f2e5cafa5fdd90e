namespace Tortadex.CentaurClient
{
  /// <summary>
  /// Obslužná metoda pro získání ovládacích prvků, u kterých se zobrazí chyba daného pole.
  /// </summary>
  public delegate void GetControlForFieldErrorHandler(ControlForFieldErrorArgs e);
}
