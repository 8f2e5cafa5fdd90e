namespace Tortadex.Application.StateStorage
{
	/// <summary>
	/// A state storage kept in a data source (a file).
	/// </summary>
	public interface IStateStorage : IStateReadWrite
	{
		void OpenStorage(string aDataSource);

		void Close();
	}
}
