// Stand-in for the DevExpress WinForms suite: DrawFocusRectStyle, how a grid view marks its focused cell or row.
namespace DevExpress.XtraGrid.Views.Grid
{
    public enum DrawFocusRectStyle
    {
        None,
        CellFocus,
        RowFocus,
        RowFullFocus
    }
}
