/*
 * Gives the plug-in one shared module provider for the "ew_sitemap" module. It exposes that
 * provider, along with the connection provider and shared resources, as properties the designer
 * can reference. The form's record and controls take their module, images and styles from these
 * properties.
 */
using Centaur;
using Centaur.Client.Qx;
using Tortadex.Application;
using Tortadex.CentaurClient;
using System.ComponentModel;
using Tortadex.SharedItems;
using Zenrilin.Windows.Forms;

namespace EasyWeb.Client.SiteMap
{ 
    [ProvideClassReferences]
    [Designer("Icarus.CentaurClient.DesignConnections.ModuleIndexDesigner, Icarus.CentaurClient")]
    public class ModuleIndex : System.ComponentModel.Component, IIcarusPluginIndexObject
    {
        public const string cQxModuleName = "ew_sitemap";
        private static readonly QxModuleProvider _QxModule = new QxModuleProvider(cQxModuleName);
        /// <summary>
        /// Every instance shares this static provider; the first call that finds no connection
        /// attaches CentaurProvider.Connection, and later calls reuse it.
        /// </summary>
        public static QxModuleProvider GetQxModule()
        {
            if (_QxModule.Connection == null) _QxModule.Connection = CentaurProvider.Connection;
            return _QxModule;
        }

        /// <summary>
        /// The module index is the plug-in's index object; it implements no further interfaces.
        /// </summary>
        public T GetInterfaceImpl<T>() where T : class
        {
            // Yields null when this index object is not a T.
            return this as T;
        }

        [ProvideReference, DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CentaurProvider CentaurProvider { get { return CentaurProvider.Instance; } }

        [ProvideReference, DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public QxModuleProvider QxModule { get { return GetQxModule(); } }
        [ProvideReference, DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public SharedResources SharedResources { get { return SharedResources.Instance; } }
    }
}
