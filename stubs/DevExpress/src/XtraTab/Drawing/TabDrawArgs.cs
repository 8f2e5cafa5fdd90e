// Stand-in for the DevExpress WinForms suite: TabDrawArgs, what a tab painter draws on.
using System.Drawing;

namespace DevExpress.XtraTab.Drawing
{
    public class TabDrawArgs
    {
        public TabDrawArgs(Graphics graphics, Rectangle bounds, IXtraTab tabControl)
        {
            Graphics = graphics;
            Bounds = bounds;
            TabControl = tabControl;
        }

        public Graphics Graphics { get; private set; }

        public Rectangle Bounds { get; private set; }

        public IXtraTab TabControl { get; private set; }
    }
}
