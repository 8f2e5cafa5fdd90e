using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using EasyWeb.Interfaces;

namespace EasyWeb.Client.EwObjects
{
    /// <summary>
    /// EW object identifiers on the clipboard. They travel as plain text, one "prefix:id" per line,
    /// so a list copied from one relation grid can be pasted into another (grouped by object type)
    /// or into any text.
    /// </summary>
    public static class ClipboardHelper
    {
        /// <summary>
        /// Puts the identifiers on the clipboard, one per line; no identifiers (or null) clear it.
        /// </summary>
        public static void SetClipboardEwObjectIdentifierList(IEnumerable<EwObjectIdentifier> ewObjectIdentifiers)
        {
            string text = string.Join(Environment.NewLine, (ewObjectIdentifiers ?? Enumerable.Empty<EwObjectIdentifier>()).Select(it => it.Identifier));
            // The clipboard takes no empty text.
            if (text.Length == 0)
            {
                Clipboard.Clear();
            }
            else
            {
                Clipboard.SetText(text);
            }
        }

        /// <summary>
        /// Reads the identifiers from clipboard text (one per line, as SetClipboardEwObjectIdentifierList
        /// writes them) and groups them by their prefix, i.e. by object type. Lines that are no
        /// identifier are skipped and repeated identifiers are taken once. cancelRequested is asked
        /// before each line; when it returns true, the lines read so far are the result.
        /// </summary>
        public static IEnumerable<IGrouping<string, EwObjectIdentifier>> GetObjectIdentifierListGrouped(string text, Func<bool> cancelRequested)
        {
            List<EwObjectIdentifier> ewObjectIdentifiers = new List<EwObjectIdentifier>();
            foreach (string line in (text ?? string.Empty).Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries))
            {
                if (cancelRequested())
                {
                    break;
                }

                EwObjectIdentifier ewObjectIdentifier;
                if (EwObjectIdentifier.TryParse(line, out ewObjectIdentifier))
                {
                    ewObjectIdentifiers.Add(ewObjectIdentifier);
                }
            }

            return ewObjectIdentifiers.Distinct().GroupBy(it => it.Prefix).ToList();
        }
    }
}
