/*
 * Tab control that reports the pixel height of its tab header strip.
 */
namespace Tortadex.SysMain
{
    using DevExpress.XtraTab;

    public sealed class DxTabControl : XtraTabControl
    {
        public int GetHeaderHeight() => 
            base.ViewInfo.HeaderInfo.Bounds.Height;
    }
}
