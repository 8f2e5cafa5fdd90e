// Stand-in for the DevExpress WinForms suite: ColumnHeaderCustomDrawEventArgs and ColumnHeaderCustomDrawEventHandler, the event a grid view raises before it paints a column header.
using System;
using System.Drawing;
using DevExpress.Utils;
using DevExpress.XtraGrid.Columns;

namespace DevExpress.XtraGrid.Views.Grid
{
    /// <summary>
    /// The header of Column (null for the empty header area) is about to be painted in Bounds with
    /// Appearance; the colours handlers set there the header shows.
    /// </summary>
    public class ColumnHeaderCustomDrawEventArgs : EventArgs
    {
        public ColumnHeaderCustomDrawEventArgs(Graphics graphics, Rectangle bounds, GridColumn column, AppearanceObject appearance)
        {
            Graphics = graphics;
            Bounds = bounds;
            Column = column;
            Appearance = appearance;
        }

        public Graphics Graphics { get; private set; }

        public Rectangle Bounds { get; private set; }

        public GridColumn Column { get; private set; }

        public AppearanceObject Appearance { get; private set; }
    }

    public delegate void ColumnHeaderCustomDrawEventHandler(object sender, ColumnHeaderCustomDrawEventArgs e);
}
