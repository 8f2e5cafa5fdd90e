using Tortadex.Application.StateStorage;

namespace Tortadex.Application
{
    /// <summary>
    /// Form or control that keeps visual state in the profile's state storage; components attached
    /// to it read and write their own values when it raises its events.
    /// </summary>
    public interface IStateStorageContainer
    {
        event OnStateReadHandler OnStateRead;

        event OnStateWriteHandler OnStateWrite;

        /// <summary>
        /// Access to the container's part of the state storage.
        /// </summary>
        IStateReadWrite CreateStateReadWriteClass();
    }
}
