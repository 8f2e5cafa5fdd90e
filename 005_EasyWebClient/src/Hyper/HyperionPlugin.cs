using Tortadex.Application;

[assembly: IcarusPluginInitClass( typeof( EasyWeb.Client.Hyper.HyperionPlugin ) )]

namespace EasyWeb.Client.Hyper
{
    using Hyperion;


    /// <summary>
    /// Init class of the module: registers its Hyperion actions, data classes, cached data sources
    /// and resources for the server module "ew_system" (so the data class EwSysItemDataClass is
    /// "ew_system:EwSysItem" and the data source EwSysItemSelectData "ew_system:EwSysItemSelectData").
    /// </summary>
    public static class HyperionPlugin
    {
        public static void PluginInitialize()
        {
            HyperRegister.RegisterAssembly( typeof( HyperionPlugin ).Assembly, ModuleIndex.cModuleName );
        }
    }
}
