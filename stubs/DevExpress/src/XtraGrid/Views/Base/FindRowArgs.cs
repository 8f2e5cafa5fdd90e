// Stand-in for the DevExpress WinForms suite: FindRowArgs, what a view's incremental search looks for.
using DevExpress.XtraGrid.Columns;

namespace DevExpress.XtraGrid.Views.Base
{
    /// <summary>
    /// The first row from StartRowHandle on (that row included; towards the end when Down, else
    /// towards the start) whose display text in Column begins with Text, case ignored. FindRow
    /// puts the row found in RowHandle (GridControl.InvalidRowHandle for none).
    /// </summary>
    public class FindRowArgs
    {
        public FindRowArgs(int startRowHandle, GridColumn column, string text, bool down)
        {
            StartRowHandle = startRowHandle;
            Column = column;
            Text = text ?? string.Empty;
            Down = down;
            RowHandle = GridControl.InvalidRowHandle;
        }

        public int StartRowHandle { get; private set; }

        public GridColumn Column { get; private set; }

        public string Text { get; private set; }

        public bool Down { get; private set; }

        public int RowHandle { get; internal set; }
    }
}
