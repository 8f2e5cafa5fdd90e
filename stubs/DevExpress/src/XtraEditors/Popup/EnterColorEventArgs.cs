// Stand-in for the DevExpress WinForms suite: the EnterColor event of the colour pickers.
using System;
using System.Drawing;

namespace DevExpress.XtraEditors.Popup
{
    public delegate void EnterColorEventHandler(object sender, EnterColorEventArgs e);

    /// <summary>A colour the user picked.</summary>
    public class EnterColorEventArgs : EventArgs
    {
        public EnterColorEventArgs(Color color)
        {
            Color = color;
        }

        public Color Color { get; private set; }
    }
}
