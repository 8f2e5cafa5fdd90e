// Stand-in for the DevExpress WinForms suite: ScrollVisibility, when a view shows a scroll bar.
namespace DevExpress.XtraGrid.Views.Base
{
    public enum ScrollVisibility
    {
        Never,
        Always,
        Auto
    }
}
