using EasyWeb.Client.News;
using Tortadex.Application;

// The module index and the classes whose static PluginInitialize the application runs when it
// loads this plug-in assembly: the project-properties page "News" registers itself there.
[assembly: IcarusPluginInfo(typeof(ModuleIndex))]
[assembly: IcarusPluginInitClass(typeof(UcPropertiesNews))]
