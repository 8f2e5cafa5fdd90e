/*
 * Draws an edit field's caption label with two optional marks: a status background and a red
 * triangle in the top-right corner for a mandatory field. Each property setter invalidates the
 * label only when its value actually changes, and the two paint overrides read the fields on the
 * next repaint. The StatusBackColor serialization pair follows the Windows Forms designer's
 * ShouldSerialize/Reset naming convention, so the designer writes the color only when it is set
 * and can reset it to Color.Empty.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Zenrilin.Windows.Forms
{
    /// <summary>
    /// Caption label of an edit field. A mandatory field is marked with a corner triangle;
    /// StatusBackColor, when set, paints over BackColor to show a state such as a validation
    /// error, and Color.Empty returns to BackColor.
    /// </summary>
    public class EditLabel : Label
    {
        /// <summary>
        /// Length in pixels of the triangle's two legs; with ClientRectangle right 100 and top 0
        /// the points are (94,0), (100,0) and (100,6).
        /// </summary>
        private const int cMandatoryMarkSize = 6;

        private bool _IsMandatory;
        private Color _StatusBackColor = Color.Empty;

        [Category("Appearance")]
        [DefaultValue(false)]
        [Description("The edited value must be filled in; the label shows a mark.")]
        public bool IsMandatory
        {
            get { return _IsMandatory; }
            set
            {
                if (_IsMandatory != value) {
                    _IsMandatory = value;
                    Invalidate();
                }
            }
        }

        [Category("Appearance")]
        [Description("Background shown instead of BackColor while not empty.")]
        public Color StatusBackColor
        {
            get { return _StatusBackColor; }
            set
            {
                if (_StatusBackColor != value) {
                    _StatusBackColor = value;
                    Invalidate();
                }
            }
        }

        /// <summary>
        /// Found by name by the designer; it takes the place of DefaultValue, because Color.Empty
        /// cannot be given as a constant attribute argument.
        /// </summary>
        private bool ShouldSerializeStatusBackColor()
        {
            return !_StatusBackColor.IsEmpty;
        }

        private void ResetStatusBackColor()
        {
            StatusBackColor = Color.Empty;
        }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            // When no status color is set, the base class paints BackColor as usual.
            if (_StatusBackColor.IsEmpty) {
                base.OnPaintBackground(e);
                return;
            }
            using (var brush = new SolidBrush(_StatusBackColor)) {
                e.Graphics.FillRectangle(brush, ClientRectangle);
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            // The base paints the text first, so the triangle is drawn over any text that reaches
            // the corner.
            base.OnPaint(e);
            if (_IsMandatory) {
                // A small red triangle in the top right corner.
                var right = ClientRectangle.Right;
                var top = ClientRectangle.Top;
                var points = new[] {
                    new Point(right - cMandatoryMarkSize, top),
                    new Point(right, top),
                    new Point(right, top + cMandatoryMarkSize)
                };
                using (var brush = new SolidBrush(Color.Red)) {
                    e.Graphics.FillPolygon(brush, points);
                }
            }
        }
    }
}
