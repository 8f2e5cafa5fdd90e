/*
 * Declares a connection-bound query source that reloads by identifier, can be disabled, and maps
 * row indexes to keys.
 */
using Centaur.Data;

namespace Centaur.Client.Qx
{
	public interface IQxQueryDataSourceComponent
	{
		Params Params { get; }

		ICentaurConnection Connection { get; set; }

		string QueryIdentifierFull { get; set; }

		void Reload();

		bool Disable { get; set; }

		object GetRowKey(int index);

		int GetRowIndexByKey(object key);
	}
}
