// Stand-in for the DevExpress WinForms suite: CustomDisplayTextEventArgs, the event through which a handler gives an editor's value another text.
using System;

namespace DevExpress.XtraEditors.Controls
{
    /// <summary>DisplayText starts with the text the editor would show for Value; the handler may replace it.</summary>
    public class CustomDisplayTextEventArgs : EventArgs
    {
        public CustomDisplayTextEventArgs(object value, string displayText)
        {
            Value = value;
            DisplayText = displayText;
        }

        public object Value { get; private set; }

        public string DisplayText { get; set; }
    }

    public delegate void CustomDisplayTextEventHandler(object sender, CustomDisplayTextEventArgs e);
}
