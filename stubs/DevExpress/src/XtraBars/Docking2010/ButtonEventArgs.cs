// Stand-in for the DevExpress WinForms suite: ButtonEventArgs and ButtonEventHandler, the click of a header button.
using System;

namespace DevExpress.XtraBars.Docking2010
{
    public class ButtonEventArgs : EventArgs
    {
        public ButtonEventArgs(IButton button)
        {
            Button = button;
        }

        public IButton Button { get; private set; }
    }

    public delegate void ButtonEventHandler(object sender, ButtonEventArgs e);
}
