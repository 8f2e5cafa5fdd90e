// Stand-in for the DevExpress WinForms suite: BarDockControl, the strip of a form's edge where bars are docked.
using System.ComponentModel;
using System.Windows.Forms;

namespace DevExpress.XtraBars
{
    /// <summary>
    /// A panel at one edge of the form that holds the bars docked there; it sizes itself to them.
    /// </summary>
    [ToolboxItem(false), DesignTimeVisible(false)]
    public class BarDockControl : Panel
    {
        public BarDockControl()
        {
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            TabStop = false;
        }

        [Browsable(false)]
        public BarManager Manager { get; internal set; }

        /// <summary>The colours of the strip (kept only).</summary>
        public DevExpress.Utils.AppearanceObject Appearance
        {
            get { return _Appearance; }
        }
        readonly DevExpress.Utils.AppearanceObject _Appearance = new DevExpress.Utils.AppearanceObject();

        public BarDockStyle DockStyle
        {
            get
            {
                switch (Dock)
                {
                    case System.Windows.Forms.DockStyle.Top: return BarDockStyle.Top;
                    case System.Windows.Forms.DockStyle.Bottom: return BarDockStyle.Bottom;
                    case System.Windows.Forms.DockStyle.Left: return BarDockStyle.Left;
                    case System.Windows.Forms.DockStyle.Right: return BarDockStyle.Right;
                    default: return BarDockStyle.None;
                }
            }
            set
            {
                switch (value)
                {
                    case BarDockStyle.Top: Dock = System.Windows.Forms.DockStyle.Top; break;
                    case BarDockStyle.Bottom: Dock = System.Windows.Forms.DockStyle.Bottom; break;
                    case BarDockStyle.Left: Dock = System.Windows.Forms.DockStyle.Left; break;
                    case BarDockStyle.Right: Dock = System.Windows.Forms.DockStyle.Right; break;
                    default: Dock = System.Windows.Forms.DockStyle.None; break;
                }
            }
        }
    }
}
