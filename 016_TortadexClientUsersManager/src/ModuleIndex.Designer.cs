#region Using directives

using System.ComponentModel;
using Zenrilin.Windows.Forms;
using Tortadex.CentaurClient;
using Centaur.Client;
using Tortadex.SharedItems;

#endregion

namespace Tortadex.Client.UsersManager
{
    [ProvideClassReferences]
    [Designer("Tortadex.CentaurClient.DesignConnections.ModuleIndexDesigner, Tortadex.CentaurClient")]

    public partial class ModuleIndex : System.ComponentModel.Component
    {
        private readonly CentaurModuleProvider _CentaurModuleUsersManagement;

        public ModuleIndex()
        {
            _CentaurModuleUsersManagement = new CentaurModuleProvider("users_manager") {Connection = CentaurProvider.CentaurConnection};
        }

        [ProvideReference]
        public CentaurProvider CentaurProvider
        {
            get { return CentaurProvider.Instance; }
        }

        [ProvideReference]
        [Browsable(false)]
        public SharedResources SharedResources
        {
            get { return SharedResources.Instance; }
        }

        [ProvideReference]
        [Browsable(false)]
        public CentaurModuleProvider ModuleUsersManager
        {
            get { return _CentaurModuleUsersManagement; }
        }
    }
}
