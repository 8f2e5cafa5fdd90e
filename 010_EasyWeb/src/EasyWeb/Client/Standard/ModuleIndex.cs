/*
 * Plug-in index object for the "ew_standard" module. One static module provider is shared by the
 * whole process, and GetModule attaches the global Centaur connection to it on first use. The two
 * hidden properties expose the Centaur and shared-resource singletons as designer references.
 */
using Centaur.Client;
using EasyWeb.Client;
using EasyWeb.Client.Standard.Properties;
using EasyWeb.Client.Standard.UserObjectRelations;
using Tortadex.Application;
using Tortadex.CentaurClient;
using Tortadex.SharedItems;
using System.ComponentModel;
using Zenrilin.Windows.Forms;

namespace EasyWeb.Client.Standard
{
    [ProvideClassReferences]
    public class ModuleIndex : Component, IIcarusPluginIndexObject
    {
        public const string cModuleName = "ew_standard";

        /// <summary>
        /// Static and readonly, so every caller of GetModule gets this same provider object.
        /// </summary>
        private static readonly CentaurModuleProvider _Module = new CentaurModuleProvider(cModuleName);

        public static CentaurModuleProvider GetModule()
        {
            // The connection is copied only while none is set, so a connection assigned earlier is
            // kept.
            if (_Module.Connection == null)
            {
                _Module.Connection = CentaurProvider.Connection;
            }

            return _Module;
        }

        /// <summary>
        /// The module index is the plug-in's index object; it implements no further interfaces.
        /// </summary>
        public T GetInterfaceImpl<T>() where T : class
        {
            // The as cast yields null for any T this class does not implement.
            return this as T;
        }

        [ProvideReference]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CentaurProvider CentaurProvider
        {
            get { return CentaurProvider.Instance; }
        }

        [ProvideReference]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public SharedResources SharedResources
        {
            get
            {
                return SharedResources.Instance;
            }
        }
    }
}
