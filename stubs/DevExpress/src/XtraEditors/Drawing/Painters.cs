// Stand-in for the DevExpress WinForms suite: the editor painters. Controls here draw with Windows Forms, so a painter only draws when called directly.
using System.Drawing;
using DevExpress.XtraEditors.ViewInfo;

namespace DevExpress.XtraEditors.Drawing
{
    public class BaseControlPainter
    {
        /// <summary>Draws the control's parts; the base draws nothing.</summary>
        public virtual void Draw(ControlGraphicsInfoArgs info)
        {
        }
    }

    public class BaseEditPainter : BaseControlPainter
    {
    }

    public class TextEditPainter : BaseEditPainter
    {
    }

    public class ButtonEditPainter : TextEditPainter
    {
    }

    public class ColorEditPainter : ButtonEditPainter
    {
        public override void Draw(ControlGraphicsInfoArgs info)
        {
            base.Draw(info);
            DrawColorBox(info);
        }

        /// <summary>Fills the colour box of the view info with its colour.</summary>
        protected virtual void DrawColorBox(ControlGraphicsInfoArgs info)
        {
            ColorEditViewInfo viewInfo = info.ViewInfo as ColorEditViewInfo;
            if (viewInfo == null || viewInfo.ColorBoxRect.IsEmpty || viewInfo.Color.IsEmpty) return;
            info.Paint.FillRectangle(info.Graphics, info.Cache.GetSolidBrush(viewInfo.Color), viewInfo.ColorBoxRect);
        }

        /// <summary>Draws a frame of the given width inside the rectangle.</summary>
        protected void DrawRectangle(ControlGraphicsInfoArgs info, Brush brush, Rectangle r, int width)
        {
            info.Graphics.FillRectangle(brush, r.X, r.Y, r.Width, width);
            info.Graphics.FillRectangle(brush, r.X, r.Bottom - width, r.Width, width);
            info.Graphics.FillRectangle(brush, r.X, r.Y, width, r.Height);
            info.Graphics.FillRectangle(brush, r.Right - width, r.Y, width, r.Height);
        }
    }

    public class PainterColorListBox : BaseControlPainter
    {
    }
}
