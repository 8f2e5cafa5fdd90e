// Stand-in for the DevExpress WinForms suite: GetNotInListValueEventArgs, the event through which a lookup asks a field value of a row it does not list.
using System;

namespace DevExpress.XtraEditors.Controls
{
    /// <summary>Asks the value of FieldName for the record at RecordIndex; the handler sets Value.</summary>
    public class GetNotInListValueEventArgs : EventArgs
    {
        public GetNotInListValueEventArgs(string fieldName, int recordIndex)
        {
            FieldName = fieldName;
            RecordIndex = recordIndex;
        }

        public string FieldName { get; private set; }

        public int RecordIndex { get; private set; }

        public object Value { get; set; }
    }

    public delegate void GetNotInListValueEventHandler(object sender, GetNotInListValueEventArgs e);
}
