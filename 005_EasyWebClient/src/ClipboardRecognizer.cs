using System;

namespace EasyWeb.Client
{
    /// <summary>
    /// Marker the EasyWeb editors put on the clipboard beside the text and HTML they copy
    /// (DataObject.SetData(new ClipboardRecognizer()), so under the format
    /// "EasyWeb.Client.ClipboardRecognizer"). A paste that finds it knows the content came from an
    /// EasyWeb editor and inserts it unchanged. Serializable, because the clipboard keeps it after the
    /// application exits.
    /// </summary>
    [Serializable]
    public class ClipboardRecognizer
    {
    }
}
