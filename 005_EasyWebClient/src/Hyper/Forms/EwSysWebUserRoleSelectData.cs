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

namespace EasyWeb.Client.Hyper.Forms {
	/// <summary>
	/// Cached lookup source for web user roles, registered by the attribute.
	/// </summary>
	[HyperDataSourceCached]
	public sealed class EwSysWebUserRoleSelectData : QxDataSourceCached {

		public EwSysWebUserRoleSelectData() {
			this.QueryIdentifier = "ew_system:EwSysWebUserRoleSelect";
			// Looks up the registered role data class by key, so the key here must match the one
			// that data class is registered under.
			this.DataClass = HyperRegister.FindHyperSingletonObject<IDataClass>("ew_system:EwSysWebUserRole");
		}
	}
}
