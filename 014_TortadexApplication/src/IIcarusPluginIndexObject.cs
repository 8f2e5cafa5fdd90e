namespace Tortadex.Application
{
    /// <summary>
    /// Object that a plugin assembly names in its IcarusPluginInfo attribute; it hands out the
    /// plugin's implementations of the interfaces the application asks for.
    /// </summary>
    public interface IIcarusPluginIndexObject
    {
        /// <summary>
        /// The plugin's implementation of T, or null.
        /// </summary>
        T GetInterfaceImpl<T>() where T : class;
    }
}
