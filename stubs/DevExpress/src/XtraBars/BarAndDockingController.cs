// Stand-in for the DevExpress WinForms suite: BarAndDockingController, shared look settings of bars and dock panels (kept, not drawn).
using System.ComponentModel;
using DevExpress.LookAndFeel;

namespace DevExpress.XtraBars
{
    public class BarAndDockingController : Component, ISupportInitialize
    {
        readonly UserLookAndFeel _LookAndFeel = new UserLookAndFeel();

        public BarAndDockingController()
        {
        }

        public BarAndDockingController(IContainer container)
            : this()
        {
            container.Add(this);
        }

        public UserLookAndFeel LookAndFeel
        {
            get { return _LookAndFeel; }
        }

        /// <summary>The paint style of bars and dock panels by name (kept only).</summary>
        public string PaintStyleName { get; set; }

        public BarManagerProperties PropertiesBar
        {
            get { return _PropertiesBar; }
        }
        readonly BarManagerProperties _PropertiesBar = new BarManagerProperties();

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }

    /// <summary>Settings of the bars of a controller.</summary>
    public class BarManagerProperties
    {
        public BarManagerProperties()
        {
            DefaultGlyphSize = new System.Drawing.Size(16, 16);
            DefaultLargeGlyphSize = new System.Drawing.Size(32, 32);
            AllowLinkLighting = true;
        }

        public System.Drawing.Size DefaultGlyphSize { get; set; }

        public System.Drawing.Size DefaultLargeGlyphSize { get; set; }

        /// <summary>Links light up under the mouse (the strips' own hot tracking is used; kept only).</summary>
        public bool AllowLinkLighting { get; set; }
    }
}
