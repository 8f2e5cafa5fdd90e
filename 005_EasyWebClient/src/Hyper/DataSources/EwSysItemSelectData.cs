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

namespace EasyWeb.Client.Hyper.DataSources {
	/// <summary>
	/// Cached item lookup tied to the item data class by its registry key.
	/// </summary>
	[HyperDataSourceCached]
	public sealed class EwSysItemSelectData : QxDataSourceCached {

		public EwSysItemSelectData() {
			QueryIdentifier = "ew_system:EwSysItemSelect";
			DataClass = HyperRegister.FindHyperSingletonObject<IDataClass>("ew_system:EwSysItem");
		}
	}
}
