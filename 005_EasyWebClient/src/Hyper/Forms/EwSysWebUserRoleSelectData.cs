/*
 * Cached data source that runs the ew_system:EwSysWebUserRoleSelect query and types its rows with
 * the singleton data class registered as ew_system:EwSysWebUserRole.
 */
using Hyperion.DataQx.Schema;
using Hyperion;
using Zenrilin;
using Hyperion.Schema;

namespace EasyWeb.Client.Hyper.Forms {
	[HyperDataSourceCached]
	public sealed class EwSysWebUserRoleSelectData : QxDataSourceCached {

		public EwSysWebUserRoleSelectData() {
			this.QueryIdentifier = "ew_system:EwSysWebUserRoleSelect";
			this.DataClass = HyperRegister.FindHyperSingletonObject<IDataClass>("ew_system:EwSysWebUserRole");
		}
	}
}
