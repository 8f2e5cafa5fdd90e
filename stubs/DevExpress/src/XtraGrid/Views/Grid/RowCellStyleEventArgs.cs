// Stand-in for the DevExpress WinForms suite: RowCellStyleEventArgs and RowCellStyleEventHandler, the event a grid view raises to let handlers colour one cell.
using System;
using DevExpress.Utils;
using DevExpress.XtraGrid.Columns;

namespace DevExpress.XtraGrid.Views.Grid
{
    /// <summary>
    /// The cell of RowHandle and Column is about to be painted with Appearance; what the handlers
    /// set there is what the cell shows.
    /// </summary>
    public class RowCellStyleEventArgs : EventArgs
    {
        public RowCellStyleEventArgs(int rowHandle, GridColumn column, AppearanceObject appearance)
        {
            RowHandle = rowHandle;
            Column = column;
            Appearance = appearance;
        }

        public int RowHandle { get; private set; }

        public GridColumn Column { get; private set; }

        public AppearanceObject Appearance { get; private set; }

        /// <summary>The value of the cell.</summary>
        public object CellValue
        {
            get { return Column != null && Column.View != null ? Column.View.GetRowCellValue(RowHandle, Column) : null; }
        }
    }

    public delegate void RowCellStyleEventHandler(object sender, RowCellStyleEventArgs e);
}
