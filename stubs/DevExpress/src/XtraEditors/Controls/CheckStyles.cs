// Stand-in for the DevExpress WinForms suite: CheckStyles, how a check box is drawn.
namespace DevExpress.XtraEditors.Controls
{
    /// <summary>Standard draws a check box; UserDefined draws the PictureChecked / PictureUnchecked / PictureGrayed images.</summary>
    public enum CheckStyles
    {
        Standard,
        Style1,
        Style2,
        Style3,
        Style4,
        Style5,
        Style6,
        Style7,
        Style8,
        Style9,
        Style10,
        Style11,
        Style12,
        Style13,
        Style14,
        Style15,
        Style16,
        Radio,
        UserDefined
    }
}
