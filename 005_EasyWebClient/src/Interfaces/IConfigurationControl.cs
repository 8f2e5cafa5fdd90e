/*
 * Turns configuration into a string, optionally validating it, and loads it back.
 */
namespace EasyWeb.Client.Interfaces
{
    public interface IConfigurationControl
    {
        string Serialize(bool validate);
        void Deserialize(string configData);
    }
}
