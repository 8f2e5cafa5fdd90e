using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using EasyWeb.Interfaces;

namespace EasyWeb.Client
{
    /// <summary>
    /// Clipboard functions of the EasyWeb editors: the HTML ones of Zenrilin.Windows.Forms.ClipboardHelper,
    /// the check for content an EasyWeb editor copied (ClipboardRecognizer), and lists of EasyWeb
    /// object identifiers as text, one "prefix:id" per line.
    /// </summary>
    public static class ClipboardHelper
    {
        public static string GetHtmlFromClipboard()
        {
            return Zenrilin.Windows.Forms.ClipboardHelper.GetHtmlFromClipboard();
        }

        public static void SetHtmlToDataObject(IDataObject dataObject, string htmlText, string title = null, Uri sourceUrl = null)
        {
            Zenrilin.Windows.Forms.ClipboardHelper.SetHtmlToDataObject(dataObject, htmlText, title, sourceUrl);
        }

        /// <summary>
        /// True when the clipboard holds content copied by an EasyWeb editor.
        /// </summary>
        public static bool ContainsEwData()
        {
            return Clipboard.ContainsData(typeof(ClipboardRecognizer).FullName);
        }

        /// <summary>
        /// Puts the identifiers on the clipboard as text, one per line.
        /// </summary>
        public static void SetClipboardEwObjectIdentifierList(IEnumerable<EwObjectIdentifier> ewObjectIdentifiers)
        {
            var text = string.Join(Environment.NewLine, ewObjectIdentifiers.Select(it => it.Identifier));
            Clipboard.SetText(text);
        }

        /// <summary>
        /// Reads the identifiers from a text (one per line; commas, semicolons and white space also
        /// separate them; what does not parse is skipped) and groups them by prefix, each identifier
        /// once. aCancel is asked before each one; when it answers true, the reading stops and null
        /// is returned.
        /// </summary>
        public static IEnumerable<IGrouping<string, EwObjectIdentifier>> GetObjectIdentifierListGrouped(string text, Func<bool> aCancel)
        {
            var result = new List<EwObjectIdentifier>();
            if (!string.IsNullOrEmpty(text))
            {
                foreach (var token in text.Split(new[] { '\r', '\n', '\t', ' ', ',', ';' }, StringSplitOptions.RemoveEmptyEntries))
                {
                    if (aCancel())
                        return null;

                    EwObjectIdentifier identifier;
                    if (EwObjectIdentifier.TryParse(token, out identifier) && !result.Contains(identifier))
                        result.Add(identifier);
                }
            }
            return result.GroupBy(it => it.Prefix).ToList();
        }
    }
}
