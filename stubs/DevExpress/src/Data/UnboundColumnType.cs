// Stand-in for the DevExpress WinForms suite: UnboundColumnType, the kind of value a grid column keeps when it shows no data source field.
namespace DevExpress.Data
{
    /// <summary>Bound: the column shows a field of the data source; the others: the kind of value the column keeps itself.</summary>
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
