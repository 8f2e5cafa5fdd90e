// Stand-in for the DevExpress WinForms suite: ColumnSortMode and ColumnFilterMode, whether a column sorts and filters by its values or by its display texts.
namespace DevExpress.XtraGrid
{
    public enum ColumnSortMode
    {
        Default,
        Value,
        DisplayText,
        Custom
    }

    public enum ColumnFilterMode
    {
        Value,
        DisplayText
    }
}
