// Stand-in for the DevExpress WinForms suite: BaseView and ColumnView, a grid control's view of its data: columns, rows and cell values.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using DevExpress.Export;
using DevExpress.Utils;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base.ViewInfo;

namespace DevExpress.XtraGrid.Views.Base
{
    [ToolboxItem(false), DesignTimeVisible(false)]
    public class BaseView : Component, ISupportInitialize
    {
        GridControl _GridControl;

        [Browsable(false)]
        public GridControl GridControl
        {
            get { return _GridControl; }
            set
            {
                if (_GridControl == value) return;
                _GridControl = value;
                OnGridControlChanged();
            }
        }

        [DefaultValue("")]
        public string Name { get; set; }

        /// <summary>Number of rows shown.</summary>
        [Browsable(false)]
        public virtual int RowCount
        {
            get { return GridControl == null ? 0 : GridControl.Rows.Count; }
        }

        /// <summary>Where the parts of the view lie now.</summary>
        public virtual BaseViewInfo GetViewInfo()
        {
            return new BaseViewInfo(this);
        }

        public virtual void BeginInit()
        {
        }

        public virtual void EndInit()
        {
        }

        protected virtual void OnGridControlChanged()
        {
        }
    }

    /// <summary>
    /// Rows are addressed by row handle: the index of the row as the grid shows it. Values come
    /// from the data source item of the row, by field name.
    /// </summary>
    public class ColumnView : BaseView
    {
        readonly GridColumnCollection _Columns;

        public ColumnView()
        {
            _Columns = new GridColumnCollection(this);
            _Appearance = CreateAppearance();
        }

        /// <summary>The collection of the view's named appearances; a view kind gives its own parts.</summary>
        protected virtual BaseAppearanceCollection CreateAppearance()
        {
            return new BaseAppearanceCollection();
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public GridColumnCollection Columns
        {
            get { return _Columns; }
        }

        [Browsable(false)]
        public int DataRowCount
        {
            get { return RowCount; }
        }

        /// <summary>The data source of the grid control.</summary>
        [Browsable(false)]
        public object DataSource
        {
            get { return GridControl == null ? null : GridControl.DataSource; }
        }

        readonly BaseAppearanceCollection _Appearance;

        /// <summary>The appearances of the view's parts by name ("Row", ...).</summary>
        public BaseAppearanceCollection Appearance
        {
            get { return _Appearance; }
        }

        /// <summary>
        /// The row of the grid control's current cell, GridControl.InvalidRowHandle when there is
        /// none. Setting it moves the current cell to that row and keeps the selected rows of a
        /// multi-select grid.
        /// </summary>
        [Browsable(false)]
        public int FocusedRowHandle
        {
            get
            {
                if (GridControl == null || GridControl.CurrentCell == null) return GridControl.InvalidRowHandle;
                return GridControl.CurrentCell.RowIndex;
            }
            set
            {
                if (GridControl == null || value < 0 || value >= GridControl.Rows.Count) return;
                DataGridViewCell current = GridControl.CurrentCell;
                int columnIndex = current != null ? current.ColumnIndex : -1;
                if (columnIndex < 0)
                {
                    foreach (DataGridViewColumn c in GridControl.Columns)
                    {
                        if (c.Visible) { columnIndex = c.Index; break; }
                    }
                }
                if (columnIndex < 0) return;
                List<int> selected = new List<int>();
                if (GridControl.MultiSelect)
                {
                    foreach (DataGridViewRow r in GridControl.SelectedRows) selected.Add(r.Index);
                }
                GridControl.CurrentCell = GridControl.Rows[value].Cells[columnIndex];
                foreach (int index in selected) GridControl.Rows[index].Selected = true;
            }
        }

        /// <summary>The column of the grid control's current cell, or null.</summary>
        [Browsable(false)]
        public GridColumn FocusedColumn
        {
            get
            {
                if (GridControl == null || GridControl.CurrentCell == null) return null;
                return GridControl.Columns[GridControl.CurrentCell.ColumnIndex].Tag as GridColumn;
            }
            set
            {
                // Moves the current cell to the column's cell in the current row (the first row
                // when there is none); a hidden column or no rows leave it as it is.
                if (GridControl == null || value == null || GridControl.Rows.Count == 0) return;
                foreach (DataGridViewColumn c in GridControl.Columns)
                {
                    if (c.Tag != value || !c.Visible) continue;
                    int rowIndex = GridControl.CurrentCell != null ? GridControl.CurrentCell.RowIndex : 0;
                    GridControl.CurrentCell = GridControl.Rows[rowIndex].Cells[c.Index];
                    return;
                }
            }
        }

        /// <summary>The data source item of the focused row, or null.</summary>
        public object GetFocusedRow()
        {
            return GetRow(FocusedRowHandle);
        }

        public object GetFocusedRowCellValue(string fieldName)
        {
            return GetRowCellValue(FocusedRowHandle, fieldName);
        }

        public object GetFocusedRowCellValue(GridColumn column)
        {
            return GetRowCellValue(FocusedRowHandle, column);
        }

        /// <summary>Raised for each cell shown; a handler may change the text the cell shows.</summary>
        public event CustomColumnDisplayTextEventHandler CustomColumnDisplayText;

        public bool IsRowSelected(int rowHandle)
        {
            return GridControl != null && rowHandle >= 0 && rowHandle < GridControl.Rows.Count && GridControl.Rows[rowHandle].Selected;
        }

        /// <summary>The shown columns in display order.</summary>
        [Browsable(false)]
        public IList<GridColumn> VisibleColumns
        {
            get
            {
                List<GridColumn> list = new List<GridColumn>();
                foreach (GridColumn c in _Columns) if (c.Visible) list.Add(c);
                list.Sort((a, b) => a.VisibleIndex.CompareTo(b.VisibleIndex));
                return list;
            }
        }

        /// <summary>The data source item of a row (a DataRowView for tables), or null.</summary>
        public object GetRow(int rowHandle)
        {
            if (GridControl == null || rowHandle < 0 || rowHandle >= GridControl.Rows.Count) return null;
            return GridControl.Rows[rowHandle].DataBoundItem;
        }

        public DataRow GetDataRow(int rowHandle)
        {
            DataRowView view = GetRow(rowHandle) as DataRowView;
            return view != null ? view.Row : null;
        }

        public object GetRowCellValue(int rowHandle, string fieldName)
        {
            object row = GetRow(rowHandle);
            if (row == null || string.IsNullOrEmpty(fieldName)) return null;
            PropertyDescriptor pd = TypeDescriptor.GetProperties(row).Find(fieldName, true);
            return pd != null ? pd.GetValue(row) : null;
        }

        public object GetRowCellValue(int rowHandle, GridColumn column)
        {
            return column == null ? null : GetRowCellValue(rowHandle, column.FieldName);
        }

        public string GetRowCellDisplayText(int rowHandle, GridColumn column)
        {
            return column == null ? string.Empty : GetColumnDisplayText(rowHandle, column, GetRowCellValue(rowHandle, column));
        }

        /// <summary>The text the cell of the row and column shows for the value, after CustomColumnDisplayText.</summary>
        internal string GetColumnDisplayText(int rowHandle, GridColumn column, object value)
        {
            string text = column.GetDisplayText(value);
            if (CustomColumnDisplayText == null) return text;
            CustomColumnDisplayTextEventArgs e = new CustomColumnDisplayTextEventArgs(ViewRowHandleToDataSourceIndex(rowHandle), column, value, text);
            CustomColumnDisplayText(this, e);
            return e.DisplayText;
        }

        /// <summary>
        /// The row handle showing the data source item at dataSourceIndex (for a table, its row of
        /// that index), or GridControl.InvalidRowHandle.
        /// </summary>
        public int GetRowHandle(int dataSourceIndex)
        {
            object item = GetDataSourceItem(dataSourceIndex);
            if (item == null || GridControl == null) return GridControl.InvalidRowHandle;
            for (int r = 0; r < GridControl.Rows.Count; r++)
            {
                if (Equals(GetSourceItemOfBound(GridControl.Rows[r].DataBoundItem), item)) return r;
            }
            return GridControl.InvalidRowHandle;
        }

        /// <summary>The index in the data source of the item a row shows, or -1.</summary>
        public int ViewRowHandleToDataSourceIndex(int rowHandle)
        {
            object item = GetSourceItemOfBound(GetRow(rowHandle));
            if (item == null) return -1;
            DataRow dataRow = item as DataRow;
            if (dataRow != null) return dataRow.Table.Rows.IndexOf(dataRow);
            System.Collections.IList list = GetDataSourceList();
            return list != null ? list.IndexOf(item) : -1;
        }

        System.Collections.IList GetDataSourceList()
        {
            if (GridControl == null || GridControl.DataSource == null) return null;
            return ListBindingHelper.GetList(GridControl.DataSource, GridControl.DataMember) as System.Collections.IList;
        }

        object GetDataSourceItem(int dataSourceIndex)
        {
            System.Collections.IList list = GetDataSourceList();
            if (list == null || dataSourceIndex < 0) return null;
            DataView view = list as DataView;
            if (view != null) return dataSourceIndex < view.Table.Rows.Count ? view.Table.Rows[dataSourceIndex] : null;
            return dataSourceIndex < list.Count ? list[dataSourceIndex] : null;
        }

        static object GetSourceItemOfBound(object boundItem)
        {
            DataRowView rowView = boundItem as DataRowView;
            return rowView != null ? rowView.Row : boundItem;
        }

        public string GetRowCellDisplayText(int rowHandle, string fieldName)
        {
            GridColumn column = _Columns.ColumnByFieldName(fieldName);
            return column != null ? GetRowCellDisplayText(rowHandle, column) : Convert.ToString(GetRowCellValue(rowHandle, fieldName));
        }

        /// <summary>Makes one shown column per field of the data source, replacing the columns.</summary>
        public virtual void PopulateColumns()
        {
            if (GridControl == null) return;
            PropertyDescriptorCollection props = GridControl.GetItemProperties();
            if (props == null) return;
            _Columns.Clear();
            int index = 0;
            foreach (PropertyDescriptor pd in props)
            {
                if (!pd.IsBrowsable) continue;
                GridColumn column = new GridColumn();
                column.FieldName = pd.Name;
                column.Caption = pd.DisplayName;
                column.VisibleIndex = index++;
                _Columns.Add(column);
            }
        }

        internal void OnColumnsChanged()
        {
            if (GridControl != null) GridControl.SyncColumns();
        }

        protected override void OnGridControlChanged()
        {
            OnColumnsChanged();
        }

        internal ExportTable CreateExportTable()
        {
            ExportTable table = new ExportTable();
            IList<GridColumn> columns = VisibleColumns;
            foreach (GridColumn c in columns) table.Headers.Add(c.GetTextCaption());
            for (int r = 0; r < RowCount; r++)
            {
                string[] cells = new string[columns.Count];
                for (int c = 0; c < columns.Count; c++) cells[c] = GetRowCellDisplayText(r, columns[c]);
                table.AddRow(cells, 0);
            }
            return table;
        }
    }
}
