// Stand-in for the DevExpress WinForms suite: StandaloneBarDockControl, a place anywhere on a form where bars with DockStyle Standalone are shown.
using System.ComponentModel;

namespace DevExpress.XtraBars
{
    /// <summary>
    /// The designer places it like any control; the BarManager puts each bar that names it (Bar.StandaloneBarDockControl)
    /// into it, laid out vertically when the control is docked left or right, else horizontally.
    /// </summary>
    [ToolboxItem(true), DesignTimeVisible(true)]
    public class StandaloneBarDockControl : BarDockControl
    {
        public StandaloneBarDockControl()
        {
        }

        /// <summary>Whether the bars stand one under another.</summary>
        internal bool IsVertical
        {
            get { return Dock == System.Windows.Forms.DockStyle.Left || Dock == System.Windows.Forms.DockStyle.Right; }
        }
    }
}
