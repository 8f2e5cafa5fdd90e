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
	/// Item types come from the project's object type table, not from a query identifier.
	/// </summary>
	[HyperDataSourceCached]
	public sealed class EwSysItemTypesSelectData : QxDataSourceCached {

		/// <summary>
		/// Overrides the load, so every request returns a wrapper around the current project's item
		/// type table.
		/// </summary>
		protected override IDataTableSource LoadDataRequest(NamedParams aContextParams = null) {
            return HyperRegister.CreateDataTableWrapper(Project.Instance.ItemTypes.GetObjectTypesDataTable());
		}
	}
}
