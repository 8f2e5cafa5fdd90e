// Stand-in for the DevExpress WinForms suite: DragState, the state of a drag-and-drop operation.
namespace DevExpress.Utils.DragDrop
{
    /// <summary>Whether a drag under way may drop here (Active) or not (Cancel).</summary>
    public enum DragState
    {
        Active,
        Cancel
    }
}
