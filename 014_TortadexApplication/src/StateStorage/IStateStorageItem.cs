namespace Tortadex.Application.StateStorage
{
	/// <summary>
	/// Component that keeps its own values in the state storage of the container it is attached to.
	/// </summary>
	public interface IStateStorageItem
	{
		/// <summary>
		/// Path of the component's values in the container's storage.
		/// </summary>
		string StateStoragePath { get; set; }

		IStateStorageContainer StateStorageContainer { get; set; }

		void StateRead(IStateReadWrite aStateStorage);

		void StateWrite(IStateReadWrite aStateStorage);
	}
}
