// Stand-in for the DevExpress WinForms suite: CustomColumnDisplayTextEventArgs and CustomColumnDisplayTextEventHandler, the event a view raises to let handlers change the text of a cell.
using System;
using DevExpress.XtraGrid.Columns;

namespace DevExpress.XtraGrid.Views.Base
{
    /// <summary>The cell of Column showing the data source item at ListSourceRowIndex shows DisplayText.</summary>
    public class CustomColumnDisplayTextEventArgs : EventArgs
    {
        public CustomColumnDisplayTextEventArgs(int listSourceRowIndex, GridColumn column, object value, string displayText)
        {
            ListSourceRowIndex = listSourceRowIndex;
            Column = column;
            Value = value;
            DisplayText = displayText;
        }

        /// <summary>The index of the row's item in the data source.</summary>
        public int ListSourceRowIndex { get; private set; }

        public GridColumn Column { get; private set; }

        public object Value { get; private set; }

        public string DisplayText { get; set; }
    }

    public delegate void CustomColumnDisplayTextEventHandler(object sender, CustomColumnDisplayTextEventArgs e);
}
