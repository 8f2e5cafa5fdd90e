namespace Hyperion
{
	/// <summary>
	/// One record of an <see cref="IDataTableSource"/>.
	/// </summary>
	public interface IDataRecordSource : IDataRecordBindable
	{
		/// <summary>
		/// The object underneath (a <see cref="System.Data.DataRow"/> for a table wrapper).
		/// </summary>
		object ImplObject { get; }
	}
}
