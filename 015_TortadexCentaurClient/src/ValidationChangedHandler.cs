namespace Tortadex.CentaurClient
{
  /// <summary>
  /// Obslužná metoda pro obsluhu události změny validačního stavu.
  /// </summary>
  public delegate void ValidationChangedHandler(FieldsValidationProvider aFieldsValidationProvider);
}
