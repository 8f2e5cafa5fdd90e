using Zenrilin;

namespace Hyperion
{
	/// <summary>
	/// A source of rows, loaded for a set of context parameters.
	/// </summary>
	public interface IDataSource
	{
		/// <summary>
		/// The rows for the context parameters (null for none).
		/// </summary>
		IDataTableSource LoadData( NamedParams aContextParams = null );
	}

	/// <summary>
	/// A data source that keeps what it loaded and serves it again for the same context parameters.
	/// </summary>
	public interface IDataSourceCached : IDataSource
	{
		/// <summary>
		/// Forgets what was loaded for the context parameters; null forgets everything.
		/// </summary>
		void ClearCache( NamedParams aContextParams = null );
	}
}
