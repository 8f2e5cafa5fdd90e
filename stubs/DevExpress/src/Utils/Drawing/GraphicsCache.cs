// Stand-in for the DevExpress WinForms suite: GraphicsCache and DXPaintEventArgs, a Graphics with cached pens and brushes.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils.Paint;

namespace DevExpress.Utils.Drawing
{
    public class DXPaintEventArgs : EventArgs
    {
        public DXPaintEventArgs(PaintEventArgs e)
        {
            Graphics = e.Graphics;
            ClipRectangle = e.ClipRectangle;
        }

        public DXPaintEventArgs(Graphics graphics, Rectangle clipRectangle)
        {
            Graphics = graphics;
            ClipRectangle = clipRectangle;
        }

        public Graphics Graphics { get; private set; }

        public Rectangle ClipRectangle { get; private set; }
    }

    /// <summary>Wraps a Graphics and keeps one pen and one brush per colour until disposed.</summary>
    public class GraphicsCache : IDisposable
    {
        readonly Dictionary<Color, SolidBrush> _Brushes = new Dictionary<Color, SolidBrush>();
        readonly Dictionary<Color, Pen> _Pens = new Dictionary<Color, Pen>();

        public GraphicsCache(DXPaintEventArgs e)
        {
            Graphics = e.Graphics;
            Paint = XPaint.Graphics;
        }

        public GraphicsCache(Graphics graphics)
        {
            Graphics = graphics;
            Paint = XPaint.Graphics;
        }

        public Graphics Graphics { get; private set; }

        public XPaint Paint { get; private set; }

        public Brush GetSolidBrush(Color color)
        {
            SolidBrush brush;
            if (!_Brushes.TryGetValue(color, out brush))
            {
                brush = new SolidBrush(color);
                _Brushes[color] = brush;
            }
            return brush;
        }

        public Pen GetPen(Color color)
        {
            Pen pen;
            if (!_Pens.TryGetValue(color, out pen))
            {
                pen = new Pen(color);
                _Pens[color] = pen;
            }
            return pen;
        }

        public void Dispose()
        {
            foreach (SolidBrush b in _Brushes.Values) b.Dispose();
            foreach (Pen p in _Pens.Values) p.Dispose();
            _Brushes.Clear();
            _Pens.Clear();
        }
    }
}
