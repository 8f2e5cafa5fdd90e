/*
 * Cached data source that loads no query: its load request wraps the project's object-type table
 * from Project.Instance.ItemTypes and ignores the context parameters.
 */
using Hyperion.DataQx.Schema;
using Hyperion;
using Zenrilin;
using Hyperion.Schema;

namespace EasyWeb.Client.Hyper.DataSources
{
	[HyperDataSourceCached]
	public sealed class EwSysItemTypesSelectData : QxDataSourceCached {

		protected override IDataTableSource LoadDataRequest(NamedParams aContextParams = null) {
            return HyperRegister.CreateDataTableWrapper(Project.Instance.ItemTypes.GetObjectTypesDataTable());
		}
	}
}
