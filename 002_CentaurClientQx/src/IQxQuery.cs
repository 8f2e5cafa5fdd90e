/*
 * Declares a query that uses Params to fill OutDataTable or refresh one row, and exposes its key
 * field names; the delegates give handler signatures for those two executions.
 */
using System.Data;
using Centaur.Data;

namespace Centaur.Client.Qx
{
	public interface IQxQuery
	{
		Params Params { get; }

		DataTable OutDataTable { get; }

		string[] GetKeyFields();

		void ExecuteFillDataTable();

		bool ExecuteRefreshTableRow(DataRow aDataRow);
	}

	public delegate void QxQueryExecuteFillDataTableHandler(object aSender, QxQueryExecuteFillDataTableArgs e);

	public delegate void QxQueryExecuteRefreshTableRowHandler(object aSender, QxQueryExecuteRefreshTableRowArgs e);
}
