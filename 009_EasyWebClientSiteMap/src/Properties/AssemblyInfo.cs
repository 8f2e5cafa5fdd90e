using EasyWeb.Client.SiteMap;
using Tortadex.Application;

// The module index of this plug-in assembly; the site map module has no init classes.
[assembly: IcarusPluginInfo(typeof(ModuleIndex))]
