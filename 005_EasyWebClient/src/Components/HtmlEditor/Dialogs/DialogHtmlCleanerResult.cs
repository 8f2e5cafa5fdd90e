/*
 * Choices returned by the HTML cleaner dialog; Cleaned is an alias equal to PasteCleaned.
 */
namespace EasyWeb.Client.Components.HtmlEditor.Dialogs
{
    public enum DialogHtmlCleanerResult
    {
        PasteCleaned,
        PasteOriginal,
        Cancel,
        Cleaned = PasteCleaned,
    }
}
