using Zenrilin.Notification;

namespace Tortadex.Application
{
    /// <summary>
    /// A control shown as a tab of the workbench.
    /// </summary>
    public interface IWorkTab : IPluginForm
    {
        string TabName { get; }

        string TabNameFull { get; }

        bool CanCloseByUser { get; }

        /// <summary>
        /// True when the tab can be closed now; aInteractive allows asking the user.
        /// </summary>
        bool CloseQuery(bool aInteractive);

        void Close();

        /// <summary>
        /// Notifications the workbench raises on the tab ("WorkTab.BeforeShow", ...).
        /// </summary>
        NotifyManager Notification { get; }
    }
}
