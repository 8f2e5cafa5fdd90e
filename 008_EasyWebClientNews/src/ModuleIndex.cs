/*
 * Acts as the news plug-in's index object and offers designer references to the Centaur provider
 * singleton, the shared resources singleton, and a QX module provider for the ew_news module. The
 * QX provider is one static instance shared by every ModuleIndex, and GetQxModule gives it a
 * connection on first use.
 */
using System.ComponentModel;

using Centaur.Client;
using Centaur.Client.Qx;
using Centaur.Data;

using Tortadex.Application;
using Tortadex.CentaurClient;
using Tortadex.SharedItems;

using Zenrilin.Windows.Forms;

namespace EasyWeb.Client.News
{
    [ProvideClassReferences()]
    [Designer("Icarus.CentaurClient.DesignConnections.ModuleIndexDesigner, Icarus.CentaurClient")]
    public class ModuleIndex : Component, IIcarusPluginIndexObject
    {
        /// <summary>
        ///  moudle will connects to QX module with this name
        /// </summary>
        public const string cQxModuleName = "ew_news";

        private static readonly QxModuleProvider _QxModule = new QxModuleProvider(cQxModuleName);
        public static QxModuleProvider GetQxModule()
        {
            // The connection is copied from CentaurProvider only while it is null, so a connection
            // already set is kept.
            if (_QxModule.Connection == null)
                _QxModule.Connection = CentaurProvider.Connection;

            return _QxModule;
        }

        /// <summary>
        /// The module index is the plug-in's index object; it implements no further interfaces.
        /// </summary>
        public T GetInterfaceImpl<T>() where T : class
        {
            // Returns this instance when it implements T, otherwise null from the as cast.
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
        public QxModuleProvider QxModule
        {
            get
            {
                return GetQxModule();
            }
        }

        [ProvideReference()]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public SharedResources SharedResources
        {
            get
            {
                return SharedResources.Instance;
            }
        }
        
        #endregion
    }
}
