using System.ComponentModel;

using Centaur.Client;
using Centaur.Client.Qx;

using Tortadex.Application;
using Tortadex.CentaurClient;
using Tortadex.SharedItems;

using Zenrilin.Windows.Forms;

namespace EasyWeb.Client
{
    /// <summary>
    /// Design-time component of the EasyWeb client module: the shared module providers of the
    /// server module "ew_system" and the shared resources, as references for the designers.
    /// </summary>
    [ProvideClassReferences()]
    public class ModuleIndex : Component, IIcarusPluginIndexObject
    {
        /// <summary>
        /// The server module that both providers call.
        /// </summary>
        public const string cModuleName = "ew_system";

        private static readonly CentaurModuleProvider _ModuleEasyWeb = new CentaurModuleProvider(cModuleName);
        private static readonly QxModuleProvider _QxModule = new QxModuleProvider(cModuleName);

        /// <summary>
        /// Connects the shared module provider on its first use; a connection already set is kept.
        /// </summary>
        public static CentaurModuleProvider GetModuleEasyWeb()
        {
            if (_ModuleEasyWeb.Connection == null)
                _ModuleEasyWeb.Connection = CentaurProvider.Connection;
            return _ModuleEasyWeb;
        }

        public static QxModuleProvider GetQxModule()
        {
            if (_QxModule.Connection == null)
                _QxModule.Connection = CentaurProvider.Connection;
            return _QxModule;
        }

        /// <summary>
        /// The module index is the plug-in's index object; it implements no further interfaces.
        /// </summary>
        public T GetInterfaceImpl<T>() where T : class
        {
            return this as T;
        }

        #region --- References ---

        [ProvideReference()]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CentaurProvider CentaurProvider
        {
            get { return CentaurProvider.Instance; }
        }

        [ProvideReference()]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public CentaurModuleProvider ModuleEasyWeb
        {
            get { return GetModuleEasyWeb(); }
        }

        [ProvideReference()]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public QxModuleProvider QxModule
        {
            get { return GetQxModule(); }
        }

        [ProvideReference()]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public SharedResources SharedResources
        {
            get { return SharedResources.Instance; }
        }

        #endregion
    }
}
