/*
 * Objects save themselves via ITransportWriter and restore via ITransportReader.
 */
namespace Zenrilin.Data.Transport
{
  public interface ITransportSerializable
  {
    void Deserialize(ITransportReader reader);
    void Serialize(ITransportWriter writer);
  }
}
