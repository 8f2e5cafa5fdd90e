using EasyWeb.Client.Standard;
using Tortadex.Application;

// The module index of this plug-in assembly.
[assembly: IcarusPluginInfo(typeof(ModuleIndex))]
