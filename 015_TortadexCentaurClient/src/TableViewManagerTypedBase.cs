/*
 * Extends the table view manager with row keys. Each key is taken from a grid row object by an
 * optional function or, without one, by reflection on a public property named Id by default.
 * Selection and focus are exposed as keys, which feed drag data and the delete parameters. A
 * focused-row change raises FocusedRowObjectChanged at once and also hands the same pair of rows
 * to a DelayedEvent, which later raises FocusedRowObjectChangedDelayed. Each of the two paths then
 * refreshes the action states.
 */
using Centaur.Client;
using Centaur.Data;
using DevExpress.Data;
using DevExpress.XtraGrid.Columns;
using Tortadex.Application;
using Tortadex.Application.DetailEditors;
using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Reflection;
using Zenrilin;
using Zenrilin.Data;
using Zenrilin.Windows.Forms;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Base;

namespace Tortadex.CentaurClient
{
    /// <summary>
    /// Abstract Class that implements <see cref="TableViewManagerBase"/> class with typed extract row key method properties.
    /// </summary>
    public abstract class TableViewManagerTypedBase : TableViewManagerBase
    {
        /// <summary>
        /// Chooses whether a drag carries row keys or row objects. DoDragStart tests only for Key,
        /// so any other value sends objects.
        /// </summary>
        [Category("Tortadex")]
        public TableViewManagerDragStartDataType DragDataType;

        /// <summary>
        /// Receives the current and previous row objects on each focus change. Its Event handler
        /// raises the delayed event.
        /// </summary>
        private readonly DelayedEvent _DelayedEventFocusedRowObjectChanged = new DelayedEvent(200);

        protected TableViewManagerTypedBase(IContainer container) : base(container)
        {
            CodeInit();
        }

        protected TableViewManagerTypedBase()
        {
            CodeInit();
        }

        private void CodeInit()
        {
            // The default key property name. It is also the parameter name written by
            // AssignKeyParamsFromDataObject.
            KeyFieldNameInternal = "Id";
            _DelayedEventFocusedRowObjectChanged.Event += DelayedEventFocusedRowOjectChangedEvent;
        }

        /// <summary>
        /// Method invoked from internal focus row object changed event implementation. Used in development designer. This implementation do no call base function implementation.
        /// </summary>
        protected override void ProcessEventFocusedRowChanged(int focusedRowHandle, int prevFocusedRowHandle)
        {
            // A nonzero suppression counter skips both the immediate event and the delayed event.
            if (SuppressProcessEventFocusedRowChangedTrigger != 0)
            {
                return;
            }
            object prevRowObject;
            try
            {
                // Any failure to resolve the previous handle leaves it null instead of stopping
                // the notification. The current handle is not guarded this way.
                prevRowObject = GetRowObjectOfRowHandle(prevFocusedRowHandle);
            }
            catch
            {
                prevRowObject = null;
            }
            var rowObject = GetRowObjectOfRowHandle(focusedRowHandle);
            DoFocusedRowObjectChanged(rowObject, prevRowObject);
            // The pair travels as an object array that the delayed handler unpacks by position:
            // index 0 is the current row and index 1 is the previous row.
            _DelayedEventFocusedRowObjectChanged.DoEvent(null, new object[] { rowObject, prevRowObject });
        }

        protected internal override object GetRowObjectOfRowHandle(int rowHandle)
        {
            return GridView.GetRow(rowHandle);
        }

        protected internal virtual object GetRowKeyOfRowHandle(int rowHandle)
        {
            // Negative handles, such as group rows or no focused row, give null without touching
            // the grid.
            if (rowHandle < 0)
                return null;

            var rowObject = GetRowObjectOfRowHandle(rowHandle);
            return ExtractRowKeyFromRowObject(rowObject);
        }

        /// <summary>
        /// Get custom keys of selected rows in the grid using discovered or given <see cref="ExtractRowKeyFromRowObjectFunc"/> function.
        /// </summary>
        public object[] GetSelectedRowKeys()
        {
            var selectedRowHandles = GridView.GetSelectedRows();
            // Keys follow the order returned by GetSelectedRows. A selected negative handle
            // contributes a null key.
            return selectedRowHandles.Select(o => GetRowKeyOfRowHandle(o)).ToArray();
        }

        /// <summary>
        /// Obtain first given key of first selected row.
        /// </summary>
        public object GetSelectedRowKey()
        {
            var rowsHandle = GridView.GetSelectedRows();
            // An empty selection gives null rather than falling back to the focused row.
            if (rowsHandle.Length < 1)
            {
                return null;
            }
            return GetRowKeyOfRowHandle(rowsHandle[0]);
        }

        /// <summary>
        /// Obtain given key of focused row.
        /// </summary>
        public object GetFocusedRowKey()
        {
            return GetRowKeyOfRowHandle(GridView.FocusedRowHandle);
        }

        protected Func<object, object> ExtractRowKeyFromRowObjectFunc { get; set; }

        protected string KeyFieldNameInternal { get; set; }

        /// <summary>
        /// Basic implementation called to extrac key from data object using a wrapper method. Used in development designer.
        /// </summary>
        public virtual object ExtractRowKeyFromRowObject(object rowObject)
        {
            // A function that is set takes over completely, so it also receives null row objects.
            if (ExtractRowKeyFromRowObjectFunc != null)
            {
                return ExtractRowKeyFromRowObjectFunc(rowObject);
            }
            if (rowObject == null)
            {
                return null;
            }
            var rowObjectType = rowObject.GetType();
            // Looked up on the runtime type on every call. With the default name, a row class that
            // exposes a public Id returns that value, and one without it throws.
            var keyField = rowObjectType.GetProperty(KeyFieldNameInternal, BindingFlags.Instance | BindingFlags.Public | BindingFlags.GetProperty);
            if (keyField == null)
            {
                throw new CentaurClientException($"Can't find key property '{KeyFieldNameInternal}' on object type '{rowObjectType.FullName}'!");
            }
            return keyField.GetValue(rowObject, null);
        }

        protected override void AssignKeyParamsFromDataObject(NamedParams namedParams, object rowDataObject)
        {
            var rowObject = rowDataObject;
            // Without a row object the params are left untouched and no key entry is added.
            if (rowObject == null)
            {
                return;

            }
            var keyValue = ExtractRowKeyFromRowObject(rowObject);
            // Stored under KeyFieldNameInternal even when a custom extract function produced the
            // value.
            namedParams[KeyFieldNameInternal] = keyValue;
        }

        #region Events

        /// <summary>
        /// Event raised when focus row object of the grid has changed (like the focused row in the grid has been changed).
        /// </summary>
        [Category("Tortadex")]
        public event FocusedRowObjectChangedHander FocusedRowObjectChanged;

        private void DoFocusedRowObjectChanged(object rowObject, object rowObjectPrev)
        {
            if (FocusedRowObjectChanged != null)
            {
                FocusedRowObjectChanged(new TableViewTypedFocusedEventArgs(this, rowObject, rowObjectPrev));
            }
            // Runs even when no handler is attached.
            ActionsRefreshStates();
        }

        /// <summary>
        /// Event generated by delayed event of FocusedRowObjectChanged event.
        /// </summary>
        [Category("Tortadex")]
        public event FocusedRowObjectChangedHander FocusedRowObjectChangedDelayed;

        private void DelayedEventFocusedRowOjectChangedEvent(object sender, DelayedEventEventArgs e)
        {
            // The delay lets this run after the form has begun disposing. In that case nothing is
            // raised and the action states are not refreshed.
            if (Form != null && Form.Disposing)
            {
                return;
            }

            var data = (object[])e.Data;
            if (FocusedRowObjectChangedDelayed != null)
            {
                FocusedRowObjectChangedDelayed(new TableViewTypedFocusedEventArgs(this, data[0], data[1]));
            }
            ActionsRefreshStates();
        }
        #endregion

        protected override void DoDragStart(TableViewDragStartArgsBase e)
        {
            if (e.Handled)
                return;
            // Marked handled before any decision, so a later call with the same args returns at
            // once.
            e.Handled = true;
            // A single selection sends one key or the object of the row that was hit. Any other
            // count, zero included, sends arrays of keys or objects.
            if (SelectedRowsCount == 1)
            {
                e.Allow = true;
                if (DragDataType == TableViewManagerDragStartDataType.Key)
                {
                    var key = GetSelectedRowKey();
                    e.Data = new DragDropDataKeyInfo(DragDataTypeIdentifier, key);
                }
                else
                {
                    // Uses the row under the drag start, which can differ from the selected row.
                    e.Data = new DragDropDataObjectInfo(DragDataTypeIdentifier, e.RowObject);
                }
            }
            else
            {
                // Allow is set here too, so with zero selected rows the drag goes ahead with empty
                // arrays.
                e.Allow = true;
                if (DragDataType == TableViewManagerDragStartDataType.Key)
                {
                    var keys = GetSelectedRowKeys();
                    e.Data = new DragDropDataKeysInfo(DragDataTypeIdentifier, keys);
                }
                else
                {
                    var objs = GetSelectedRowObjects();
                    e.Data = new DragDropDataObjectsInfo(DragDataTypeIdentifier, objs);
                }
            }
        }
    }
}
