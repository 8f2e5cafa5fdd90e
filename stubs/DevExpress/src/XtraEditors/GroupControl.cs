// Stand-in for the DevExpress WinForms suite: GroupControl, a panel with a caption bar.
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.XtraEditors
{
    /// <summary>A PanelControl that shows Text in a caption bar at its top; children are laid out below it.</summary>
    [ToolboxItem(true)]
    public class GroupControl : PanelControl
    {
        int CaptionHeight
        {
            // The caption bar here always sits at the top and is one font line plus 6 pixels high,
            // unlike DevExpress, where CaptionLocation, ShowCaption and the skin set its place and
            // size.
            get { return Font.Height + 6; }
        }

        public override Rectangle DisplayRectangle
        {
            get
            {
                Rectangle r = base.DisplayRectangle;
                r.Y += CaptionHeight;
                r.Height = System.Math.Max(0, r.Height - CaptionHeight);
                return r;
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Rectangle caption = new Rectangle(BorderWidth, BorderWidth, System.Math.Max(0, Width - 2 * BorderWidth), CaptionHeight);
            e.Graphics.FillRectangle(SystemBrushes.Control, caption);
            e.Graphics.DrawLine(SystemPens.ControlDark, caption.Left, caption.Bottom - 1, caption.Right, caption.Bottom - 1);
            using (Font bold = new Font(Font, FontStyle.Bold))
                TextRenderer.DrawText(e.Graphics, Text, bold, new Rectangle(caption.X + 4, caption.Y, caption.Width - 8, caption.Height), ForeColor,
                    TextFormatFlags.VerticalCenter | TextFormatFlags.Left | TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix);
        }

        protected override void OnTextChanged(System.EventArgs e)
        {
            base.OnTextChanged(e);
            Invalidate();
        }
    }
}
