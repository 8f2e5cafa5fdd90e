/*
 * Binds a DevExpress grid view to a DataTable and keeps the rows in step with the item changes
 * reported by the data class's detail editor. The table is either the Table property or the grid's
 * DataSource. Loading, refreshing a single row and getting query parameters each go first to a
 * Custom* event handler and otherwise to QxQuery; after every load or refresh, CalcDataRow
 * recomputes rows. Insert, update and delete notifications are matched to rows by key-field
 * values, and the same matching saves and restores the selection across reloads. Focus changes are
 * raised at once and again through a delayed event, and a drag start can build its payload
 * automatically.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;

using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

using Zenrilin;
using Zenrilin.Windows.Forms;

using Centaur.Client.Qx;
using Centaur.Data;

using Tortadex.Application;
using Tortadex.Application.DetailEditors;

namespace Tortadex.CentaurClient
{
    [ToolboxItem(true)]
    [DesignerCategory("code")]
    public class TableViewManager : TableViewManagerBase
    {
        /// <summary>
        /// Carries FocusedDataRowChangedDelayed. It is created with a delay of 200, and the
        /// DelayedEventsDelay setter keeps its delay equal to the base value afterwards.
        /// </summary>
        private readonly DelayedEvent _DelayedEventFocusedDataRowChanged = new DelayedEvent(200);

        public TableViewManager(System.ComponentModel.IContainer container)
            : base(container)
        {
            CodeInit();
        }

        public TableViewManager() 
        {
            CodeInit();
        }

        /// <summary>
        /// Both constructors call this, so the delayed handler is subscribed whichever one the
        /// designer or the code uses.
        /// </summary>
        private void CodeInit()
        {
            _DelayedEventFocusedDataRowChanged.Event += DelayedEventFocusedDataRowChangedEvent;
        }

        [Category("Tortadex Relations")]
        [DefaultValue(null)]
        public IQxQuery QxQuery
        {
            get;
            set;
        }

        [Category("Tortadex Relations")]
        [DefaultValue(null)]
        public DataTable Table
        {
            get { return _Table; }
            set { _Table = value; }
        }
        private DataTable _Table;

        /// <summary>
        /// An explicitly assigned Table takes precedence over the grid's DataSource. If DataSource
        /// is anything other than a DataTable, the `as` cast yields null and so does this property.
        /// </summary>
        protected virtual DataTable GridViewDataTable
        {
            get
            {
                if (_Table != null)
                {
                    return _Table;
                }

                var result = GridView.DataSource as DataTable;
                if (result != null)
                {
                    return result;
                }
                
                return null;
            }
        }

        /// <summary>
        /// Throwing variant for operations that cannot work without a table. Callers that can
        /// simply skip the work use GridViewDataTable and test for null.
        /// </summary>
        private DataTable GetGridViewDataTable()
        {
            DataTable resultDataTable = GridViewDataTable;
            if (resultDataTable == null)
            {
                throw new TortadexException("DataSource of GridControl is not DataTable !");
            }
            return resultDataTable;
        }

        /// <summary>
        /// Does nothing while the suppression counter is nonzero. If reading the previous row
        /// fails, there is treated as being no previous row. The immediate event fires first; then
        /// the pair [focused, previous] is queued, and the delayed handler reads it back by index 0
        /// and 1.
        /// </summary>
        protected override void ProcessEventFocusedRowChanged(int focusedRowHandle, int prevFocusedRowHandle)
        {
            if (SuppressProcessEventFocusedRowChangedTrigger != 0)
            {
                return;
            }

            DataRow prevDataRow;
            try
            {
                prevDataRow = GridView.GetDataRow(prevFocusedRowHandle);
            }
            catch
            {
                prevDataRow = null;
            }
            
            DataRow focusedDataRow = GridView.GetDataRow(focusedRowHandle);

            DoFocusedDataRowChanged(focusedDataRow, prevDataRow);
            _DelayedEventFocusedDataRowChanged.DoEvent(null, new DataRow[] { focusedDataRow, prevDataRow });
        }

        [Category("Tortadex")]
        public event CalcDataRowHandler CalcDataRow;

        /// <summary>
        /// The handler runs between BeginEdit and EndEdit, so all of its changes to the row are
        /// applied as one edit. With no subscriber, the row is left untouched.
        /// </summary>
        protected void DoCalcDataRow(TableViewRowEventArgs e)
        {
            if (CalcDataRow != null)
            {
                e.DataRow.BeginEdit();
                CalcDataRow(e);
                e.DataRow.EndEdit();
            }
        }

        /// <summary>
        /// Runs CalcDataRow over every row of the table, reusing a single args instance. If there
        /// is no DataTable, it returns without doing anything.
        /// </summary>
        protected void CalcGridTable()
        {
            DataTable gridTable = GridViewDataTable;
            if (gridTable == null)
            {
                return;
            }
            var eventArgs = new TableViewRowEventArgs(this, null);
            foreach (DataRow dataRow in gridTable.Rows)
            {
                eventArgs.SetDataRow(dataRow);
                DoCalcDataRow(eventArgs);
            }
        }

        /// <summary>
        /// Returns false for a null row, a null id or a null cell. Otherwise it compares using the
        /// data type inferred from the runtime type of the row's value.
        /// </summary>
        private bool CompareRowToItemId(DataRow aDataRow, object aIdValue, string aKeyField)
        {
            if (aDataRow == null)
            {
                return false;
            }
            if (aIdValue == null)
            {
                return false;
            }
            object v = aDataRow[aKeyField];
            if (v == null)
            {
                return false;
            }
            return Centaur.Data.DataTypeUtils.DataIsEqual(Centaur.Data.DataTypeUtils.SystemDataTypeToDataType(v.GetType()), v, aIdValue);
        }

        /// <summary>
        /// True only if every key field is non-null on both sides and equal. The data type comes
        /// from the data value, whereas CompareRowToItemId takes it from the row value. An empty
        /// key list gives false, because result only becomes true inside the loop. Example: for
        /// keys {Id, Ver}, data {5, 2} against row {5, 3} passes Id and then fails Ver, so the
        /// result is false.
        /// </summary>
        private bool CompareRowToData(DataRow aDataRow, INamedValueProvider aData, string[] aKeyFields)
        {
            if (aData == null)
            {
                return false;
            }

            if (aDataRow == null)
            {
                return false;
            }
            bool result = false;
            foreach (string fieldName in aKeyFields)
            {
                result = true;
                object dataValue = aData[fieldName];
                object rowValue = aDataRow[fieldName];
                if (dataValue == null || rowValue == null)
                {
                    result = false;
                    break;
                }
                if (!Centaur.Data.DataTypeUtils.DataIsEqual(Centaur.Data.DataTypeUtils.SystemDataTypeToDataType(dataValue.GetType()), dataValue, rowValue))
                {
                    result = false;
                    break;
                }
            }
            return result;
        }

        /// <summary>
        /// Copies only the key fields, and only those whose value in data is non-null; every other
        /// column is left as it is. The remaining columns are expected to come from the refresh
        /// that follows in each caller.
        /// </summary>
        private void UpdateRowFromData(DataRow dataRow, NamedParams data, string[] keyFields)
        {
            if (data == null)
            {
                return;
            }

            if (dataRow == null)
            {
                return;
            }

            foreach (var fieldName in keyFields)
            {
                if (data[fieldName] != null)
                {
                    dataRow[fieldName] = data[fieldName];
                }
            }
        }

        /// <summary>
        /// Reacts only to notifications from this manager's own DetailEditorInfo. If full ItemData
        /// is present, rows are matched on all key fields; otherwise a bare ItemId is used, and
        /// only for editors with exactly one key field. Delete and Update are checked against the
        /// focused row only, so a matching row elsewhere in the grid is not touched.
        /// </summary>
        protected override void DataClassItemUpdated(DetailEditorInfo detailEditor, DataClassItemUpdatedEventArgs updatedEventArgs)
        {
            DataTable dataTable = GridViewDataTable;
            if (dataTable == null)
            {
                return;
            }

            if (DetailEditorInfo != null && DetailEditorInfo == detailEditor)
            {
                NamedParams itemData;

                if (updatedEventArgs.ItemData != null)
                {
                    itemData = new NamedParams(updatedEventArgs.ItemData);

                    switch (updatedEventArgs.UpdateType)
                    {
                        case DataClassItemUpdateType.Delete:

                            DataRow focusedDataRow = GetFocusedRow();
                            if (CompareRowToData(focusedDataRow, itemData, DetailEditorInfo.KeyFields))
                            {
                                // Guards against a focused row that is no longer part of the
                                // table.
                                if (dataTable.Rows.IndexOf(focusedDataRow) != -1)
                                {
                                    dataTable.Rows.Remove(focusedDataRow);
                                    // Once the row is removed, the selection is narrowed to
                                    // whichever row now has focus.
                                    SelectFocusedRowOnly();
                                }
                            }
                            break;
                        
                        case DataClassItemUpdateType.Update:

                            GridView.BeginUpdate();
                            try
                            {
                                DataRow focusedDataRow1 = GetFocusedRow();

                                // The row is matched by the keys it had before the update. This
                                // finds it even when the update changed a key. Example: Id 7
                                // becomes 8; the before-data Id=7 matches the row, and
                                // UpdateRowFromData then writes 8. If there is no before-data, the
                                // new data is used for matching.
                                NamedParams beforeItemData = null;
                                if (updatedEventArgs.ItemDataBefore != null)
                                {
                                    beforeItemData = new NamedParams(updatedEventArgs.ItemDataBefore);
                                }
                                if (beforeItemData == null)
                                {
                                    beforeItemData = itemData;
                                }

                                if (CompareRowToData(focusedDataRow1, beforeItemData, DetailEditorInfo.KeyFields))
                                {
                                    UpdateRowFromData(focusedDataRow1, itemData, DetailEditorInfo.KeyFields);
                                    // Passes the original ItemDataBefore, which may be null,
                                    // rather than the substitute chosen for matching.
                                    RefreshDataRow(focusedDataRow1, itemData, updatedEventArgs.ItemDataBefore);
                                }
                            }
                            finally
                            {
                                GridView.EndUpdate();
                            }

                            break;

                        case DataClassItemUpdateType.Insert:

                            // The row is added and refreshed inside one batched grid update, with
                            // EndUpdate in finally; the optional selection happens only after the
                            // batch is closed.
                            GridView.BeginUpdate();
                            DataRow newDataRow;
                            try
                            {
                                newDataRow = dataTable.NewRow();
                                UpdateRowFromData(newDataRow, itemData, DetailEditorInfo.KeyFields);

                                dataTable.Rows.Add(newDataRow);
                                RefreshDataRow(newDataRow, itemData, null);
                            }
                            finally
                            {
                                GridView.EndUpdate();
                            }

                            if (SelectCreatedRow)
                            {
                                SelectRow(newDataRow);
                            }

                            break;
                    }
                }
                else if (updatedEventArgs.ItemId != null && DetailEditorInfo.KeyFields.Length == 1)
                {
                    switch (updatedEventArgs.UpdateType)
                    {
                        case DataClassItemUpdateType.Delete:

                            DataRow focusedDataRow = GetFocusedRow();
                            if (CompareRowToItemId(focusedDataRow, updatedEventArgs.ItemId, DetailEditorInfo.KeyFields[0]))
                            {
                                if (dataTable.Rows.IndexOf(focusedDataRow) != -1)
                                {
                                    dataTable.Rows.Remove(focusedDataRow);
                                    SelectFocusedRowOnly();
                                }
                            }
                            break;

                        case DataClassItemUpdateType.Update:

                            GridView.BeginUpdate();
                            try
                            {
                                DataRow focusedDataRow1 = GetFocusedRow();
                                if (DetailEditorInfo.KeyFields.Length == 1 &&
                                    CompareRowToItemId(focusedDataRow1, updatedEventArgs.ItemId, DetailEditorInfo.KeyFields[0]))
                                {
                                    // Without item data, the row is reloaded through the refresh
                                    // handler or the query, keyed only by its id.
                                    RefreshDataRow(focusedDataRow1);
                                }
                            }
                            finally
                            {
                                GridView.EndUpdate();
                            }

                            break;

                        case DataClassItemUpdateType.Insert:

                            GridView.BeginUpdate();
                            DataRow newDataRow;
                            try
                            {
                                newDataRow = dataTable.NewRow();

                                // Builds a one-entry parameter set named after the single key
                                // field, so UpdateRowFromData can write the id into the new row.
                                var keyItemData = new NamedParams(DetailEditorInfo.KeyFields[0], updatedEventArgs.ItemId);
                                UpdateRowFromData(newDataRow, keyItemData, DetailEditorInfo.KeyFields);

                                dataTable.Rows.Add(newDataRow);
                                RefreshDataRow(newDataRow);
                            }
                            finally
                            {
                                GridView.EndUpdate();
                            }

                            if (SelectCreatedRow)
                            {
                                SelectRow(newDataRow);
                            }
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Takes a snapshot of the selected rows, the key fields and the focused row.
        /// ApplySelectionDataInternal uses it to restore the selection by key values, for example
        /// after a reload.
        /// </summary>
        public TableViewManagerSelectionDataRows GetSelectionData()
        {
            return new TableViewManagerSelectionDataRows(GetSelectedRows(), GetQueryKeyFields(), GetFocusedRow());
        }

        /// <summary>
        /// Compares every table row with every saved entry, so the cost grows as rows × entries.
        /// Focus goes to the row that matches the entry at FocusedRowIndex; until such a row is
        /// found, the first row matching entry 0 gets focus. Example: with entries A and B and
        /// FocusedRowIndex 1, a row matching A takes focus first, and a later row matching B
        /// replaces it. Throws if the grid has no DataTable.
        /// </summary>
        public void SelectRows(TableViewManagerSelectionDataRows selectionData)
        {
            if (selectionData == null)
            {
                return;
            }

            DataTable resultDataTable = GetGridViewDataTable();

            GridView.ClearSelection();
            string[] keyFields = selectionData.KeyFields;
            List<int> selectRowHandles = new List<int>();
            int focusedRowHandle = -1;
            for (int i = 0; i < resultDataTable.Rows.Count; i++)
            {
                DataRow dataRow = resultDataTable.Rows[i];
                int selectedRowIndex = 0;
                foreach (NamedParams selectedRowData in selectionData.EnumSelectedRowsData)
                {
                    if (CompareRowToData(dataRow, selectedRowData, keyFields))
                    {
                        // The loop index is a position in the data source; GetRowHandle turns it
                        // into the grid's handle for that row.
                        int rowHandle = GridView.GetRowHandle(i);
                        selectRowHandles.Add(rowHandle);

                        if (selectionData.FocusedRowIndex == selectedRowIndex || (selectedRowIndex == 0 && focusedRowHandle == -1))
                        {
                            focusedRowHandle = rowHandle;
                        }
                    }
                    selectedRowIndex += 1;
                }
            }
            foreach (int rowHandle in selectRowHandles)
            {
                GridView.SelectRow(rowHandle);
            }
            if (focusedRowHandle != -1)
            {
                GridView.FocusedRowHandle = focusedRowHandle;
            }
        }

        public void InitNewRow(NamedParams namedParams)
        {
            InitNewRow(namedParams, aFocusIt: true);
        }
        
        /// <summary>
        /// Throws if there is no detail editor or no DataTable. The new row receives the key values
        /// from namedParams, is added to the table, and is then refreshed and recalculated, all
        /// inside one batched grid update.
        /// </summary>
        public void InitNewRow(NamedParams namedParams, bool aFocusIt)
        {
            if (DetailEditorInfo == null)
            {
                throw new TortadexException(string.Format("Detail editor of data class '{0}' not found!", DataClass));
            }

            DataTable dataTable = GetGridViewDataTable();

            GridView.BeginUpdate();
            DataRow dataRow;
            try
            {
                dataRow = dataTable.NewRow();
                UpdateRowFromData(dataRow, namedParams, DetailEditorInfo.KeyFields);

                dataTable.Rows.Add(dataRow);
                DoRefreshDataRow(dataRow, null, null);
                DoCalcDataRow(new TableViewRowEventArgs(this, dataRow));
            }
            finally
            {
                GridView.EndUpdate();
            }

            if (aFocusIt)
            {
                SelectRow(dataRow);
            }
        }

        /// <summary>
        /// Collects the selected rows first, then asks the detail editor to delete each one by its
        /// key values. A row is removed from the table only if Delete returns true and the row is
        /// still in the table. EndDisableListenToRowsUpdate sits in finally so it is always paired
        /// with the Begin call, even if Delete throws.
        /// </summary>
        protected override void DeltailDeleteExecuteInternal()
        {
            BeginDisableListenToRowsUpdate();
            try
            {
                DataRow[] selectedObjects = GetSelectedRows();

                DataTable resultDataTable = GetGridViewDataTable();
                foreach (var selectedRow in selectedObjects)
                {
                    NamedParams namedPars = new NamedParams();
                    foreach (var keyField in DetailEditorInfo.KeyFields)
                    {
                        namedPars[keyField] = selectedRow[keyField];
                    }

                    if (DetailEditorInfo.Delete(namedPars))
                    {
                        if (resultDataTable.Rows.IndexOf(selectedRow) != -1)
                        {
                            resultDataTable.Rows.Remove(selectedRow);
                        }
                    }
                }
            }
            finally
            {
                EndDisableListenToRowsUpdate();
            }
        }

        /// <summary>
        /// Tells the base class that a row object in this manager is a DataRow; the typed getters
        /// below cast on that basis.
        /// </summary>
        protected internal override object GetRowObjectOfRowHandle(int rowHandle)
        {
            return GridView.GetDataRow(rowHandle);
        }

        /// <summary>
        /// The cast throws if rowDataObject is not a DataRow. All key fields named by the editor
        /// must exist as columns.
        /// </summary>
        protected override void AssignKeyParamsFromDataObject(NamedParams namedParams, object rowDataObject)
        {
            DataRow dataRow = (DataRow)rowDataObject;
            foreach (var fieldName in DetailEditorInfo.KeyFields)
            {
                namedParams[fieldName] = dataRow[fieldName];
            }
        }

        public DataRow[] GetSelectedRows()
        {
            return GetSelectedRowObjects().Cast<DataRow>().ToArray();
        }

        public DataRow GetSelectedRow()
        {
            return (DataRow)GetSelectedRowObject();
        }

        public DataRow GetFocusedRow()
        {
            return (DataRow)GetFocusedRowObject();
        }

        /// <summary>
        /// The selected row rather than the focused one; if nothing is selected, nothing happens.
        /// </summary>
        public void RefreshSelectedRow()
        {
            DataRow dataRow = GetSelectedRow();
            if (dataRow != null)
            {
                RefreshDataRow(dataRow);
            }
        }

        /// <summary>
        /// Reloads the row, then recalculates it, and refreshes the action states only if this row
        /// is the one currently selected.
        /// </summary>
        internal void RefreshDataRow(DataRow dataRow, NamedParams itemData, NamedParams itemDataBefore)
        {
            DoRefreshDataRow(dataRow, itemData, itemDataBefore);
            DoCalcDataRow(new TableViewRowEventArgs(this, dataRow));
            if (GetSelectedRow() == dataRow)
            {
                ActionsRefreshStates();
            }
        }

        public void RefreshDataRow(DataRow dataRow)
        {
            RefreshDataRow(dataRow, null, null);
        }

        /// <summary>
        /// Converts the row's table index into a grid handle and checks that the handle maps back
        /// to the same row; if it does not, nothing changes. In multi-select mode the selection is
        /// cleared first, so only this row ends up selected. Throws if the row is not in its table.
        /// </summary>
        public void SelectRow(DataRow dataRow)
        {
            int dataRowIndex = dataRow.Table.Rows.IndexOf(dataRow);
            if (dataRowIndex != -1)
            {
                int rowHandle = GridView.GetRowHandle(dataRowIndex);
                if (GridView.GetDataRow(rowHandle) == dataRow)
                {
                    if (GridView.IsMultiSelect)
                    {
                        GridView.ClearSelection();
                    }
                    GridView.FocusedRowHandle = rowHandle;
                    if (GridView.IsMultiSelect)
                    {
                        GridView.SelectRow(rowHandle);
                    }
                }
            }
            else
            {
                throw new TortadexException("Can't select data row - row is not asseigned to a table!");
            }
            
        }

        /// <summary>
        /// If no row has focus (handle -1), the selection is simply left empty.
        /// </summary>
        private void SelectFocusedRowOnly()
        {
            GridView.ClearSelection();
            if (GridView.FocusedRowHandle != -1)
            {
                GridView.SelectRow(GridView.FocusedRowHandle);
            }
        }

        #region Inherited

        /// <summary>
        /// Passes the base class's cell-style callback to RowCellStyleWithDataRow, adding the row
        /// the cell belongs to.
        /// </summary>
        protected override void DoRowCellStyleWithDataEvent(object sender, RowCellStyleEventArgs e)
        {
            DoRowCellStyleWithDataRowEvent(sender, e);
        }
        
        public override int DelayedEventsDelay
        {
            get
            {
                return base.DelayedEventsDelay;
            }
            // Keeps this class's focus delay equal to the base delay.
            set
            {
                base.DelayedEventsDelay = value;
                _DelayedEventFocusedDataRowChanged.Delay = value;
            }
        }

        /// <summary>
        /// Filling the table goes through CustomFillDataTable or QxQuery; the calculated columns
        /// are filled afterwards by LoadDataExecuteInternalAfter.
        /// </summary>
        protected override void LoadDataExecuteInternal()
        {
            DoFillDataTable();
        }

        protected override void LoadDataExecuteInternalAfter()
        {
            CalcGridTable();
        }

        /// <summary>
        /// Selection objects of any other type are ignored.
        /// </summary>
        protected override void ApplySelectionDataInternal(ITableViewManagerSelection selectionData)
        {
            var selectionDataRows = selectionData as TableViewManagerSelectionDataRows;
            if (selectionDataRows != null)
            {
                SelectRows(selectionDataRows);
            }
        }

        protected override ITableViewManagerSelection GetSelectionDataInternal()
        {
            return GetSelectionData();
        }

        protected override Params GetQueryParams()
        {
            return DoGetQueryParams();
        }

        #endregion

        #region Events

        [Category("Tortadex")]
        public event FocusedDataRowChangedHander FocusedDataRowChanged;

        /// <summary>
        /// The action states are refreshed even when no handler is subscribed.
        /// </summary>
        private void DoFocusedDataRowChanged(DataRow dataRow, DataRow dataRowPrev)
        {
            if (FocusedDataRowChanged != null)
            {
                FocusedDataRowChanged(new TableViewRowFocusedEventArgs(this, dataRow, dataRowPrev));
            }
            ActionsRefreshStates();
        }

        [Category("Tortadex")]
        public event FocusedDataRowChangedHander FocusedDataRowChangedDelayed;

        /// <summary>
        /// Skipped while the owning form is disposing. e.Data is the two-element array queued by
        /// ProcessEventFocusedRowChanged: index 0 is the focused row and index 1 the previous one.
        /// </summary>
        private void DelayedEventFocusedDataRowChangedEvent(object sender, DelayedEventEventArgs e)
        {
            if (Form != null)
            {
                if (Form.Disposing)
                {
                    return;
                }
            }

            DataRow[] dataRows = (DataRow[])e.Data;
            if (FocusedDataRowChangedDelayed != null)
            {
                FocusedDataRowChangedDelayed(new TableViewRowFocusedEventArgs(this, dataRows[0], dataRows[1]));
            }
            ActionsRefreshStates();
        }

        [Category("Tortadex")]
        public event TableViewRowCellStyleWithDataRowHandler RowCellStyleWithDataRow;
        /// <summary>
        /// Expects sender to be a GridView; the cast throws for any other sender. No row lookup
        /// happens without a subscriber.
        /// </summary>
        private void DoRowCellStyleWithDataRowEvent(object sender, RowCellStyleEventArgs e)
        {
            if (RowCellStyleWithDataRow != null)
            {
                DataRow dataRow = ((GridView)sender).GetDataRow(e.RowHandle);
                var eventArgs = new TableViewRowCellStyleWithDataRowEventArgs(e, dataRow);
                RowCellStyleWithDataRow(eventArgs);
            }
        }

        [Category("Custom Data")]
        public event TableViewFillDataTableHandler CustomFillDataTable;

        /// <summary>
        /// A subscribed handler replaces the query entirely. With neither a handler nor a query,
        /// nothing is loaded.
        /// </summary>
        protected void DoFillDataTable()
        {
            if (CustomFillDataTable != null)
            {
                CustomFillDataTable(new TableViewManagerEventArgs(this));
            }
            else if (QxQuery != null)
            {
                QxQuery.ExecuteFillDataTable();
            }
        }

        [Category("Custom Data")]
        public event TableViewRefreshDataRowHandler CustomRefreshDataRow;

        /// <summary>
        /// Uses the same precedence as loading: a custom handler first, then QxQuery, and otherwise
        /// nothing.
        /// </summary>
        private void DoRefreshDataRow(DataRow dataRow, NamedParams itemData, NamedParams itemDataBefore)
        {
            if (CustomRefreshDataRow != null)
            {
                CustomRefreshDataRow(new TableViewRowRefreshEventArgs(this, dataRow, itemData, itemDataBefore));
            }
            else if (QxQuery != null)
            {
                QxQuery.ExecuteRefreshTableRow(dataRow);
            }
        }

        [Category("Custom Data")]
        public event TableViewGetQueryParamsHandler CustomGetQueryParams;

        /// <summary>
        /// A handler's result is returned even when it is null. With neither a handler nor a query,
        /// the result is an empty Params.
        /// </summary>
        protected Params DoGetQueryParams()
        {
            if (CustomGetQueryParams != null)
            {
                var eventArgs = new TableViewGetQueryParamsArgs(this);
                CustomGetQueryParams(eventArgs);
                return eventArgs.Params;
            }
            else if (QxQuery != null)
            {
                return QxQuery.Params;
            }
            return new Params();
        }

        [Category("Custom Data")]
        public event TableViewGetQueryKeyFieldsHandler CustomGetQueryKeyFields;

        /// <summary>
        /// Order of fallback: a non-null handler result, then the query's key fields, then the
        /// single field "Id".
        /// </summary>
        public string[] GetQueryKeyFields()
        {
            if (CustomGetQueryKeyFields != null)
            {
                var eventArgs = new TableViewGetQueryKeyFieldsArgs(this);
                CustomGetQueryKeyFields(eventArgs);
                if (eventArgs.KeyFields != null)
                {
                    return eventArgs.KeyFields;
                }
            }
            if (QxQuery != null)
            {
                return QxQuery.GetKeyFields();
            }

            return new string[] { "Id" };
        }

        #endregion

        #region Drag and Drop

        [Category("DragDrop")]
        [DefaultValue(TableViewDragAutoStart.None)]
        public TableViewDragAutoStart DragAutoStart
        {
            get
            {
                return _DragAutoStart;
            }
            set
            {
                _DragAutoStart = value;
            }
        }

        private TableViewDragAutoStart _DragAutoStart;

        protected override TableViewDragStartArgsBase CreateDragDropArgs(int rowHandleHit)
        {
            return new TableViewDragStartArgs(this, rowHandleHit);
        }

        [Category("DragDrop")]
        public event TableViewDragStartHandler DragStart;

        /// <summary>
        /// Handlers of DragStart may set Handled to take over the drag. Otherwise an automatic
        /// start happens only when DragAutoStart is not None and the pointer hit a data row.
        /// </summary>
        protected override void DoDragStart(TableViewDragStartArgsBase e)
        {
            var args = e as TableViewDragStartArgs;
            if (args == null)
            {
                return;
            }
            if (DragStart != null)
            {
                DragStart(args);
            }
            if (!args.Handled)
            {
                // auto start operation ? 
                if (DragAutoStart != TableViewDragAutoStart.None)
                {
                    if (args.DataRowHit != null)
                    {
                        args.Handled = true;

                        switch (DragAutoStart)
                        {
                            case TableViewDragAutoStart.DataRows:
                                {
                                    args.Allow = true;
                                    var selectedRows = GetSelectedRows();

                                    // The payload holds all selected rows, not just the row under
                                    // the pointer.
                                    args.Data = new DragDropDataRowsInfo(DragDataTypeIdentifier, selectedRows);
                                }
                                break;
                            case TableViewDragAutoStart.DataRow:
                                {
                                    args.Allow = true;
                                    args.Data = new DragDropDataRowInfo(DragDataTypeIdentifier, args.DataRowHit);
                                }
                                break;
                            case TableViewDragAutoStart.DetailDataClass:
                                {
                                    // Packages the hit row's key values as data-class item data,
                                    // which needs the registered detail editor to know the key
                                    // fields.
                                    if (DetailEditorInfo == null)
                                    {
                                        throw new Exception("Can't auto start drag drop of DataClass when there is no specified data class editor registered in Tortadex system !");
                                    }
                                    var dataInfo = new DragDropDataClassItemInfo(DataClass);
                                    NamedParams paramsKey = new NamedParams();
                                    foreach (var keyField in DetailEditorInfo.KeyFields)
                                    {
                                        paramsKey[keyField] = args.DataRowHit[keyField];
                                    }
                                    dataInfo.ItemData = paramsKey;
                                    args.Data = dataInfo;
                                    args.Allow = true;
                                }
                                break;
                        }
                    }
                }
            }
        }

        #endregion
    }
}
