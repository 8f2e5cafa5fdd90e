// Stand-in for the DevExpress WinForms suite: ControlContainer, the client area of a dock panel.
using System.ComponentModel;
using System.Windows.Forms;

namespace DevExpress.XtraBars.Docking
{
    /// <summary>Fills the dock panel under its caption bar; the panel's content goes here.</summary>
    [ToolboxItem(false)]
    public class ControlContainer : Panel
    {
        public ControlContainer()
        {
            Dock = DockStyle.Fill;
        }
    }
}
