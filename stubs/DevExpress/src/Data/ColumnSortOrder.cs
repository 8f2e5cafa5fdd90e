// Stand-in for the DevExpress WinForms suite: ColumnSortOrder of grid and lookup columns.
namespace DevExpress.Data
{
    public enum ColumnSortOrder
    {
        None,
        Ascending,
        Descending
    }
}
