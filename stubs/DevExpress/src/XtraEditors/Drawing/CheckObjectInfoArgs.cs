// Stand-in for the DevExpress WinForms suite: CheckObjectInfoArgs, how one check box of a list is to be drawn.
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils.Drawing;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors.Drawing
{
    /// <summary>
    /// The glyph area (Bounds), the state to draw and the style: Standard draws a check box,
    /// UserDefined draws PictureChecked / PictureUnchecked / PictureGrayed (nothing when the
    /// picture for the state is null). Cache is the graphics the row is being drawn on.
    /// </summary>
    public class CheckObjectInfoArgs
    {
        public Rectangle Bounds { get; set; }

        public CheckState CheckState { get; set; }

        public CheckStyles CheckStyle { get; set; }

        public Image PictureChecked { get; set; }

        public Image PictureUnchecked { get; set; }

        public Image PictureGrayed { get; set; }

        public GraphicsCache Cache { get; set; }

        public bool Enabled { get; set; }

        /// <summary>Draws the glyph on the graphics.</summary>
        public void Draw(Graphics graphics)
        {
            if (CheckStyle == CheckStyles.UserDefined)
            {
                Image picture = CheckState == CheckState.Checked ? PictureChecked : CheckState == CheckState.Indeterminate ? PictureGrayed : PictureUnchecked;
                if (picture == null) return;
                Rectangle target = new Rectangle(
                    Bounds.X + (Bounds.Width - Min(picture.Width, Bounds.Width)) / 2,
                    Bounds.Y + (Bounds.Height - Min(picture.Height, Bounds.Height)) / 2,
                    Min(picture.Width, Bounds.Width), Min(picture.Height, Bounds.Height));
                graphics.DrawImage(picture, target);
                return;
            }
            ButtonState state = CheckState == CheckState.Checked ? ButtonState.Checked : ButtonState.Normal;
            if (CheckStyle == CheckStyles.Radio)
                ControlPaint.DrawRadioButton(graphics, Bounds, Enabled ? state : state | ButtonState.Inactive);
            else if (CheckState == CheckState.Indeterminate)
                ControlPaint.DrawMixedCheckBox(graphics, Bounds, ButtonState.Checked | (Enabled ? ButtonState.Normal : ButtonState.Inactive));
            else
                ControlPaint.DrawCheckBox(graphics, Bounds, Enabled ? state : state | ButtonState.Inactive);
        }

        static int Min(int a, int b)
        {
            return a < b ? a : b;
        }
    }
}
