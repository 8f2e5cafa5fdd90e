/*
 * Event-argument types that a TableViewManagerBase descendant hands to its handlers. Row arguments
 * carry the sending manager and a DataRow. Focus arguments add the previously focused row, and
 * refresh arguments add the item data from after and before an update. The query-parameter and
 * key-field arguments work the other way: handlers write values into settable properties, and the
 * manager reads them back. The cell-style arguments pair a grid style event with the row it
 * concerns.
 */
using System;
using System.Data;

using DevExpress.XtraGrid.Views.Grid;

using Zenrilin;
using Centaur.Data;

namespace Tortadex.CentaurClient
{
    public class TableViewRowEventArgs : EventArgs
    {
        private DataRow _DataRow;
        private readonly TableViewManagerBase _Sender;

        public TableViewRowEventArgs(TableViewManagerBase aSender, DataRow aDataRow)
        {
            _DataRow = aDataRow;
            _Sender = aSender;
        }

        public DataRow DataRow
        {
            get { return _DataRow; }
        }
        /// <summary>
        /// Lets the manager reuse one instance for many rows, as CalcGridTable does, so a handler
        /// that keeps the instance sees whichever row was assigned last.
        /// </summary>
        internal void SetDataRow(DataRow aDataRow)
        {
            _DataRow = aDataRow;
        }
        public TableViewManagerBase Sender
        {
            get { return _Sender; }
        }
    }

    public class TableViewRowFocusedEventArgs : TableViewRowEventArgs
    {
        public TableViewRowFocusedEventArgs(TableViewManagerBase sender, DataRow dataRow, DataRow dataRowPrev)
            : base(sender, dataRow)
        {
            _DataRowPrev = dataRowPrev;
        }

        public DataRow DataRowPrev
        {
            get { return _DataRowPrev; }
        }
        /// <summary>
        /// Internal like SetDataRow, so only code inside the assembly can retarget an existing
        /// instance.
        /// </summary>
        internal void SetDataRowPrev(DataRow aDataRowPrev)
        {
            _DataRowPrev = aDataRowPrev;
        }

        private DataRow _DataRowPrev;
    }

    public class TableViewRowRefreshEventArgs : TableViewRowEventArgs
    {
        public TableViewRowRefreshEventArgs(TableViewManagerBase sender, DataRow dataRow, NamedParams itemData, NamedParams itemDataBefore)
            : base(sender, dataRow)
        {
            _ItemData = itemData;
            _ItemDataBefore = itemDataBefore;
        }

        /// <summary>
        /// Item data as reported after the change. For a refresh that comes from an insert or a
        /// plain RefreshDataRow call, both this and ItemDataBefore are null.
        /// </summary>
        public NamedParams ItemData
        {
            get { return _ItemData; }
        }

        public NamedParams ItemDataBefore
        {
            get { return _ItemDataBefore; }
        }

        readonly private NamedParams _ItemData;
        readonly private NamedParams _ItemDataBefore;
    }
    
    public class TableViewGetQueryParamsArgs : TableViewManagerEventArgs
    {
        public TableViewGetQueryParamsArgs(TableViewManagerBase sender)
            : base(sender)
        {
        }

        /// <summary>
        /// Stays null unless a handler assigns it, and DoGetQueryParams returns it unchanged, so a
        /// subscribed handler that sets nothing produces null.
        /// </summary>
        public Params Params { get; set; }
    }

    public class TableViewGetQueryKeyFieldsArgs : TableViewManagerEventArgs
    {
        public TableViewGetQueryKeyFieldsArgs(TableViewManagerBase sender)
            : base(sender)
        {
        }

        /// <summary>
        /// If handlers leave this null, GetQueryKeyFields falls back to the query's key fields, or
        /// to "Id" when there is no query.
        /// </summary>
        public string[] KeyFields
        {
            get;
            set;
        }
    }

    /// <summary>
    /// Not derived from EventArgs. DataRow holds whatever GridView.GetDataRow returned for the
    /// styled cell's row handle.
    /// </summary>
    public class TableViewRowCellStyleWithDataRowEventArgs
    {
        public TableViewRowCellStyleWithDataRowEventArgs(RowCellStyleEventArgs eventArgs, DataRow dataRow)
        {
            DataRow = dataRow;
            EventArgs = eventArgs;
        }

        public DataRow DataRow { get; set; }
        public RowCellStyleEventArgs EventArgs { get; set; }
    }
}
