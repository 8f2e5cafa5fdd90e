using System;

namespace EasyWeb.Interfaces.HtmlFormatting
{
    /// <summary>
    /// Text formats that <see cref="HtmlCleaner.Clean"/> keeps (as tags and as style properties)
    /// when it keeps text format. Patterns is the emphasis set kept by a plain paste.
    /// </summary>
    [Flags]
    public enum HtmlCleanerFormat
    {
        Nothing = 0,
        Bold = 1 << 0,
        Italic = 1 << 1,
        Underline = 1 << 2,
        LineThrough = 1 << 3,
        Subscript = 1 << 4,
        Superscript = 1 << 5,
        TextAlign = 1 << 6,
        Color = 1 << 7,
        FontFamily = 1 << 8,
        FontSize = 1 << 9,
        All = Bold | Italic | Underline | LineThrough | Subscript | Superscript | TextAlign | Color | FontFamily | FontSize,

        None = Nothing,
        SubScript = Subscript,
        SuperScript = Superscript,
        Patterns = Bold | Italic | Underline | LineThrough | Subscript | Superscript | TextAlign
    }
}
