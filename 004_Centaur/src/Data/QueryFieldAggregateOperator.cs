namespace Centaur.Data
{
    /// <summary>
    /// Agregační operátory
    /// </summary>
    public enum QueryFieldAggregateOperator
    {
        /// <summary>
        /// bez agregace
        /// </summary>
        None,
        /// <summary>
        /// průměr
        /// </summary>
        Average,
        /// <summary>
        /// počet<br/>
        /// podle firebirdu:
        /// COUNT returns a count of the number of rows returned by the query. There are three forms of the function:
        /// COUNT (*) returns the number of rows in the table.
        /// COUNT (column) returns the number of non-NULL rows in the column.
        /// COUNT (DISTINCT column) returns the number of distinct, non-NULL rows in the column.
        /// </summary>
        Count,
        /// <summary>
        /// počet
        /// </summary>
        CountDistinct,
        /// <summary>
        /// maximum
        /// </summary>
        Max,
        /// <summary>
        /// minimum
        /// </summary>
        Min,
        /// <summary>
        /// součet
        /// </summary>
        Sum,
        /// <summary>
        /// seskupení
        /// </summary>
        GroupBy
    }
}
