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
	/// Cached lookup of online payment providers; unlike the other sources here, no data class is
	/// assigned.
	/// </summary>
	[HyperDataSourceCached]
	public sealed class EwOnlinePaymentsProviderSelectData : QxDataSourceCached {

		public EwOnlinePaymentsProviderSelectData() {
			QueryIdentifier = "ew_system:EwOnlinePaymentsProviderSelect";

		}
	}
}
