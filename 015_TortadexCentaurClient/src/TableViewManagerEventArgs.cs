/*
 * Base event data that carries only the table view manager that raised the event, fixed when the
 * object is built.
 */
using System;

namespace Tortadex.CentaurClient
{
    public class TableViewManagerEventArgs : EventArgs
    {
        private readonly TableViewManagerBase _Sender;

        public TableViewManagerEventArgs(TableViewManagerBase sender)
        {
            _Sender = sender;
        }

        public TableViewManagerBase Sender
        {
            get { return _Sender; }
        }
    }
}
