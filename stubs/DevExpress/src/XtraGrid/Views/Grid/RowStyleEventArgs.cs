// Stand-in for the DevExpress WinForms suite: RowStyleEventArgs and RowStyleEventHandler, the event a grid view raises to let handlers colour a whole row.
using System;
using DevExpress.Utils;

namespace DevExpress.XtraGrid.Views.Grid
{
    /// <summary>The row of RowHandle is about to be painted with Appearance; what handlers set there the row shows.</summary>
    public class RowStyleEventArgs : EventArgs
    {
        public RowStyleEventArgs(int rowHandle, AppearanceObject appearance)
        {
            RowHandle = rowHandle;
            Appearance = appearance;
        }

        public int RowHandle { get; private set; }

        public AppearanceObject Appearance { get; private set; }
    }

    public delegate void RowStyleEventHandler(object sender, RowStyleEventArgs e);
}
