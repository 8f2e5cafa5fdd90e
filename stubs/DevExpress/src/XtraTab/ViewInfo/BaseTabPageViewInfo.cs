// Stand-in for the DevExpress WinForms suite: BaseTabPageViewInfo, where and how one tab header is drawn.
using System.Drawing;

namespace DevExpress.XtraTab.ViewInfo
{
    public class BaseTabPageViewInfo
    {
        public BaseTabPageViewInfo(XtraTabPage page, Rectangle bounds, bool isActiveState, int visibleIndex)
        {
            Page = page;
            Bounds = bounds;
            IsActiveState = isActiveState;
            VisibleIndex = visibleIndex;
        }

        public XtraTabPage Page { get; private set; }

        /// <summary>The header rectangle of the page.</summary>
        public Rectangle Bounds { get; private set; }

        /// <summary>Whether the page is the selected one.</summary>
        public bool IsActiveState { get; private set; }

        /// <summary>Position of the header among the shown ones.</summary>
        public int VisibleIndex { get; private set; }
    }
}
