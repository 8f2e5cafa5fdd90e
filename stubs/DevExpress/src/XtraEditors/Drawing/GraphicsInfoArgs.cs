// Stand-in for the DevExpress WinForms suite: ControlGraphicsInfoArgs, what a painter draws with.
using System.Drawing;
using DevExpress.Utils.Drawing;
using DevExpress.Utils.Paint;
using DevExpress.XtraEditors.ViewInfo;

namespace DevExpress.XtraEditors.Drawing
{
    public class ControlGraphicsInfoArgs
    {
        public ControlGraphicsInfoArgs(BaseControlViewInfo viewInfo, GraphicsCache cache, Rectangle bounds)
        {
            ViewInfo = viewInfo;
            Cache = cache;
            Bounds = bounds;
        }

        public BaseControlViewInfo ViewInfo { get; private set; }

        public GraphicsCache Cache { get; private set; }

        public Rectangle Bounds { get; set; }

        public Graphics Graphics
        {
            get { return Cache.Graphics; }
        }

        public XPaint Paint
        {
            get { return Cache.Paint; }
        }
    }
}
