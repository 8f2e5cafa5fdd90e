using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using System;

namespace Tortadex.CentaurClient
{
    /// <summary>
    /// Event args raised when a custom action runs; ExecuteDefaultAction starts false, so the
    /// default action is skipped unless a handler sets it.
    /// </summary>
    public class TableViewCustomActionEventArgs : EventArgs
    {
        private readonly TableViewManagerBase _Sender;

        public TableViewCustomActionEventArgs(TableViewManagerBase sender)
        {
            ExecuteDefaultAction = false;
            _Sender = sender;
        }

        /// <summary>
        /// Default custom behaior implementation can allows to execute default action (event if a custom action has been performed).
        /// </summary>
        public bool ExecuteDefaultAction { get; set; }

        public TableViewManagerBase Sender
        {
            get { return _Sender; }
        }
    }
}
