// Stand-in for the DevExpress WinForms suite: GridHitInfo and GridHitTest, what part of a grid view lies under a point.
using System.Drawing;
using DevExpress.XtraGrid.Columns;

namespace DevExpress.XtraGrid.Views.Grid.ViewInfo
{
    public enum GridHitTest
    {
        None,
        RowCell,
        RowIndicator,
        Column,
        ColumnButton,
        EmptyRow,
    }

    /// <summary>Filled by GridView.CalcHitInfo from the hit test of the grid control.</summary>
    public class GridHitInfo
    {
        public GridHitInfo()
        {
            RowHandle = GridControl.InvalidRowHandle;
        }

        public GridHitTest HitTest { get; set; }

        /// <summary>The point tested, in the grid control's coordinates.</summary>
        public Point HitPoint { get; set; }

        public int RowHandle { get; set; }

        public GridColumn Column { get; set; }

        /// <summary>True over a data row (a cell or the row indicator).</summary>
        public bool InRow
        {
            get { return HitTest == GridHitTest.RowCell || HitTest == GridHitTest.RowIndicator; }
        }

        public bool InRowCell
        {
            get { return HitTest == GridHitTest.RowCell; }
        }

        public bool InColumn
        {
            get { return HitTest == GridHitTest.Column; }
        }
    }
}
