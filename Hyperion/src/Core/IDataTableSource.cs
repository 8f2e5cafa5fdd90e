using System.Collections.Generic;
using Zenrilin;

namespace Hyperion
{
	/// <summary>
	/// The rows a data source gives, as records.
	/// </summary>
	public interface IDataTableSource : IEnumerable<IDataRecordSource>
	{
		int Count { get; }

		/// <summary>
		/// The object underneath (a <see cref="System.Data.DataTable"/> for a table wrapper).
		/// </summary>
		object ImplObject { get; }

		/// <summary>
		/// The records whose fields equal all the given values.
		/// </summary>
		IEnumerable<IDataRecordSource> FindRecords( NamedParams aKeyValues );
	}
}
