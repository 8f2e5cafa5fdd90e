/*
 * Cached data source that runs the ew_system:EwSysItemSelect query and binds its rows to the
 * singleton data class registered as ew_system:EwSysItem.
 */
using Hyperion.DataQx.Schema;
using Hyperion;
using Zenrilin;
using Hyperion.Schema;

namespace EasyWeb.Client.Hyper.DataSources {
	[HyperDataSourceCached]
	public sealed class EwSysItemSelectData : QxDataSourceCached {

		public EwSysItemSelectData() {
			QueryIdentifier = "ew_system:EwSysItemSelect";
			DataClass = HyperRegister.FindHyperSingletonObject<IDataClass>("ew_system:EwSysItem");
		}
	}
}
