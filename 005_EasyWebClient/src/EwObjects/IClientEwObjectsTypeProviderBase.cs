/*
 * Type provider base: exposes a prefix and type name, and returns further interfaces by type.
 */
namespace EasyWeb.Client.EwObjects
{
    public interface IClientEwObjectsTypeProviderBase
    {
        string Prefix
        {
            get;
        }

        string EwObjectTypeName
        {
            get;
        }

        T GetInterface<T>() where T : class;
    }
}
