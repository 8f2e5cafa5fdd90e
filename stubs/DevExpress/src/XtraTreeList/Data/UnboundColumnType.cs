// Stand-in for the DevExpress WinForms suite: UnboundColumnType, the kind of value a tree list column keeps in its nodes.
namespace DevExpress.XtraTreeList.Data
{
    /// <summary>
    /// Bound: the column shows a field of the data source. The other kinds: the nodes keep the
    /// column's values themselves, converted to that kind when set.
    /// </summary>
    public enum UnboundColumnType
    {
        Bound,
        Integer,
        Decimal,
        DateTime,
        String,
        Boolean,
        Object
    }
}
