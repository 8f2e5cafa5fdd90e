// Stand-in for the DevExpress WinForms suite: DXMouseEventArgs, mouse event data that a handler can mark handled.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.Utils
{
    public class DXMouseEventArgs : MouseEventArgs
    {
        public DXMouseEventArgs(MouseButtons buttons, int clicks, int x, int y, int delta)
            : base(buttons, clicks, x, y, delta)
        {
        }

        public bool Handled { get; set; }

        /// <summary>The same object when e already is one, else a copy of e.</summary>
        public static DXMouseEventArgs GetMouseArgs(MouseEventArgs e)
        {
            DXMouseEventArgs result = e as DXMouseEventArgs;
            if (result != null) return result;
            return new DXMouseEventArgs(e.Button, e.Clicks, e.X, e.Y, e.Delta);
        }

        /// <summary>
        /// Mouse data of an event raised by control: e itself when it carries mouse data, else the
        /// current mouse position in the control's coordinates.
        /// </summary>
        public static DXMouseEventArgs GetMouseArgs(Control control, EventArgs e)
        {
            MouseEventArgs me = e as MouseEventArgs;
            if (me != null) return GetMouseArgs(me);
            Point p = control != null ? control.PointToClient(Control.MousePosition) : Control.MousePosition;
            return new DXMouseEventArgs(Control.MouseButtons, 0, p.X, p.Y, 0);
        }
    }
}
