using DevExpress.XtraGrid.Columns;
using System.Linq;

namespace Tortadex.CentaurClient
{
    /// <summary>
    /// Typed view over a TableViewManagerBase; each getter casts the untyped result, so a row
    /// object of another type throws InvalidCastException.
    /// </summary>
    public class TableViewManagerGenericWrapper<TRowObject> where TRowObject : class
    {
        private readonly TableViewManagerBase _TableViewManager;

        public TableViewManagerGenericWrapper(TableViewManagerBase tableViewManager)
        {
            _TableViewManager = tableViewManager;
        }

        public virtual TableViewManagerBase TableViewManager
        {
            get { return _TableViewManager; }
        }

        public TRowObject GetRowObjectOfRowHandle(int rowHandle)
        {
            // A direct cast: a null row object gives null, a row of another type throws.
            return (TRowObject) _TableViewManager.GetRowObjectOfRowHandle(rowHandle);
        }

        /// <summary>
        /// Get loaded data objects of selected rows into the grid.
        /// </summary>
        public TRowObject[] GetSelectedRowObjects()
        {
            // Cast<TRowObject> throws on the first element of another type; an empty selection
            // gives an empty array.
            return _TableViewManager.GetSelectedRowObjects().Cast<TRowObject>().ToArray();
        }

        /// <summary>
        /// Gets associated data object to first entry of selected rows.
        /// </summary>
        public TRowObject GetSelectedRowObject()
        {
            return (TRowObject) _TableViewManager.GetSelectedRowObject();
        }

        /// <summary>
        /// Get loaded data object to focused row handle or null if no row is focused.
        /// </summary>
        public TRowObject GetFocusedRowObject()
        {
            return (TRowObject) _TableViewManager.GetFocusedRowObject();
        }

        /// <summary>
        /// Obtain the number of selected rows of the grid.
        /// </summary>
        public int SelectedRowsCount
        {
            get { return _TableViewManager.SelectedRowsCount; }
        }
    }

    /// <summary>
    /// Keyed wrapper for reference or nullable keys; it needs a TableViewManagerTypedBase because
    /// only that class exposes key access.
    /// </summary>
    public class TableViewManagerGenericWrapperKeyed<TRowObject, TKey> : TableViewManagerGenericWrapper<TRowObject> where TRowObject : class
    {
        public TableViewManagerGenericWrapperKeyed(TableViewManagerTypedBase tableViewManager)
            : base(tableViewManager)
        {
        }

        public new TableViewManagerTypedBase TableViewManager
        {
            get { return (TableViewManagerTypedBase) base.TableViewManager; }
        }

        /// <summary>
        /// Get custom keys of selected rows in the grid using discovered or given <see cref="TableViewManagerTypedBase.ExtractRowKeyFromRowObjectFunc"/> function.
        /// </summary>
        public TKey[] GetSelectedRowKeys()
        {
            return TableViewManager.GetSelectedRowKeys().Cast<TKey>().ToArray();
        }

        /// <summary>
        /// Obtain first given key of first selected row.
        /// </summary>
        public TKey GetSelectedRowKey()
        {
            // A null key casts to null for a reference TKey but throws NullReferenceException for
            // a non-nullable value type; use the struct-keyed wrapper for those.
            return (TKey) TableViewManager.GetSelectedRowKey();
        }

        /// <summary>
        /// Obtain given key of focused row.
        /// </summary>
        public TKey GetFocusedRowKey()
        {
            return (TKey) TableViewManager.GetFocusedRowKey();
        }
    }

    /// <summary>
    /// Variant for value-type keys that turns a missing key into null instead of failing on
    /// unboxing.
    /// </summary>
    public class TableViewManagerGenericWrapperStructKeyed<TRowObject, TKey> : TableViewManagerGenericWrapper<TRowObject> where TRowObject : class where TKey : struct
    {
        public TableViewManagerGenericWrapperStructKeyed(TableViewManagerTypedBase tableViewManager)
            : base(tableViewManager)
        {
        }

        public new TableViewManagerTypedBase TableViewManager
        {
            get { return (TableViewManagerTypedBase) base.TableViewManager; }
        }

        /// <summary>
        /// Get custom keys of selected rows in the grid using discovered or given <see cref="TableViewManagerTypedBase.ExtractRowKeyFromRowObjectFunc"/> function.
        /// </summary>
        public TKey[] GetSelectedRowKeys()
        {
            // A null key among selected rows throws here, because Cast cannot unbox null into a
            // struct.
            return TableViewManager.GetSelectedRowKeys().Cast<TKey>().ToArray();
        }

        /// <summary>
        /// Obtain first given key of first selected row.
        /// </summary>
        public TKey? GetSelectedRowKey()
        {
            var rowKey = TableViewManager.GetSelectedRowKey();
            // The boxed key must be exactly TKey; unboxing a boxed int as long, for example,
            // throws InvalidCastException.
            return (rowKey == null) ? null : (TKey?) rowKey;
        }

        /// <summary>
        /// Obtain given key of focused row.
        /// </summary>
        public TKey? GetFocusedRowKey()
        {
            var rowKey = TableViewManager.GetFocusedRowKey();
            return (rowKey == null) ? null : (TKey?) rowKey;
        }
    }
}
