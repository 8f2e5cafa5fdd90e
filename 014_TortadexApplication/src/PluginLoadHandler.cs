namespace Tortadex.Application
{
    /// <summary>
    /// Called with the file name of a plugin assembly ("Name.dll") when it is registered.
    /// </summary>
    public delegate void PluginLoadHandler(string aAssemblyFileName);
}
