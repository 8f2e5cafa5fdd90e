// Stand-in for the DevExpress WinForms suite: the layout, painter and paint arguments of drop-down windows.
using System.Drawing;
using DevExpress.Utils.Drawing;

namespace DevExpress.XtraEditors.Popup
{
    /// <summary>The window bounds and the content area inside its one-pixel border.</summary>
    public class PopupBaseFormViewInfo
    {
        public PopupBaseFormViewInfo(PopupBaseForm form)
        {
            Form = form;
        }

        public PopupBaseForm Form { get; private set; }

        public bool IsReady { get; private set; }

        public Rectangle Bounds { get; private set; }

        public Rectangle ContentRect { get; private set; }

        public virtual void CalcViewInfo(Graphics g, Rectangle bounds)
        {
            Bounds = bounds;
            Rectangle content = bounds;
            content.Inflate(-1, -1);
            ContentRect = content;
            IsReady = true;
        }

        public void Reset()
        {
            IsReady = false;
        }
    }

    /// <summary>
    /// This class adds nothing to its base in this stub, while the library's sizeable popup view
    /// info also lays out the size grip bar.
    /// </summary>
    public class PopupBaseSizeableFormViewInfo : PopupBaseFormViewInfo
    {
        public PopupBaseSizeableFormViewInfo(PopupBaseForm form)
            : base(form)
        {
        }
    }

    public class PopupFormGraphicsInfoArgs
    {
        public PopupFormGraphicsInfoArgs(PopupBaseFormViewInfo viewInfo, GraphicsCache cache, Rectangle bounds)
        {
            ViewInfo = viewInfo;
            Cache = cache;
            Bounds = bounds;
        }

        public PopupBaseFormViewInfo ViewInfo { get; private set; }

        public GraphicsCache Cache { get; private set; }

        public Rectangle Bounds { get; private set; }

        public Graphics Graphics
        {
            get { return Cache.Graphics; }
        }
    }

    /// <summary>Draws the window's border.</summary>
    public class PopupBaseFormPainter
    {
        public virtual void Draw(PopupFormGraphicsInfoArgs info)
        {
            Rectangle r = info.Bounds;
            if (r.Width <= 0 || r.Height <= 0) return;
            info.Graphics.DrawRectangle(info.Cache.GetPen(SystemColors.ControlDark), r.X, r.Y, r.Width - 1, r.Height - 1);
        }
    }
}
