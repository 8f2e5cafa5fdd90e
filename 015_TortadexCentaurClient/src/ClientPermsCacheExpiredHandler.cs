namespace Tortadex.CentaurClient
{
  /// <summary>
  /// Obslužná metoda pro obsluhu události vypršení mezipaměti klientských oprávnění.
  /// </summary>
  public delegate void ClientPermsCacheExpiredHandler();
}
