// Stand-in for the DevExpress WinForms suite: QueryResultValueEventArgs, the event through which a popup container editor asks the value its drop-down gives.
using System;

namespace DevExpress.XtraEditors.Controls
{
    /// <summary>Value starts with the editor's value; the handler sets the value the drop-down gives on closing.</summary>
    public class QueryResultValueEventArgs : EventArgs
    {
        public QueryResultValueEventArgs(object value)
        {
            Value = value;
        }

        public object Value { get; set; }
    }

    public delegate void QueryResultValueEventHandler(object sender, QueryResultValueEventArgs e);
}
