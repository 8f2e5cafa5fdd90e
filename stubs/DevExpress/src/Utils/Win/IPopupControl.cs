// Stand-in for the DevExpress WinForms suite: IPopupControl, an editor that owns a drop-down window.
using System.Windows.Forms;

namespace DevExpress.Utils.Win
{
    public interface IPopupControl
    {
        /// <summary>The drop-down window, or null until it has been created.</summary>
        Control PopupWindow { get; }
    }
}
