// Stand-in for the DevExpress WinForms suite: HighlightStyle, how list boxes mark the item under the mouse.
namespace DevExpress.XtraEditors
{
    public enum HighlightStyle
    {
        Default,
        Standard,
        Skinned
    }
}
