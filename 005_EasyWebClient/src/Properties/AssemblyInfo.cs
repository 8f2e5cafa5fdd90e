using EasyWeb.Client;
using EasyWeb.Client.Components.FieldEditors;
using EasyWeb.Client.EwImages;
using Tortadex.Application;

// The module index and the classes whose static PluginInitialize/PluginRun/PluginFinalize the
// application runs when it loads this plug-in assembly.
[assembly: IcarusPluginInfo(typeof(ModuleIndex))]
[assembly: IcarusPluginInitClass(typeof(PluginFieldEditors), typeof(EwAppTracker), typeof(ServicePrecreateCache))]
