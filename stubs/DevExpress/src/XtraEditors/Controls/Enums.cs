// Stand-in for the DevExpress WinForms suite: small enums of the editors (text edit style, borders, colour text).
namespace DevExpress.XtraEditors.Controls
{
    /// <summary>Whether the text box of a button editor can be typed into.</summary>
    public enum TextEditStyles
    {
        Standard,
        DisableTextEditor,
        HideTextEditor
    }

    public enum BorderStyles
    {
        Default,
        NoBorder,
        Simple,
        Flat,
        HotFlat,
        UltraFlat,
        Style3D,
        Office2003
    }

    /// <summary>How a colour editor writes a colour as text.</summary>
    public enum ColorText
    {
        Native,
        Integer
    }
}
