using System;
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;

namespace EasyWeb.Interfaces.HtmlFormatting
{
    public static class HtmlFormatUtils
    {
        static readonly Regex _RegExTokens = new Regex(
            @"<!--.*?-->|<![^>]*>|<(?<close>/)?(?<name>[A-Za-z][A-Za-z0-9:]*)(?:[^>""']|""[^""]*""|'[^']*')*>",
            RegexOptions.Singleline | RegexOptions.Compiled | RegexOptions.CultureInvariant);

        static readonly HashSet<string> _BlockTags = new HashSet<string>(
            "address article aside blockquote body caption center col colgroup dd div dl dt fieldset figcaption figure footer form h1 h2 h3 h4 h5 h6 head header hr html legend li link main meta nav noscript ol p section table tbody td tfoot th thead title tr ul".Split(' '),
            StringComparer.OrdinalIgnoreCase);

        static readonly HashSet<string> _VoidTags = new HashSet<string>(
            "area base br col embed hr img input link meta param source track wbr".Split(' '),
            StringComparer.OrdinalIgnoreCase);

        /// <summary>
        /// Content of these tags is copied unchanged, whitespace included.
        /// </summary>
        static readonly HashSet<string> _RawTags = new HashSet<string>(
            "pre textarea script style".Split(' '),
            StringComparer.OrdinalIgnoreCase);

        /// <summary>
        /// Puts every block tag (p, div, table rows and cells, lists, headings...) on its own line,
        /// indented by its nesting depth, and the text and inline tags inside it on one line below
        /// it, one level deeper. Inline content is kept as written apart from the whitespace at its
        /// ends, and comments and the content of pre, textarea, script and style are copied
        /// unchanged. aIndent is the text of one level, null for a tab. For example
        /// "&lt;p&gt;a &lt;b&gt;b&lt;/b&gt;&lt;/p&gt;" gives "&lt;p&gt;", "\ta &lt;b&gt;b&lt;/b&gt;" and
        /// "&lt;/p&gt;" on three lines.
        /// </summary>
        public static string FormatHtml(string aHtml, string aIndent)
        {
            if (string.IsNullOrEmpty(aHtml))
            {
                return aHtml;
            }

            var indent = aIndent ?? "\t";
            var result = new StringBuilder();
            var inline = new StringBuilder();
            var level = 0;
            var pos = 0;

            Action<string> appendLine = aText =>
            {
                if (result.Length > 0)
                {
                    result.Append(Environment.NewLine);
                }
                for (var i = 0; i < level; i++)
                {
                    result.Append(indent);
                }
                result.Append(aText);
            };

            Action flushInline = () =>
            {
                var text = inline.ToString().Trim();
                inline.Length = 0;
                if (text.Length > 0)
                {
                    appendLine(text);
                }
            };

            var match = _RegExTokens.Match(aHtml);
            while (match.Success)
            {
                inline.Append(aHtml, pos, match.Index - pos);
                pos = match.Index + match.Length;

                var name = match.Groups["name"].Value;
                var isClose = match.Groups["close"].Success;

                if (name.Length == 0 || (!_BlockTags.Contains(name) && !_RawTags.Contains(name)))
                {
                    // comments, doctype and inline tags stay in the running line
                    inline.Append(match.Value);
                    match = match.NextMatch();
                    continue;
                }

                flushInline();

                if (!isClose && _RawTags.Contains(name))
                {
                    // copied up to and including its closing tag, or to the end when it has none
                    var closeTag = "</" + name;
                    var end = aHtml.IndexOf(closeTag, pos, StringComparison.OrdinalIgnoreCase);
                    end = end == -1 ? aHtml.Length : aHtml.IndexOf('>', end);
                    end = end == -1 ? aHtml.Length : end + 1;
                    appendLine(match.Value + aHtml.Substring(pos, end - pos));
                    pos = end;
                    match = _RegExTokens.Match(aHtml, pos);
                    continue;
                }

                if (isClose)
                {
                    if (_BlockTags.Contains(name))
                    {
                        level = Math.Max(0, level - 1);
                    }
                    appendLine(match.Value);
                }
                else
                {
                    appendLine(match.Value);
                    if (!_VoidTags.Contains(name) && !match.Value.EndsWith("/>", StringComparison.Ordinal))
                    {
                        level++;
                    }
                }

                match = match.NextMatch();
            }

            inline.Append(aHtml, pos, aHtml.Length - pos);
            flushInline();

            return result.ToString();
        }
    }
}
