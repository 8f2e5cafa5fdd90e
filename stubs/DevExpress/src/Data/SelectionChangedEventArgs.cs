// Stand-in for the DevExpress WinForms suite: SelectionChangedEventArgs and SelectionChangedEventHandler, the event a view raises when its selected rows change.
using System;
using System.ComponentModel;

namespace DevExpress.Data
{
    /// <summary>
    /// Action Add or Remove with the row handle for one row; Refresh (row handle -2147483648) for a
    /// change of several rows at once.
    /// </summary>
    public class SelectionChangedEventArgs : EventArgs
    {
        public SelectionChangedEventArgs()
            : this(CollectionChangeAction.Refresh, int.MinValue)
        {
        }

        public SelectionChangedEventArgs(CollectionChangeAction action, int controllerRow)
        {
            Action = action;
            ControllerRow = controllerRow;
        }

        public CollectionChangeAction Action { get; private set; }

        public int ControllerRow { get; private set; }
    }

    public delegate void SelectionChangedEventHandler(object sender, SelectionChangedEventArgs e);
}
