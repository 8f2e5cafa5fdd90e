using Hyperion.DataQx.Schema;
using Hyperion;
using Zenrilin;
using Centaur.Core.Qx.Filter;
using Hyperion.Core.WinCross;
using Qx.DataFilter;
using Hyperion.DataQx.Schema.FormFilter;
using Qx.Query;
using Hyperion.Schema;
using Qx.FormFilter;
using Qx.Elements;
using Hyperion.Controls.Search.ViewModels;
using Hyperion.Controls.Search;
using Hyperion.Controls.FormFilter.Core;
using Hyperion.Controls.ViewModels.FormFilter;
using Hyperion.Icarus.Core.DlgExSearch.ViewModels.FormFilter;
using Qx.Reference;
using Hyperion.EM.Interfaces.Web;
using EasyWeb.Client.Entities;
using Qx.Controller.ClientTypes;

namespace EasyWeb.Client.Hyper.DataSources
{
    /// <summary>
    /// Cached sale class lookup; the query comes from the ew_system module but the data class is
    /// looked up under the em_shop_core key.
    /// </summary>
    [HyperDataSourceCached]
    public sealed class EwSaleClassSelect : QxDataSourceCached
    {
        public EwSaleClassSelect()
        {
            this.QueryIdentifier = "ew_system:EwSaleClassSelect";
            // Returns the data class registered as "em_shop_core:EmScSaleClass", so that class has
            // to be registered in the host.
            this.DataClass = HyperRegister.FindHyperSingletonObject<IDataClass>("em_shop_core:EmScSaleClass");
        }
    }
}
