// Stand-in for the DevExpress WinForms suite: XPaint, the drawing helper that painters call.
using System.Drawing;

namespace DevExpress.Utils.Paint
{
    /// <summary>Draws through System.Drawing.</summary>
    public class XPaint
    {
        static readonly XPaint _Graphics = new XPaint();

        public static XPaint Graphics
        {
            get { return _Graphics; }
        }

        public virtual void FillRectangle(Graphics g, Brush brush, Rectangle r)
        {
            g.FillRectangle(brush, r);
        }

        public virtual void DrawRectangle(Graphics g, Pen pen, Rectangle r)
        {
            g.DrawRectangle(pen, r.X, r.Y, r.Width - 1, r.Height - 1);
        }

        public virtual void DrawLine(Graphics g, Pen pen, Point p1, Point p2)
        {
            g.DrawLine(pen, p1, p2);
        }
    }
}
