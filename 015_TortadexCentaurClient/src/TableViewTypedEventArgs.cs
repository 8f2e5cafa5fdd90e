/*
 * Untyped event data for a typed table view manager. It carries a row object and, in the focused
 * variant, the previous row as well. Id and IdPrev are computed from those rows on each read
 * through the sender's ExtractRowKeyFromRowObject. Internal setters let code in the assembly
 * replace the rows later.
 */
using Centaur.Data;
using DevExpress.Utils.Menu;
using DevExpress.XtraGrid.Columns;
using System;

namespace Tortadex.CentaurClient
{
    public class TableViewTypedEventArgs : EventArgs
    {
        private object _RowObject;
        private readonly TableViewManagerTypedBase _Sender;

        public TableViewTypedEventArgs(TableViewManagerTypedBase sender, object rowObject)
        {
            _RowObject = rowObject;
            _Sender = sender;
        }

        public object RowObject
        {
            get { return _RowObject; }
        }

        public object Id
        {
            // Key extraction follows the sender's rule. A null row gives null unless a custom
            // function is set, and a row without the key property throws.
            get { return Sender.ExtractRowKeyFromRowObject(_RowObject); }
        }

        internal void SetDataRow(object rowObject)
        {
            _RowObject = rowObject;
        }

        public TableViewManagerTypedBase Sender
        {
            get { return _Sender; }
        }
    }

    public class TableViewTypedFocusedEventArgs : TableViewTypedEventArgs
    {
        private object _RowObjectPrev;

        public TableViewTypedFocusedEventArgs(TableViewManagerTypedBase sender, object rowObject, object rowObjectPrev) : base(sender, rowObject)
        {
            _RowObjectPrev = rowObjectPrev;
        }

        public object RowObjectPrev
        {
            get { return _RowObjectPrev; }
        }

        public object IdPrev
        {
            get { return Sender.ExtractRowKeyFromRowObject(_RowObjectPrev); }
        }

        internal void SetDataRowPrev(object rowObjectPrev)
        {
            _RowObjectPrev = rowObjectPrev;
        }
    }
}
