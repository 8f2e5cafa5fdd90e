// Stand-in for the DevExpress WinForms suite: PopupBorderStyles, the frame of a drop-down window.
namespace DevExpress.XtraEditors.Controls
{
    public enum PopupBorderStyles
    {
        Default,
        Simple,
        Flat,
        Style3D,
        NoBorder
    }
}
