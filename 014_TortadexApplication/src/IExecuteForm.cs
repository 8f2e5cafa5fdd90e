using Zenrilin;

namespace Tortadex.Application
{
    /// <summary>
    /// A plugin form or work tab that TortadexApplication.ExecuteForm can open.
    /// </summary>
    public interface IExecuteForm
    {
        /// <summary>
        /// Opens a new instance with the parameters.
        /// </summary>
        bool Execute(NamedParams aParams);

        /// <summary>
        /// Reuses an open instance; false when it does not accept the parameters.
        /// </summary>
        bool ExecuteFocus(NamedParams aParams);
    }
}
