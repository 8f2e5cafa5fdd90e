// Stand-in for the DevExpress WinForms suite: SpinEventArgs, the event an editor raises before it steps its value up or down (arrow keys, mouse wheel).
using System;

namespace DevExpress.XtraEditors.Controls
{
    /// <summary>IsSpinUp: towards the previous item (up); Handled stops the editor's own step.</summary>
    public class SpinEventArgs : EventArgs
    {
        public SpinEventArgs(bool isSpinUp)
        {
            IsSpinUp = isSpinUp;
        }

        public bool IsSpinUp { get; set; }

        public bool Handled { get; set; }
    }

    public delegate void SpinEventHandler(object sender, SpinEventArgs e);
}
