// Stand-in for the DevExpress WinForms suite: ItemCheckEventArgs and ItemCheckingEventArgs, the events of a checked list box around a check change.
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace DevExpress.XtraEditors.Controls
{
    /// <summary>The item at Index has taken the check state State.</summary>
    public class ItemCheckEventArgs : EventArgs
    {
        public ItemCheckEventArgs(int index, CheckState state)
        {
            Index = index;
            State = state;
        }

        public int Index { get; private set; }

        public CheckState State { get; private set; }
    }

    public delegate void ItemCheckEventHandler(object sender, ItemCheckEventArgs e);

    /// <summary>The item at Index is about to go from OldValue to NewValue; Cancel keeps it.</summary>
    public class ItemCheckingEventArgs : CancelEventArgs
    {
        public ItemCheckingEventArgs(int index, CheckState newValue, CheckState oldValue)
        {
            Index = index;
            NewValue = newValue;
            OldValue = oldValue;
        }

        public int Index { get; private set; }

        public CheckState NewValue { get; set; }

        public CheckState OldValue { get; private set; }
    }

    public delegate void ItemCheckingEventHandler(object sender, ItemCheckingEventArgs e);
}
