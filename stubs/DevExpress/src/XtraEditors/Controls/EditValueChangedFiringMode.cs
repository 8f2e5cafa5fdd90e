// Stand-in for the DevExpress WinForms suite: EditValueChangedFiringMode, when an editor raises EditValueChanged.
namespace DevExpress.XtraEditors.Controls
{
    /// <summary>Default raises EditValueChanged at each change; Buffered does the same here.</summary>
    public enum EditValueChangedFiringMode
    {
        Default,
        Buffered
    }
}
