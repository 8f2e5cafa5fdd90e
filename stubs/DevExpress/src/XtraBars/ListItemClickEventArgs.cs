// Stand-in for the DevExpress WinForms suite: ListItemClickEventArgs and ListItemClickEventHandler, the click on one entry of a list bar item.
using System;

namespace DevExpress.XtraBars
{
    public class ListItemClickEventArgs : EventArgs
    {
        public ListItemClickEventArgs(BarItem item, int index)
        {
            Item = item;
            Index = index;
        }

        public BarItem Item { get; private set; }

        /// <summary>Position of the clicked entry in the list.</summary>
        public int Index { get; private set; }
    }

    public delegate void ListItemClickEventHandler(object sender, ListItemClickEventArgs e);
}
