using System;
using System.Collections.Generic;
using System.Globalization;
using System.Net;
using System.Text;

namespace Zenrilin.Windows.Forms
{
    /// <summary>
    /// The Windows clipboard "HTML Format": a description header ("Version", "StartHTML",
    /// "EndHTML", "StartFragment", "EndFragment", "SourceURL") followed by the markup. The offsets
    /// in the header count bytes of the UTF-8 encoded text.
    /// </summary>
    public class HtmlFragment
    {
        private const string cStartFragmentMarker = "<!--StartFragment-->";
        private const string cEndFragmentMarker = "<!--EndFragment-->";

        private const string cHeaderFormat =
            "Version:0.9\r\n" +
            "StartHTML:{0:0000000000}\r\n" +
            "EndHTML:{1:0000000000}\r\n" +
            "StartFragment:{2:0000000000}\r\n" +
            "EndFragment:{3:0000000000}\r\n";

        /// <summary>
        /// Parses clipboard text in the HTML format. Text without a header is taken whole as the
        /// fragment.
        /// </summary>
        public HtmlFragment(string aClipboardHtml)
        {
            Fragment = string.Empty;
            if (string.IsNullOrEmpty(aClipboardHtml)) {
                return;
            }

            var header = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            var bodyStart = ReadHeader(aClipboardHtml, header);

            var bytes = Encoding.UTF8.GetBytes(aClipboardHtml);
            int start, end;
            if (TryGetOffset(header, "StartFragment", out start) && TryGetOffset(header, "EndFragment", out end)
                && start <= end && end <= bytes.Length) {
                Fragment = Encoding.UTF8.GetString(bytes, start, end - start);
                return;
            }

            // Offsets missing or out of range: fall back to the fragment markers, then to the
            // whole markup after the header.
            var markup = aClipboardHtml.Substring(bodyStart);
            var markerStart = markup.IndexOf(cStartFragmentMarker, StringComparison.OrdinalIgnoreCase);
            var markerEnd = markup.IndexOf(cEndFragmentMarker, StringComparison.OrdinalIgnoreCase);
            if (markerStart != -1 && markerEnd > markerStart) {
                markerStart += cStartFragmentMarker.Length;
                Fragment = markup.Substring(markerStart, markerEnd - markerStart);
            } else {
                Fragment = markup;
            }
        }

        /// <summary>
        /// The copied part of the markup, without the header and the surrounding document.
        /// </summary>
        public string Fragment { get; private set; }

        /// <summary>
        /// Wraps the html into a document with fragment markers and puts the header before it,
        /// ready to be set on the clipboard under the HTML format.
        /// </summary>
        public static string EncodeToClipboard(string aHtml, string aTitle, Uri aSourceUrl)
        {
            var html = aHtml ?? string.Empty;

            var pre = new StringBuilder();
            pre.Append("<html><head>");
            pre.Append("<meta http-equiv=\"Content-Type\" content=\"text/html; charset=utf-8\">");
            if (aTitle != null) {
                pre.Append("<title>").Append(WebUtility.HtmlEncode(aTitle)).Append("</title>");
            }
            pre.Append("</head><body>");
            pre.Append(cStartFragmentMarker);
            var post = cEndFragmentMarker + "</body></html>";

            var sourceUrl = aSourceUrl != null ? "SourceURL:" + aSourceUrl.AbsoluteUri + "\r\n" : string.Empty;

            // The numbers are written with a fixed width, so the header length does not depend
            // on them.
            var headerLength = Encoding.UTF8.GetByteCount(string.Format(CultureInfo.InvariantCulture, cHeaderFormat, 0, 0, 0, 0) + sourceUrl);
            var startHtml = headerLength;
            var startFragment = startHtml + Encoding.UTF8.GetByteCount(pre.ToString());
            var endFragment = startFragment + Encoding.UTF8.GetByteCount(html);
            var endHtml = endFragment + Encoding.UTF8.GetByteCount(post);

            var result = new StringBuilder();
            result.AppendFormat(CultureInfo.InvariantCulture, cHeaderFormat, startHtml, endHtml, startFragment, endFragment);
            result.Append(sourceUrl);
            result.Append(pre);
            result.Append(html);
            result.Append(post);
            return result.ToString();
        }

        /// <summary>
        /// Reads "Name:value" lines up to the first line that starts the markup and returns the
        /// index where the markup begins.
        /// </summary>
        private static int ReadHeader(string aText, IDictionary<string, string> aHeader)
        {
            var pos = 0;
            while (pos < aText.Length && aText[pos] != '<') {
                var lineEnd = aText.IndexOfAny(new[] { '\r', '\n' }, pos);
                if (lineEnd == -1) {
                    lineEnd = aText.Length;
                }
                var line = aText.Substring(pos, lineEnd - pos);
                var colon = line.IndexOf(':');
                if (colon > 0) {
                    aHeader[line.Substring(0, colon).Trim()] = line.Substring(colon + 1).Trim();
                }
                pos = lineEnd;
                while (pos < aText.Length && (aText[pos] == '\r' || aText[pos] == '\n')) {
                    pos++;
                }
            }
            return pos;
        }

        private static bool TryGetOffset(IDictionary<string, string> aHeader, string aName, out int aOffset)
        {
            aOffset = -1;
            string value;
            return aHeader.TryGetValue(aName, out value)
                && int.TryParse(value, NumberStyles.Integer, CultureInfo.InvariantCulture, out aOffset)
                && aOffset >= 0;
        }
    }
}
