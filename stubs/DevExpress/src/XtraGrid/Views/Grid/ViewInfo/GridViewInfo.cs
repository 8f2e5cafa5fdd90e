// Stand-in for the DevExpress WinForms suite: GridViewInfo and GridRowInfo, where the rows of a grid view lie on its grid control.
using System.Drawing;
using DevExpress.XtraGrid.Views.Base.ViewInfo;

namespace DevExpress.XtraGrid.Views.Grid.ViewInfo
{
    public class GridViewInfo : BaseViewInfo
    {
        public GridViewInfo(GridView view)
            : base(view)
        {
        }

        public new GridView View
        {
            get { return (GridView)base.View; }
        }

        /// <summary>The row as shown now; null when the row is not on screen.</summary>
        public GridRowInfo GetGridRowInfo(int rowHandle)
        {
            GridControl grid = View.GridControl;
            if (grid == null || rowHandle < 0 || rowHandle >= grid.Rows.Count) return null;
            Rectangle bounds = grid.GetRowDisplayRectangle(rowHandle, false);
            if (bounds.IsEmpty) return null;
            return new GridRowInfo(rowHandle, bounds);
        }

        /// <summary>
        /// The height the view needs to show its column headers and all its rows, at most that of
        /// bounds.
        /// </summary>
        public int CalcRealViewHeight(Rectangle bounds)
        {
            GridControl grid = View.GridControl;
            if (grid == null) return 0;
            int height = grid.ColumnHeadersVisible ? grid.ColumnHeadersHeight : 0;
            for (int r = 0; r < grid.Rows.Count && height < bounds.Height; r++) height += grid.Rows[r].Height;
            height += grid.Height - grid.ClientSize.Height;
            return height < bounds.Height ? height : bounds.Height;
        }
    }

    public class GridRowInfo
    {
        public GridRowInfo(int rowHandle, Rectangle bounds)
        {
            RowHandle = rowHandle;
            Bounds = bounds;
        }

        public int RowHandle { get; private set; }

        /// <summary>The row's rectangle in the grid control's coordinates.</summary>
        public Rectangle Bounds { get; private set; }
    }
}
