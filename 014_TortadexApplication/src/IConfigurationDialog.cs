using System;

namespace Tortadex.Application
{
    /// <summary>
    /// Dialog that edits and saves a part of the configuration (server connection, user settings).
    /// </summary>
    public interface IConfigurationDialog : IDisposable
    {
        /// <summary>
        /// Shows the dialog; true when the user confirmed and the settings were saved.
        /// </summary>
        bool Execute();
    }
}
