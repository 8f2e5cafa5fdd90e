// Stand-in for the DevExpress WinForms suite: ButtonPredefines, the kinds of editor buttons.
namespace DevExpress.XtraEditors.Controls
{
    public enum ButtonPredefines
    {
        Glyph,
        Close,
        Right,
        Left,
        Up,
        Down,
        OK,
        Plus,
        Minus,
        Undo,
        Redo,
        Delete,
        Search,
        Clear,
        Separator,
        Ellipsis,
        Combo,
        DropDown,
        SpinUp,
        SpinDown,
        SpinRight,
        SpinLeft
    }
}
