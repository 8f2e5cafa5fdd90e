// Stand-in for the DevExpress WinForms suite: PopupCloseMode, why a drop-down window closed.
namespace DevExpress.XtraEditors
{
    /// <summary>Normal: closed accepting its value; Cancel: Escape, a click outside or CancelPopup; CloseUpKey: the editor's CloseUpKey.</summary>
    public enum PopupCloseMode
    {
        Normal,
        Cancel,
        Immediate,
        CloseUpKey,
        ButtonClick
    }
}
