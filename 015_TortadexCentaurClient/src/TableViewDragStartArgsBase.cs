/*
 * Event data for the start of a drag from a grid row. It records the row handle that was hit, and
 * a handler fills Allow, Handled, Effects and Data; Move is the default effect.
 */
using Tortadex.Application;
using System.Windows.Forms;

namespace Tortadex.CentaurClient
{
    public class TableViewDragStartArgsBase : TableViewManagerEventArgs
    {
        public TableViewDragStartArgsBase(TableViewManagerBase sender, int rowHandle) : base(sender)
        {
            Allow = false;
            RowHandleHit = rowHandle;
            Effects = DragDropEffects.Move;
            Handled = false;
        }

        public bool Allow { get; set; }
        public bool Handled { get; set; }

        public int RowHandleHit { get; protected set; }
        public DragDropEffects Effects { get; set; }

        public object Data { get; set; }

        public object RowObject
        {
            // Looked up through the sender each time it is read, so it gives whatever row
            // currently sits at that handle.
            get { return Sender.GetRowObjectOfRowHandle(RowHandleHit); }
        }

    }
}
