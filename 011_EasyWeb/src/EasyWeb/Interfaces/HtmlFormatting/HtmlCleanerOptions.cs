using System;

namespace EasyWeb.Interfaces.HtmlFormatting
{
    /// <summary>
    /// What <see cref="HtmlCleaner.Clean"/> keeps, converts and removes. Nothing returns the HTML
    /// only reduced to its body. The names after RemoveSpans are the ones the cleaner dialog uses:
    /// the first six are the same flags as above; the others name steps of the former cleaner,
    /// which this one does not read (it drops empty tags and foreign attributes on every clean).
    /// </summary>
    [Flags]
    public enum HtmlCleanerOptions
    {
        Nothing = 0,
        KeepHtmlComments = 1 << 0,
        KeepTagId = 1 << 1,
        KeepTagClass = 1 << 2,
        KeepTextFormat = 1 << 3,
        ConvertTables = 1 << 4,
        ConvertLists = 1 << 5,
        ConvertDivToParagraphs = 1 << 6,
        ConvertHeadersToParagraphs = 1 << 7,
        RemoveNonTextElements = 1 << 8,
        RemoveAllNonXhtmlElements = 1 << 9,
        RemoveAllTags = 1 << 10,
        RemoveSpans = 1 << 11,

        None = Nothing,
        KeepHtmlComment = KeepHtmlComments,
        KeepAttrId = KeepTagId,
        KeepAttrClass = KeepTagClass,
        MakeParagraphFromDivs = ConvertDivToParagraphs,
        /// <summary>
        /// Format tags are removed except the formats passed to Clean.
        /// </summary>
        RemoveFormatTags = KeepTextFormat,

        RemoveEmptyTags = 1 << 12,
        RemoveWord = 1 << 13,
        RemoveXmlns = 1 << 14,
        RemoveLang = 1 << 15,
        AttributeStyle = 1 << 16,
        UseTextTags = 1 << 17,
        UpgradeStyleTags = 1 << 18,
        RemoveExtraMetaHttpEquivTags = 1 << 19
    }
}
