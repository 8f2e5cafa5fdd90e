/*
 * Carries the table view manager that raised the event and a Cancel flag that starts false and
 * that a handler can set to true before an action.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using System;

namespace Tortadex.CentaurClient
{
    public class TableViewBeforeActionEventArgs : EventArgs
    {
        private readonly TableViewManagerBase _Sender;

        public TableViewBeforeActionEventArgs(TableViewManagerBase sender)
        {
            Cancel = false;
            _Sender = sender;
        }

        public bool Cancel { get; set; }

        public TableViewManagerBase Sender
        {
            get { return _Sender; }
        }
    }
}
