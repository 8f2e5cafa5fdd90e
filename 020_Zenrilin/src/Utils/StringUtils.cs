using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using JetBrains.Annotations;

namespace Zenrilin.Utils
{
    public static class StringUtils
    {
        /// <summary>
        /// The value's string form; null and DBNull give an empty string.
        /// </summary>
        [NotNull]
        public static string SafeToString([CanBeNull] this object aValue)
        {
            if (aValue == null || aValue is DBNull)
                return string.Empty;
            return Convert.ToString(aValue) ?? string.Empty;
        }

        [NotNull]
        public static string ConvertNullToEmpty([CanBeNull] string aText)
        {
            return aText ?? string.Empty;
        }

        [ContractAnnotation("null=>true")]
        public static bool IsNullOrEmpty([CanBeNull] string aText)
        {
            return string.IsNullOrEmpty(aText);
        }

        /// <summary>
        /// True for null, empty or white-space-only text.
        /// </summary>
        [ContractAnnotation("null=>true")]
        public static bool IsWhiteSpace([CanBeNull] string aText)
        {
            return string.IsNullOrWhiteSpace(aText);
        }

        /// <summary>
        /// Prefixes aText with aPadText repeated until it is at least aTotalLength long; e.g.
        /// PadLeft("", "-", 60) gives 60 dashes.
        /// </summary>
        [NotNull]
        public static string PadLeft([CanBeNull] string aText, [NotNull] string aPadText, int aTotalLength)
        {
            string text = aText ?? string.Empty;
            if (string.IsNullOrEmpty(aPadText) || text.Length >= aTotalLength)
                return text;
            var sb = new StringBuilder(aTotalLength);
            while (sb.Length + text.Length < aTotalLength)
                sb.Append(aPadText);
            sb.Length = aTotalLength - text.Length;
            return sb.Append(text).ToString();
        }

        public static int CharCountInString([CanBeNull] string aText, char aChar)
        {
            if (aText == null)
                return 0;
            int count = 0;
            foreach (char c in aText)
                if (c == aChar)
                    count++;
            return count;
        }

        /// <summary>
        /// Lower-case hex, two digits per byte.
        /// </summary>
        [NotNull]
        public static string ByteArrayToHexString([CanBeNull] byte[] aData)
        {
            if (aData == null)
                return string.Empty;
            var sb = new StringBuilder(aData.Length * 2);
            foreach (byte b in aData)
                sb.Append(b.ToString("x2", CultureInfo.InvariantCulture));
            return sb.ToString();
        }

        /// <summary>
        /// Reads hex of either case; an odd length or a non-hex digit throws FormatException.
        /// </summary>
        [NotNull]
        public static byte[] HexStringToByteArray([CanBeNull] string aHex)
        {
            if (string.IsNullOrEmpty(aHex))
                return new byte[0];
            if (aHex.Length % 2 != 0)
                throw new FormatException("Hex string must have an even length !");
            var result = new byte[aHex.Length / 2];
            for (int i = 0; i < result.Length; i++)
                result[i] = byte.Parse(aHex.Substring(i * 2, 2), NumberStyles.HexNumber, CultureInfo.InvariantCulture);
            return result;
        }

        /// <summary>
        /// Removes accents and other combining marks, e.g. "Příliš žluťoučký" gives "Prilis zlutoucky".
        /// </summary>
        public static string RemoveDiacritics([CanBeNull] this string aText)
        {
            if (string.IsNullOrEmpty(aText))
                return aText;
            string normalized = aText.Normalize(NormalizationForm.FormD);
            var sb = new StringBuilder(normalized.Length);
            foreach (char c in normalized)
            {
                if (CharUnicodeInfo.GetUnicodeCategory(c) != UnicodeCategory.NonSpacingMark)
                    sb.Append(c);
            }
            return sb.ToString().Normalize(NormalizationForm.FormC);
        }

        /// <summary>
        /// Plain text of an HTML fragment: scripts, styles and comments dropped, block ends and
        /// &lt;br&gt; turned into line breaks, other tags removed, entities decoded and runs of
        /// spaces collapsed.
        /// </summary>
        [NotNull]
        public static string ExtractTextFromHtml([CanBeNull] string aHtml)
        {
            if (string.IsNullOrEmpty(aHtml))
                return string.Empty;
            string text = Regex.Replace(aHtml, @"<!--.*?-->", string.Empty, RegexOptions.Singleline);
            text = Regex.Replace(text, @"<(script|style)\b[^>]*>.*?</\1\s*>", string.Empty, RegexOptions.Singleline | RegexOptions.IgnoreCase);
            text = Regex.Replace(text, @"<br\s*/?>|</(p|div|li|tr|h[1-6]|table|ul|ol)\s*>", "\n", RegexOptions.IgnoreCase);
            text = Regex.Replace(text, @"<[^>]*>", string.Empty);
            text = WebUtility.HtmlDecode(text);
            text = Regex.Replace(text, @"[ \t\r\f\u00A0]+", " ");
            text = Regex.Replace(text, @" *\n[ \n]*", "\n");
            return text.Trim();
        }

        /// <summary>
        /// Shrinks HTML without changing what it shows: comments dropped, white space between tags
        /// removed and other runs of white space collapsed to one space. &lt;pre&gt; and
        /// &lt;textarea&gt; blocks are kept as they are.
        /// </summary>
        [NotNull]
        public static string HtmlCompress([CanBeNull] string aHtml)
        {
            if (string.IsNullOrEmpty(aHtml))
                return string.Empty;
            var kept = new List<string>();
            string html = Regex.Replace(aHtml, @"<(pre|textarea)\b[^>]*>.*?</\1\s*>", m =>
            {
                kept.Add(m.Value);
                return "\u0001" + (kept.Count - 1).ToString(CultureInfo.InvariantCulture) + "\u0002";
            }, RegexOptions.Singleline | RegexOptions.IgnoreCase);
            html = Regex.Replace(html, @"<!--(?!\[if).*?-->", string.Empty, RegexOptions.Singleline);
            html = Regex.Replace(html, @">\s+<", "><");
            html = Regex.Replace(html, @"\s{2,}", " ");
            html = Regex.Replace(html, "\u0001(\\d+)\u0002", m => kept[int.Parse(m.Groups[1].Value, CultureInfo.InvariantCulture)]);
            return html.Trim();
        }

        /// <summary>
        /// Lays rows out as a text table: every column is as wide as its widest cell; a positive
        /// width right-aligns and a negative one left-aligns (as in string.Format), and
        /// aAdjustSizes may change the widths (e.g. negate one) before the rows are written.
        /// Missing or null cells are written as aNullText; columns are separated by one space.
        /// Each result pairs the row's cell in aKeyColumnIndex with the row's text.
        /// </summary>
        [NotNull]
        public static IEnumerable<KeyValuePair<string, string>> ToTableLikeRowsKeyed([NotNull] IList<IList<string>> aRows, int aKeyColumnIndex, [CanBeNull] Action<int[]> aAdjustSizes, [CanBeNull] string aNullText)
        {
            string nullText = aNullText ?? string.Empty;
            int columns = aRows.Count == 0 ? 0 : aRows.Max(r => r == null ? 0 : r.Count);
            var sizes = new int[columns];
            foreach (IList<string> row in aRows)
            {
                for (int i = 0; i < columns; i++)
                {
                    string cell = (row != null && i < row.Count ? row[i] : null) ?? nullText;
                    sizes[i] = Math.Max(sizes[i], cell.Length);
                }
            }
            if (aAdjustSizes != null)
                aAdjustSizes(sizes);

            var result = new List<KeyValuePair<string, string>>();
            foreach (IList<string> row in aRows)
            {
                var cells = new string[columns];
                for (int i = 0; i < columns; i++)
                {
                    string cell = (row != null && i < row.Count ? row[i] : null) ?? nullText;
                    int width = Math.Abs(sizes[i]);
                    cells[i] = sizes[i] < 0 ? cell.PadRight(width) : cell.PadLeft(width);
                }
                string key = (row != null && aKeyColumnIndex >= 0 && aKeyColumnIndex < row.Count) ? row[aKeyColumnIndex] : null;
                result.Add(new KeyValuePair<string, string>(key, string.Join(" ", cells)));
            }
            return result;
        }

        /// <summary>
        /// The rows as one text table, one line per row joined by new lines: every column is as
        /// wide as its widest cell, a positive width right-aligns and a negative one left-aligns,
        /// aAdjustSizes may change the widths first; cells are joined by aColumnSeparator (one
        /// space when null) and missing or null cells are empty.
        /// </summary>
        [NotNull]
        public static string ToTableLikeRows([NotNull] this IList<IList<string>> aRows, [CanBeNull] Action<int[]> aAdjustSizes, [CanBeNull] string aColumnSeparator)
        {
            int columns = aRows.Count == 0 ? 0 : aRows.Max(r => r == null ? 0 : r.Count);
            var sizes = new int[columns];
            foreach (IList<string> row in aRows)
                for (int i = 0; i < columns; i++)
                    sizes[i] = Math.Max(sizes[i], ((row != null && i < row.Count ? row[i] : null) ?? string.Empty).Length);
            if (aAdjustSizes != null)
                aAdjustSizes(sizes);

            var lines = new List<string>();
            foreach (IList<string> row in aRows)
            {
                var cells = new string[columns];
                for (int i = 0; i < columns; i++)
                {
                    string cell = (row != null && i < row.Count ? row[i] : null) ?? string.Empty;
                    int width = Math.Abs(sizes[i]);
                    cells[i] = sizes[i] < 0 ? cell.PadRight(width) : cell.PadLeft(width);
                }
                lines.Add(string.Join(aColumnSeparator ?? " ", cells).TrimEnd());
            }
            return string.Join(Environment.NewLine, lines);
        }

        /// <summary>
        /// Every line break (CR LF, lone LF or lone CR) written as CR LF; null gives null.
        /// </summary>
        [ContractAnnotation("null=>null")]
        public static string NormalizeLineBreaksToCrLf([CanBeNull] this string aText)
        {
            if (aText == null)
                return null;
            return aText.Replace("\r\n", "\n").Replace("\r", "\n").Replace("\n", "\r\n");
        }
    }
}
