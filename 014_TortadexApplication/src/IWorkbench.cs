using System.Drawing;
using System.Windows.Forms;

namespace Tortadex.Application
{
    /// <summary>
    /// The main window that hosts the plugin forms (MDI) and work tabs.
    /// </summary>
    public interface IWorkbench
    {
        IWin32Window MainWindow { get; }

        Form MdiContainer { get; }

        /// <summary>
        /// Brings the MDI area to front.
        /// </summary>
        void MdiFocus();

        void TabAdd(IWorkTab aTab);

        bool TabClose(IWorkTab aTab);

        void TabFocus(IWorkTab aTab);

        bool TabsEnabled { get; }

        Icon DefaultIcon { get; }

        Rectangle MainFormBounds { get; }

        void SetMainFormTitle(string title);
    }
}
