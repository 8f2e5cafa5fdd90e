using Tortadex.Application;

// The photo picture item type has no server module of its own: the plug-in's index object is
// EasyWeb's module index (ew_system), which its version editor also uses. No init classes.
[assembly: IcarusPluginInfo(typeof(EasyWeb.Client.ModuleIndex))]
