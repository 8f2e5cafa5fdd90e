// Stand-in for the DevExpress WinForms suite: BaseTabPainter and SkinTabPainter, which draw the tab headers of a tab control.
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraTab.ViewInfo;

namespace DevExpress.XtraTab.Drawing
{
    /// <summary>
    /// Draws one tab header: its background (lighter for the selected page) and the page text;
    /// subclasses override DrawHeaderPageControlBox to draw headers their own way.
    /// </summary>
    public class BaseTabPainter
    {
        public BaseTabPainter(IXtraTab tabControl)
        {
            TabControl = tabControl;
        }

        public IXtraTab TabControl { get; private set; }

        /// <summary>Draws the header of the page in pInfo.</summary>
        public void DrawHeader(TabDrawArgs e, BaseTabPageViewInfo pInfo)
        {
            DrawHeaderPageControlBox(e, pInfo);
        }

        protected virtual void DrawHeaderPageControlBox(TabDrawArgs e, BaseTabPageViewInfo pInfo)
        {
            Rectangle r = pInfo.Bounds;
            Color back = pInfo.IsActiveState ? SystemColors.ControlLightLight : SystemColors.Control;
            if (pInfo.Page != null && pInfo.Page.TabControl != null && !pInfo.IsActiveState && pInfo.Page.TabControl.AppearancePage.Header.BackColor != Color.Empty)
                back = pInfo.Page.TabControl.AppearancePage.Header.BackColor;
            using (Brush brush = new SolidBrush(back))
                e.Graphics.FillRectangle(brush, r);
            Font font = SystemFonts.DefaultFont;
            if (pInfo.Page != null && pInfo.Page.TabControl != null)
                font = pInfo.Page.TabControl.AppearancePage.Header.Font ?? pInfo.Page.TabControl.Font;
            string text = pInfo.Page != null ? pInfo.Page.Text : string.Empty;
            Rectangle textBounds = new Rectangle(r.X + 4, r.Y, r.Width - 8, r.Height);
            if (pInfo.Page != null && pInfo.Page.TabControl != null) textBounds.Width -= pInfo.Page.TabControl.GetCloseButtonSpace(pInfo.Page);
            TextRenderer.DrawText(e.Graphics, text, font, textBounds, SystemColors.ControlText,
                TextFormatFlags.VerticalCenter | TextFormatFlags.Left | TextFormatFlags.EndEllipsis | TextFormatFlags.SingleLine);
        }
    }

    /// <summary>The painter of the skin views (draws as BaseTabPainter here).</summary>
    public class SkinTabPainter : BaseTabPainter
    {
        public SkinTabPainter(IXtraTab tabControl)
            : base(tabControl)
        {
        }
    }
}
