/*
 * Registers a DevExpress tab view named "CustomStyle" whose painter lets WorkTabCustomRender draw
 * each tab header first. The painter uses the skin's default header drawing only when that
 * renderer leaves the tab unhandled.
 */
using DevExpress.XtraTab.Drawing;
using DevExpress.XtraTab.Registrator;
using DevExpress.XtraTab;
using System.Drawing;
using Tortadex.Application.Workbench;

namespace Tortadex.SysMain
{
    public class MySkinViewInfoRegistrator : SkinViewInfoRegistrator 
    {
        public override string ViewName
        {
            get { return "CustomStyle"; }
        }
        /// <summary>
        /// XtraTab calls this for each tab control that uses this view, so every such control gets
        /// its own painter.
        /// </summary>
        public override BaseTabPainter CreatePainter(IXtraTab tabControl)
        {
            return new MySkinTabPainter(tabControl);
        }
    }

    public class MySkinTabPainter : SkinTabPainter
    {   
        public MySkinTabPainter(IXtraTab tabControl) : base(tabControl) { }

        protected override void DrawHeaderPageControlBox(DevExpress.XtraTab.Drawing.TabDrawArgs e, DevExpress.XtraTab.ViewInfo.BaseTabPageViewInfo pInfo)
        {
            // The renderer gets the graphics, bounds, caption, active state and visible index, and
            // can claim the header by setting Handled.
            CustomRenderTabEventArgs aArgs = new CustomRenderTabEventArgs(e.Graphics, pInfo.Bounds, pInfo.Page.Text, pInfo.IsActiveState, pInfo.VisibleIndex);
            WorkTabCustomRender.DoRenderTab(aArgs);
            if (!aArgs.Handled)
            {
                base.DrawHeaderPageControlBox(e, pInfo);
            }
        }
    }
}
