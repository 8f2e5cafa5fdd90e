/*
 * Drag-start event data that also looks up the hit row handle's DataRow through the sender's grid
 * view.
 */
namespace Tortadex.CentaurClient
{
    using System.Data;

    public class TableViewDragStartArgs : TableViewDragStartArgsBase
    {
        public TableViewDragStartArgs(TableViewManagerBase sender, int rowHandleHit)
            : base(sender, rowHandleHit) { }

        /// <summary>
        /// The grid view is cast to ColumnView, so any other view type throws InvalidCastException.
        /// </summary>
        public DataRow DataRowHit => ((DevExpress.XtraGrid.Views.Base.ColumnView)Sender.GridView).GetDataRow(RowHandleHit);
    }
}
