namespace EasyWeb.Client.Hyper
{
    using System.Linq;
    using Hyperion;
    using Hyperion.Schema;
    using Zenrilin;


    public static partial class HyperExtensions
    {
        /// <summary>
        /// Finds the first row of the view whose fields equal the key values and selects it, reads
        /// it again from its data source, or removes it from the rows shown. A key that matches no
        /// row does nothing.
        /// </summary>
        private static void FindAndDoActionOnRow( DataViewBase dataViewBase, NamedParams aKeyValues, RowAction aAction )
        {
            var lRecord = dataViewBase.DataTableSource.FindRecords( aKeyValues ).FirstOrDefault();
            if( lRecord == null )
                return;

            switch( aAction )
            {
                case RowAction.Select:
                    dataViewBase.SelectedRecord = lRecord;
                    break;

                case RowAction.Refresh:
                    dataViewBase.RefreshRecord( lRecord, aKeyValues.Keys.ToArray() );
                    break;

                case RowAction.Remove:
                    var lRow = lRecord.ImplObject as System.Data.DataRow;
                    if( lRow != null )
                        lRow.Table.Rows.Remove( lRow );
                    break;
            }
        }
    }
}
