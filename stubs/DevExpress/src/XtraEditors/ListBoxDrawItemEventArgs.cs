// Stand-in for the DevExpress WinForms suite: ListBoxDrawItemEventArgs, the event a list box control raises before it draws a row.
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;

namespace DevExpress.XtraEditors
{
    /// <summary>
    /// The row at Index is about to be drawn in Bounds on Cache. The handler may change
    /// Appearance, or draw the row itself and set Handled.
    /// </summary>
    public class ListBoxDrawItemEventArgs : EventArgs
    {
        public ListBoxDrawItemEventArgs(GraphicsCache cache, AppearanceObject appearance, Rectangle bounds, object item, int index, DrawItemState state)
        {
            Cache = cache;
            Appearance = appearance;
            Bounds = bounds;
            Item = item;
            Index = index;
            State = state;
        }

        public GraphicsCache Cache { get; private set; }

        public Graphics Graphics
        {
            get { return Cache.Graphics; }
        }

        public AppearanceObject Appearance { get; private set; }

        public Rectangle Bounds { get; private set; }

        public object Item { get; private set; }

        public int Index { get; private set; }

        public DrawItemState State { get; private set; }

        public bool Handled { get; set; }
    }

    public delegate void ListBoxDrawItemEventHandler(object sender, ListBoxDrawItemEventArgs e);
}
