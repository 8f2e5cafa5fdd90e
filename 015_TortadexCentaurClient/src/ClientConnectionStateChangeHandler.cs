namespace Tortadex.CentaurClient
{
  /// <summary>
  /// Obslužná metoda pro obsluhu události změny stavu klientského připojení na server.
  /// </summary>
  public delegate void ClientConnectionStateChangeHandler();
}
