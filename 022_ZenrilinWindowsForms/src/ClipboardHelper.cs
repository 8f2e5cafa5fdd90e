using System;
using System.Windows.Forms;

namespace Zenrilin.Windows.Forms
{
    public static class ClipboardHelper
    {
        /// <summary>
        /// Отримати html-текст із буфера обміну
        /// </summary>
        public static string GetHtmlFromClipboard()
        {
            // The clipboard HTML format holds a description header before the markup; HtmlFragment
            // separates the fragment from it.
            var htmlFragment = new HtmlFragment(Clipboard.GetText(TextDataFormat.Html));
            return htmlFragment.Fragment;
        }

        /// <summary>
        /// Помістити html-текст в буфер обміну з необхідним кодуванням тощо
        /// </summary>
        public static void SetHtmlToClipboard(string htmlText, string title = null, Uri sourceUrl = null)
        {
            var utf8String = HtmlFragment.EncodeToClipboard(htmlText, title, sourceUrl);
            Clipboard.Clear();
            Clipboard.SetText(utf8String, TextDataFormat.Html);
        }

        /// <summary>
        /// Помістити html-текст в iDataObject з необхідним кодуванням тощо
        /// </summary>
        public static void SetHtmlToDataObject(IDataObject dataObject, string htmlText, string title = null, Uri sourceUrl = null)
        {
            var utf8String = HtmlFragment.EncodeToClipboard(htmlText, title, sourceUrl);
            // autoConvert is false, so the text is offered only under the HTML format, not
            // converted to other formats.
            dataObject.SetData(DataFormats.Html, false, utf8String);
        }
    }
}
