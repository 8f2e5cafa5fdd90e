/*
 * Cached Hyperion data source that runs the ew_system:EwOnlinePaymentsProviderSelect query and
 * sets no DataClass.
 */
using Hyperion.DataQx.Schema;
using Hyperion;
using Zenrilin;
using Hyperion.Schema;

namespace EasyWeb.Client.Hyper.DataSources
{
	[HyperDataSourceCached]
	public sealed class EwOnlinePaymentsProviderSelectData : QxDataSourceCached {

		public EwOnlinePaymentsProviderSelectData() {
			QueryIdentifier = "ew_system:EwOnlinePaymentsProviderSelect";

		}
	}
}
