/*
 * Configuration object that reports through IsValid whether it is valid.
 */
namespace EasyWeb.Client.Interfaces
{
    public interface IConfigurationObject
    {
        bool IsValid { get; }
    }
}
