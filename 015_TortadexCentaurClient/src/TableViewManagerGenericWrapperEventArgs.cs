/*
 * Generic event data that pairs a typed row object with the typed wrapper that raised the event.
 * The focused variant also carries the previously focused row. Both row objects can be replaced
 * through internal setters inside the assembly, while the sender stays fixed. TableViewManager
 * reaches through the wrapper to the manager underneath.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using System;

namespace Tortadex.CentaurClient
{
    public class TableViewTypedGenericEventArgs<TRowObject> : EventArgs where TRowObject : class
    {
        /// <summary>
        /// Not readonly, because SetDataRow can swap the row after the object is built.
        /// </summary>
        private TRowObject _RowObject;
        private readonly TableViewManagerGenericWrapper<TRowObject> _Sender;

        public TableViewTypedGenericEventArgs(TableViewManagerGenericWrapper<TRowObject> sender, TRowObject rowObject)
        {
            _RowObject = rowObject;
            _Sender = sender;
        }

        public TRowObject RowObject
        {
            get { return _RowObject; }
        }

        internal void SetDataRow(TRowObject rowObject)
        {
            _RowObject = rowObject;
        }

        public TableViewManagerGenericWrapper<TRowObject> Sender
        {
            get { return _Sender; }
        }

        /// <summary>
        /// Obtain actual table view manager referenced by Sender.
        /// </summary>
        public TableViewManagerBase TableViewManager
        {
            // Uses the wrapper's virtual base property, because _Sender is typed as the non-keyed
            // wrapper. A keyed wrapper's hiding property is therefore not reached here, although
            // both return the same instance.
            get { return _Sender.TableViewManager; }
        }
    }

    public class TableViewTypedGenericFocusedEventArgs<TRowObject> : TableViewTypedGenericEventArgs<TRowObject> where TRowObject : class
    {
        private TRowObject _RowObjectPrev;

        public TableViewTypedGenericFocusedEventArgs(TableViewManagerGenericWrapper<TRowObject> sender, TRowObject rowObject, TRowObject rowObjectPrev) : base(sender, rowObject)
        {
            _RowObjectPrev = rowObjectPrev;
        }

        public TRowObject RowObjectPrev
        {
            get { return _RowObjectPrev; }
        }

        internal void SetDataRowPrev(TRowObject rowObjectPrev)
        {
            _RowObjectPrev = rowObjectPrev;
        }
    }
}
