/*
 * Cached Hyperion data source that runs the ew_system:EwSaleClassSelect query and types its rows
 * with the singleton data class registered as em_shop_core:EmScSaleClass.
 */
using Hyperion.DataQx.Schema;
using Hyperion;
using Zenrilin;
using Hyperion.Schema;

namespace EasyWeb.Client.Hyper.DataSources
{
    [HyperDataSourceCached]
    public sealed class EwSaleClassSelect : QxDataSourceCached
    {
        public EwSaleClassSelect()
        {
            this.QueryIdentifier = "ew_system:EwSaleClassSelect";
            this.DataClass = HyperRegister.FindHyperSingletonObject<IDataClass>("em_shop_core:EmScSaleClass");
        }
    }
}
