/*
 * Cleans an HTML fragment by parsing it with HtmlAgilityPack and rewriting the tree according to
 * HtmlCleanerOptions and HtmlCleanerFormat flags. Clean cuts the input down to the body content
 * and swaps each EwComponent block for a GUID placeholder held in the static _shield map. It then
 * strips control characters, parses, runs a fixed sequence of tree rewrites, serializes, restores
 * the shielded blocks and hands the text to HtmlFormatUtils.FormatHtml. Most rewrites use the same
 * loop: find the first matching node from the root, change it so it no longer matches, and search
 * again. _shield is rebuilt by every ShieldUp, so ShieldDown only restores the blocks of the most
 * recent call.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using HtmlAgilityPack;
using Zenrilin.Utils;

namespace EasyWeb.Interfaces.HtmlFormatting
{
    public static class HtmlCleaner
    {
        /// <summary>
        /// Maps each braced GUID placeholder to the exact EwComponent markup it replaced, closing
        /// tag included; ShieldUp fills it and ShieldDown reads it.
        /// </summary>
        private static Dictionary<string, string> _shield;

        /// <summary>
        /// With Nothing the body is only parsed and reserialized. Otherwise the order is
        /// significant: fonts become styled spans before ReduceAttributes filters styles, and lists
        /// and tables become p before FixNestedParagraphs. CleanElements then drops the empty
        /// paragraphs that the repair leaves behind.
        /// </summary>
        public static string Clean(string aHtml, HtmlCleanerOptions aOptions, HtmlCleanerFormat aFormat)
        {
            // These three characters are kept even though char.IsControl is true for them.
            var chars = new[]
            {
                '\n',
                '\r',
                '\t',
            };

            // Shielding runs on the reduced text, so only components inside the body are protected
            // and restored.
            aHtml = aHtml.ReduceToBody();
            aHtml = aHtml.ShieldUp();

            var document = new HtmlDocument { OptionOutputOriginalCase = true };

            // ElementsFlags is a static HtmlAgilityPack table, so this affects every later parse
            // in the process. Without the form entry, content is parsed as children of form, and
            // RemoveBannedElements can then lift that content back out.
            HtmlNode.ElementsFlags.Remove("form");
            // Drops every other control character, for example NUL or form feed, while newline,
            // carriage return and tab pass through.
            aHtml = new string(aHtml.Where(c => chars.Contains(c) || !char.IsControl(c)).ToArray());
            document.LoadHtml(aHtml);

            if (aOptions == HtmlCleanerOptions.Nothing)
            {
                // This early return skips br and hr normalization and FormatHtml; only the
                // shielded components are restored.
                return document.ToHtmlCode().ShieldDown();
            }

            document.RemoveBannedElements();

            if (!aOptions.Has(HtmlCleanerOptions.KeepHtmlComments))
            {
                document.RemoveHtmlComments();
            }

            HtmlNode font;

            // Each pass renames one font to span, so it stops matching; the search restarts from
            // the root because the tree has changed.
            while ((font = document.DocumentNode.DescendantsAndSelf().FirstOrDefault(aNode => aNode.Name == "font")) != null)
            {
                ConvertFont(font);
            }

            // Runs after font conversion, so a generated style survives only when KeepTextFormat
            // is set and ReformatStyleAttribute leaves something in it.
            document.ReduceAttributes(aOptions, aFormat);

            if (aOptions.Has(HtmlCleanerOptions.ConvertTables))
            {
                // The font variable is reused for tables. A table nested in a cell is copied into
                // the new markup by ConvertTable and is found on a later pass.
                while ((font = document.DocumentNode.DescendantsAndSelf().FirstOrDefault(aNode => aNode.Name == "table")) != null)
                {
                    ConvertTable(font);
                }
            }

            if (aOptions.Has(HtmlCleanerOptions.ConvertLists))
            {
                Func<HtmlNode, bool> predicate = aNode => aNode.Name == "ul" || aNode.Name == "ol";

                // Each list is paired with its number of ul/ol ancestors, and the pairs are sorted
                // deepest first, so inner lists are flattened before outer ones. For example, a ul
                // inside a ul inside an ol gets counts 2, 1 and 0. The snapshot is taken before
                // any renaming, so the counts stay fixed.
                foreach (var x in document.DocumentNode.DescendantsAndSelf().Where(predicate).Select(child => new { child, count = child.Ancestors().Count(predicate) }).OrderByDescending(c => c.count).Select(c => new { c.child, c.count }).ToList())
                {
                    ConvertList(x.child, x.count);
                }
            }

            // Runs after ReduceAttributes, so tags renamed to span here keep only the attributes
            // already allowed.
            document.HandleStyleTags(aOptions.Has(HtmlCleanerOptions.KeepTextFormat), aFormat);

            if (aOptions.Has(HtmlCleanerOptions.ConvertDivToParagraphs))
            {
                document.ConvertToParagraphs("div");
            }

            if (aOptions.Has(HtmlCleanerOptions.ConvertHeadersToParagraphs))
            {
                document.ConvertToParagraphs("h1 h2 h3 h4 h5 h6");
            }

            // If both removal options are set, only the stricter text-only whitelist is applied.
            if (aOptions.Has(HtmlCleanerOptions.RemoveNonTextElements))
            {
                document.RemoveElements(true);
            }
            else if (aOptions.Has(HtmlCleanerOptions.RemoveAllNonXhtmlElements))
            {
                document.RemoveElements();
            }

            // div, header, list and table conversions can leave p inside p, so the repair runs
            // after them.
            document.FixNestedParagraphs();
            document.CleanElements(aOptions, aFormat);

            if (aOptions.Has(HtmlCleanerOptions.RemoveAllTags))
            {
                // Unwraps every p so that only text and the remaining elements are serialized.
                document.RemoveParagraphs();
            }

            var result = document.ToHtmlCode();

            if (aOptions.Has(HtmlCleanerOptions.RemoveAllTags))
            {
                const string nlHolder = "__NEWLINE__";
                // A GUID suffix keeps the placeholder from matching text already in the document.
                string nlHolderGenerated = nlHolder + Guid.NewGuid().ToString();

                // br and hr are dropped, and real line breaks are parked so the whitespace
                // collapse below cannot merge them.
                result = result.Replace("<br>", "").Replace("<hr>", "").Replace(Environment.NewLine, nlHolderGenerated);
                // Any run of whitespace becomes one space; for example "a\t\t  b" becomes "a b".
                // Bare \n characters on a platform whose NewLine is "\r\n" are collapsed as well.
                result = System.Text.RegularExpressions.Regex.Replace(result, @"\s+", " ");
                result = result.Replace(nlHolderGenerated, Environment.NewLine);
            }
            else
            {
                // When tags are kept, void br and hr are written in self-closing XHTML form.
                result = result.Replace("<br>", "<br />").Replace("<hr>", "<hr />");
            }

            // Restoration comes after all string edits, so component markup is never touched by
            // the br replacement or the whitespace collapse. A placeholder removed with its
            // element is simply not restored.
            result = result.ShieldDown();

            return HtmlFormatUtils.FormatHtml(result, null);
        }

        #region Html
        /// <summary>
        /// Uses a case-sensitive ordinal search, so "&lt;BODY" is not found and the input is
        /// returned whole. Otherwise it returns the text between the end of the opening tag and
        /// "&lt;/body&gt;", or to the end when there is no closing tag. For example,
        /// "&lt;html&gt;&lt;body class=x&gt;Hi&lt;/body&gt;&lt;/html&gt;" gives "Hi".
        /// </summary>
        private static string ReduceToBody(this string aHtml)
        {
            var start = aHtml.IndexOf("<body", StringComparison.Ordinal);
            
            if (start == -1)
            {
                return aHtml;
            }

            var close = aHtml.IndexOf(">", start, StringComparison.Ordinal) + 1;
            var end = aHtml.IndexOf("</body>", start, StringComparison.Ordinal);

            return end != -1 ? aHtml.Substring(close, end - close) : aHtml.Substring(close);
        }

        /// <summary>
        /// Replaces each "&lt;EwComponent" block, up to and including the first following close
        /// tag, with a fresh placeholder, and copies the text between blocks verbatim. A component
        /// nested inside another ends at the inner close tag.
        /// </summary>
        private static string ShieldUp(this string aHtml)
        {
            const string tag = "EwComponent";
            const string tagClose = "</" + tag + ">";

            // Reset on every call; entries from an earlier Clean are discarded here.
            _shield = new Dictionary<string, string>();

            var result = new System.Text.StringBuilder();
            var searchIndex = 0;

            while (true)
            {
                var index = aHtml.IndexOf("<" + tag, searchIndex, StringComparison.Ordinal);

                if (index == -1)
                {
                    break;
                }

                // The search starts at the opening tag, so a close tag earlier in the text cannot
                // pair with it; a missing close tag aborts with an exception.
                var closeIndex = aHtml.IndexOf(tagClose, index, StringComparison.Ordinal);

                if (closeIndex == -1)
                {
                    throw new Exception(Properties.Resources.Exception_HtmlCleaner_ShieldUp_SourceHtmlBadFormat);
                }

                // Extends the block past the close tag so that the stored markup and the replaced
                // range both include it.
                closeIndex += tagClose.Length;

                // The "B" format yields a braced GUID, which the parser keeps as plain text and
                // which is unlikely to occur in real content.
                var shield = Guid.NewGuid().ToString("B");
                var text = aHtml.Substring(index, closeIndex - index);

                _shield.Add(shield, text);

                result.Append(aHtml.Substring(searchIndex, index - searchIndex)).Append(shield);

                searchIndex = closeIndex;
            }

            // Appends whatever follows the last block, or the whole input when no block was found.
            result.Append(aHtml.Substring(searchIndex));

            return result.ToString();
        }

        private static string ShieldDown(this string aHtml)
        {
            // Replaces every occurrence of each placeholder with its stored markup; the keys are
            // distinct GUIDs, so the order of replacement does not matter.
            return _shield.Aggregate(aHtml, (aCurrent, aPair) => aCurrent.Replace(aPair.Key, aPair.Value));
        }

        /// <summary>
        /// Maps a legacy font size to a CSS keyword, clamped to the range 1 to 7. "3" gives index
        /// 2, "small"; "0" and "-1" clamp to 1, "xx-small"; "9" clamps to 7, "xx-large"; "+2"
        /// parses as 2, "x-small". Null or non-numeric input yields null, so no font-size is
        /// written.
        /// </summary>
        private static string FontSizeToCssSize(string aFontSize)
        {
            if (aFontSize == null)
            {
                return null;
            }

            int cssIndex;

            if (!int.TryParse(aFontSize, out cssIndex))
            {
                return null;
            }

            cssIndex = Math.Max(1, cssIndex);
            cssIndex = Math.Min(7, cssIndex);

            var cssFontSizes = new[]
            {
                "xx-small",
                "x-small",
                "small",
                "medium",
                "large",
                "x-large",
                "xx-large",
            };

            return cssFontSizes[cssIndex - 1];
        }
        #endregion

        #region Non-Html
        /// <summary>
        /// Runs four cleanup passes in order, and each pass can expose work for the next one:
        /// merging same-named nesting can empty a tag, and removing empty tags can leave a list
        /// holding only another list.
        /// </summary>
        private static void CleanElements(this HtmlDocument aDocument, HtmlCleanerOptions aOptions, HtmlCleanerFormat aFormat)
        {
            HtmlNode node;
            Func<HtmlNode, bool> predicate;

            #region Span promotion
            if (aOptions.Has(HtmlCleanerOptions.RemoveSpans))
            {
                // Only attribute-less spans are unwrapped; spans that kept an allowed attribute
                // after ReduceAttributes stay.
                predicate = aNode => aNode.Name == "span" && !aNode.HasAttributes;
                
                while ((node = aDocument.DocumentNode.DescendantsAndSelf().FirstOrDefault(predicate)) != null)
                {
                    node.PromoteChildren();
                }
            }
            #endregion

            #region Tag with one non-text child
            // The query is deferred, so each FirstOrDefault re-evaluates it against the current
            // tree. It matches an element whose only non-text child has the same name; text
            // siblings are allowed. For example, <b>x<b>y</b></b> matches, with the inner b as the
            // child.
            var candidates =
                (from child in aDocument.DocumentNode.Descendants()
                 let nonText = child.ChildNodes.Where(aChild => aChild.Name != "#text").ToList()
                 where nonText.Count == 1 && child.Name == nonText[0].Name
                 select new { parent = child, child = nonText[0] });

            var candidate = candidates.FirstOrDefault();
            
            while (candidate != null)
            {
                // The parent absorbs the child's attributes and the child is unwrapped. Each merge
                // removes one element, so the loop ends.
                candidate.parent.MergeTags(candidate.child, aFormat);
                candidate = candidates.FirstOrDefault();
            }
            #endregion

            #region Remove empty tags (with only child nodes on no content)
            // These nodes are never treated as empty, so line breaks, rules, images, text and the
            // root survive.
            var protectedTags = "#document #text br hr img".Split(' ');
            
            predicate = aNode =>
            {
                if (protectedTags.Contains(aNode.Name))
                {
                    return false;
                }

                // Matches an element with no children, or only text children, whose inner HTML
                // trims to nothing, such as <p>  </p>. Removing one can empty its parent, which
                // the next search then finds.
                return aNode.ChildNodes.All(aChild => aChild.Name == "#text") && aNode.InnerHtml.Trim() == string.Empty;
            };
            
            while ((node = aDocument.DocumentNode.DescendantsAndSelf().FirstOrDefault(predicate)) != null)
            {
                node.Remove();
            }
            #endregion
            
            #region Nested list promotion
            // Matches a list whose only non-text child is another list. Unwrapping the outer one,
            // as in <ul><ol>…</ol></ul>, leaves the inner list in its place.
            predicate = aNode =>
            {
                if (aNode.Name != "ol" && aNode.Name != "ul")
                {
                    return false;
                }

                if (aNode.ChildNodes.Count(aChild => aChild.Name != "#text") != 1)
                {
                    return false;
                }

                var child = aNode.ChildNodes.First(aChild => aChild.Name != "#text");

                return (child.Name == "ol" || child.Name == "ul");
            };

            while ((node = aDocument.DocumentNode.DescendantsAndSelf().FirstOrDefault(predicate)) != null)
            {
                node.PromoteChildren();
            }
            #endregion
        }
        #region Method: private static void ConvertFont(HtmlNode aFontNode)
        /// <summary>
        /// Every original attribute is dropped after its values are read into the style string. An
        /// empty style is still added here; ReduceAttributes later removes attributes whose value
        /// is empty.
        /// </summary>
        private static void ConvertFont(HtmlNode aFontNode)
        {
            var attrBuilder = new System.Text.StringBuilder();

            ParseFontAttributes(aFontNode, attrBuilder);

            aFontNode.Attributes.RemoveAll();
            aFontNode.Name = "span";
            aFontNode.Attributes.Add("style", attrBuilder.ToString());
        }
        #endregion
        #region Method: private static void ConvertList(HtmlNode aNode, int aNestIndex)
        /// <summary>
        /// A top-level list (nest index 0) becomes a p, and nested lists become spans. Each li gets
        /// 4 × index non-breaking spaces before it and a &lt;br /&gt; after it, and the li wrappers
        /// are then unwrapped. At index 1, two items become four &amp;nbsp;, item1, &lt;br /&gt;,
        /// four &amp;nbsp;, item2, &lt;br /&gt;.
        /// </summary>
        private static void ConvertList(HtmlNode aNode, int aNestIndex)
        {
            aNode.Name = aNestIndex > 0 ? "span" : "p";

            string tabString = null;

            if (aNestIndex > 0)
            {
                // Builds 4 × n spaces and turns each one into &nbsp;; index 2 gives eight.
                tabString = new string(' ', aNestIndex * 4).Replace(" ", "&nbsp;");
            }

            // A snapshot is taken because the inserts change ChildNodes. The indentation goes in
            // at the li's index, which shifts the li right, and the br then lands at its new index
            // + 1, directly after it.
            foreach (var listTag in aNode.ChildNodes.Where(aChild => aChild.Name == "li").ToList())
            {
                    if (tabString != null)
                    {
                        aNode.ChildNodes.Insert(listTag.IndexInParent(), HtmlNode.CreateNode(tabString));
                    }

                    aNode.ChildNodes.Insert(listTag.IndexInParent() + 1, HtmlNode.CreateNode("<br />"));
                }

            // Unwrapping happens in a separate pass, after all the inserts, so it cannot disturb
            // the index arithmetic above.
            foreach (var listTag in aNode.ChildNodes.Where(aChild => aChild.Name == "li").ToList())
            {
                listTag.PromoteChildren();
            }
        }
        #endregion
        #region Method: private static void HandleStyleTags(this HtmlDocument aDocument, bool aKeepFormat, HtmlCleanerFormat aFormat)
        /// <summary>
        /// Without KeepTextFormat, every mapped tag becomes span. Otherwise only tags whose format
        /// aFormat.Has rejects are renamed; with Bold alone, b and strong stay while i, em, s,
        /// strike, sub, sup, center and u become spans. Tags missing from the map are not touched.
        /// </summary>
        private static void HandleStyleTags(this HtmlDocument aDocument, bool aKeepFormat, HtmlCleanerFormat aFormat)
        {
            if (!aKeepFormat)
            {
                aFormat = HtmlCleanerFormat.Nothing;
            }

            var map = new Dictionary<HtmlCleanerFormat, string>
            {
                { HtmlCleanerFormat.Bold, "b|strong" }, 
                { HtmlCleanerFormat.Italic, "i|em" }, 
                { HtmlCleanerFormat.LineThrough, "s|strike" }, 
                { HtmlCleanerFormat.Subscript, "sub" }, 
                { HtmlCleanerFormat.Superscript, "sup" }, 
                { HtmlCleanerFormat.TextAlign, "center" }, 
                { HtmlCleanerFormat.Underline, "u" }, 
            };

            // Splits values such as "b|strong" into one key/tag pair per tag name.
            var list = map.SelectMany(item => item.Value.Split('|'), (item, value) => new { key = item.Key, value = value });
            var invalid = list.Where(item => !aFormat.Has(item.key)).Select(item => item.value).ToList();
            HtmlNode b;

            // A renamed node no longer matches, so each pass shrinks the set and the loop ends.
            while ((b = aDocument.DocumentNode.DescendantsAndSelf().FirstOrDefault(aNode => invalid.Contains(aNode.Name))) != null)
            {
                b.Name = "span";
            }
        }
        #endregion
        #region Method: private static void MergeTags(this HtmlNode aNode, HtmlNode aChild, HtmlCleanerFormat aFormat)
        
        /// <summary>
        /// The parent ends with the union of both attribute sets, and the child's content then sits
        /// directly in the parent.
        /// </summary>
        private static void MergeTags(this HtmlNode aNode, HtmlNode aChild, HtmlCleanerFormat aFormat)
        {
            aNode.MergeAttributes(aChild, aFormat);
            
            aChild.PromoteChildren();
        }
        #endregion

        #region Method: private static void ParseFontAttributes(HtmlNode aFontNode, System.Text.StringBuilder aBuilder)
        /// <summary>
        /// Attribute names are matched case-insensitively, and blank color and face values are
        /// skipped. Any existing style text is appended last, unchanged. For example, color="red"
        /// size="5" style="x:y" gives "color: red; font-size: large; x:y".
        /// </summary>
        private static void ParseFontAttributes(HtmlNode aFontNode, System.Text.StringBuilder aBuilder)
        {
            var colorAttribute = aFontNode.Attributes.FirstOrDefault(aAttr => string.Compare(aAttr.Name, "color", StringComparison.OrdinalIgnoreCase) == 0);

            if (colorAttribute != null)
            {
                var val = colorAttribute.Value;

                if (!string.IsNullOrEmpty(val.Trim()))
                {
                    aBuilder.Append("color: ").Append(val).Append("; ");
                }
            }

            var faceAttribute = aFontNode.Attributes.FirstOrDefault(aAttr => string.Compare(aAttr.Name, "face", StringComparison.OrdinalIgnoreCase) == 0);

            if (faceAttribute != null)
            {
                var val = faceAttribute.Value;

                if (!string.IsNullOrEmpty(val.Trim()))
                {
                    aBuilder.Append("font-family: ").Append(val).Append("; ");
                }
            }

            var sizeAttribute = aFontNode.Attributes.FirstOrDefault(aAttr => string.Compare(aAttr.Name, "size", StringComparison.OrdinalIgnoreCase) == 0);

            if (sizeAttribute != null)
            {
                var val = FontSizeToCssSize(sizeAttribute.Value);

                if (val != null)
                {
                    aBuilder.Append("font-size: ").Append(val).Append("; ");
                }
            }

            var customStyle = aFontNode.Attributes.FirstOrDefault(aAttr => string.Compare(aAttr.Name, "style", StringComparison.OrdinalIgnoreCase) == 0);

            if (customStyle != null && customStyle.Value != null)
            {
                aBuilder.Append(customStyle.Value);
            }
        }
        #endregion

        #region Method: private static void RemoveBannedElements(this HtmlDocument aDocument)
        /// <summary>
        /// The banned names form a space-separated list; each match is unwrapped rather than
        /// deleted, so its content is kept.
        /// </summary>
        private static void RemoveBannedElements(this HtmlDocument aDocument)
        {
            var bannedNames = "form".Split(' ');

            Func<HtmlNode, bool> predicate = aNode => bannedNames.Contains(aNode.Name);
            HtmlNode node;

            while ((node = aDocument.DocumentNode.DescendantsAndSelf().FirstOrDefault(predicate)) != null)
            {
                node.PromoteChildren();
            }
        }
        #endregion
        #region Method: private static void RemoveElements(this HtmlDocument aDocument, bool aKeepTextElementsOnly = false)
        /// <summary>
        /// Removes any element missing from the chosen whitelist together with its whole subtree,
        /// for example script or iframe. With the text-only list, a and div also disappear with
        /// their text. Nodes whose name starts with '#', such as text and comments, are never
        /// removed.
        /// </summary>
        private static void RemoveElements(this HtmlDocument aDocument, bool aKeepTextElementsOnly = false)
        {
            string[] validNamesArray;
            
            if (aKeepTextElementsOnly)
            {
                validNamesArray = @"b blockquote br center i p s span strike sup sub u".Split(' ');
            }
            else
            {
                validNamesArray = @"a abbr acronym address area b base basefont bdo big blockquote body br button caption center cite code col colgroup dd del dfn dir div dl dt em fieldset font form h1 h2 h3 h4 h5 h6 head hr html i img input ins kbd label legend li link map menu ol optgroup option p param pre q s samp select small span strike strong sub sup table tbody td textarea tfoot th thead title tr tt u ul var".Split(' ');
            }

            Func<HtmlNode, bool> predicate = aNode => aNode.Name != string.Empty && aNode.Name[0] != '#' && !validNamesArray.Contains(aNode.Name);
            HtmlNode node;

            while ((node = aDocument.DocumentNode.DescendantsAndSelf().FirstOrDefault(predicate)) != null)
            {
                node.Remove();
            }
        }
        #endregion
        #region Method: private static void RemoveHtmlComments(this HtmlDocument aDocument)
        private static void RemoveHtmlComments(this HtmlDocument aDocument)
        {
            // The comments are collected into a list before any removal so the tree is not changed
            // while it is being enumerated.
            var comments = aDocument.DocumentNode.DescendantsAndSelf().Where(node => node.NodeType == HtmlNodeType.Comment).ToList();
            
            foreach (var node in comments)
            {
                node.Remove();
            }
        }
        #endregion
        #region Method: private static bool ReformatStyleAttribute(HtmlAttribute aStyleAttr, HtmlCleanerFormat aFormat)
        /// <summary>
        /// Rewrites the style attribute so that it keeps only the CSS properties enabled in
        /// aFormat, and returns whether anything is left. For example, "Font-Weight:bold;
        /// color:Red; text-decoration: underline line-through" with Bold|Underline becomes
        /// "font-weight: bold; text-decoration: underline; ". The value is overwritten even when
        /// the method returns false.
        /// </summary>
        private static bool ReformatStyleAttribute(HtmlAttribute aStyleAttr, HtmlCleanerFormat aFormat)
        {
            var cssMap = new Dictionary<HtmlCleanerFormat, string>
            {
                { HtmlCleanerFormat.Bold, "font-weight" }, 
                { HtmlCleanerFormat.Color, "color" }, 
                { HtmlCleanerFormat.FontFamily, "font-family" }, 
                { HtmlCleanerFormat.Italic, "font-style" }, 
                { HtmlCleanerFormat.FontSize, "font-size" }, 
                { HtmlCleanerFormat.LineThrough, "text-decoration:line-through" }, 
                { HtmlCleanerFormat.TextAlign, "text-align" }, 
                { HtmlCleanerFormat.Underline, "text-decoration:underline" }, 
            };

            // Each enabled entry is split at its colon into a property (master) and a required
            // token (slave); an entry without a colon accepts any value.
            var removeList =
                (from format in cssMap.Keys.Where(format => aFormat.Has(format))
                 select new { format, ret = cssMap[format] }
                    into c
                    let ind = c.ret.IndexOf(":", StringComparison.Ordinal)
                    select ind != -1
                        ? new { master = c.ret.Remove(ind), slave = c.ret.Substring(ind + 1) }
                        : new { master = c.ret, slave = (string)null }).ToList();

            // The value is lowercased and split on ';'. A declaration is used only if it splits
            // into exactly two parts on ':', and it survives only if its property joins an enabled
            // master.
            var list = (from keyValue in aStyleAttr.Value.ToLower().Split(';')
                        let pairs = new { pair = keyValue, block = keyValue.Split(':') }
                        where pairs.block.Length == 2
                        let key = new { key = pairs.block[0].Trim(), pair = pairs }
                        select new { key = key.key, value = key.pair.block[1].Trim() }
                            into c
                            join item in removeList on c.key equals item.master
                            where item != null
                            select
                                new
                                {
                                    key = c.key,
                                    value = c.value,
                                    slave = item.slave
                                }).ToList();

            // Sorted by property name, so the output order is fixed and a repeated property
            // collapses to one entry.
            var res = new SortedDictionary<string, string>();

            foreach (var item in list)
            {
                if (item.slave == null)
                {
                    // For an ordinary property, a later declaration replaces an earlier one.
                    if (res.Keys.Contains(item.key))
                    {
                        res[item.key] = item.value;
                    }
                    else
                    {
                        res.Add(item.key, item.value);
                    }
                }
                else
                {
                    // A substring test: "text-decoration: none" is dropped, while "underline
                    // line-through" with both flags set gives "line-through underline", following
                    // the order of the cssMap keys.
                    if (item.value.Contains(item.slave))
                    {
                        if (res.Keys.Contains(item.key))
                        {
                            res[item.key] += " " + item.slave;
                        }
                        else
                        {
                            res.Add(item.key, item.slave);
                        }
                    }
                }
            }

            var builder = new System.Text.StringBuilder();

            foreach (var item in res)
            {
                builder.Append(item.Key).Append(": ").Append(item.Value).Append("; ");
            }

            var styleAttrValue = builder.ToString();

            aStyleAttr.Value = styleAttrValue;

            // False tells ReduceAttributes to remove the style attribute.
            return !string.IsNullOrEmpty(styleAttrValue.Trim());
        }
        #endregion
        #region Method: private static void ReduceAttributes(this HtmlDocument aDocument, HtmlCleanerOptions aOptions, HtmlCleanerFormat aFormat)
        /// <summary>
        /// Builds a whitelist for each node. id and class depend on the options, and style is kept
        /// only if it survives reformatting. a keeps href; img keeps src, alt, width and height;
        /// tr, td and th keep rowspan and colspan. Any other attribute is removed, and so is any
        /// whitelisted one with an empty value.
        /// </summary>
        private static void ReduceAttributes(this HtmlDocument aDocument, HtmlCleanerOptions aOptions, HtmlCleanerFormat aFormat)
        {
            foreach (var node in aDocument.DocumentNode.DescendantsAndSelf())
            {
                var validAttributes = new List<string>();

                if (aOptions.Has(HtmlCleanerOptions.KeepTagId))
                {
                    validAttributes.Add("id");
                }

                if (aOptions.Has(HtmlCleanerOptions.KeepTagClass))
                {
                    validAttributes.Add("class");
                }

                if (aOptions.Has(HtmlCleanerOptions.KeepTextFormat))
                {
                    // Only the first style attribute, matched case-insensitively, is reformatted;
                    // with KeepTextFormat off, style is not whitelisted and is removed.
                    var styleAttr = node.Attributes.FirstOrDefault(aAttr => string.Compare(aAttr.Name, "style", StringComparison.OrdinalIgnoreCase) == 0);

                    if (styleAttr != null && ReformatStyleAttribute(styleAttr, aFormat))
                    {
                        validAttributes.Add("style");
                    }
                }

                if (node.Name == "a")
                {
                    validAttributes.Add("href");
                }

                if (node.Name == "img")
                {
                    validAttributes.Add("src");
                    validAttributes.Add("alt");
                    validAttributes.Add("width");
                    validAttributes.Add("height");
                }

                if (node.Name == "tr" || node.Name == "td" || node.Name == "th")
                {
                    validAttributes.Add("rowspan");
                    validAttributes.Add("colspan");
                }

                // The list is materialized so that attributes can be removed while iterating;
                // names are compared case-insensitively.
                foreach (var attr in node.Attributes.Where(attr => (validAttributes.All(aValidName => string.Compare(aValidName, attr.Name, StringComparison.OrdinalIgnoreCase) != 0)) || attr.Value == string.Empty).ToList())
                {
                    attr.Remove();
                }
            }
        }
        #endregion
        #region Method: private static void ConvertTable(HtmlNode aNode)
        /// <summary>
        /// Renames the table to p and rebuilds its content row by row: td becomes span, th becomes
        /// b, and each row ends with &lt;br /&gt; and a newline. Rows are collected from direct tr
        /// children and from thead, tbody and tfoot in source order; other children, such as
        /// caption, are dropped. &lt;tr&gt;&lt;th&gt;A&lt;/th&gt;&lt;td&gt;1&lt;/td&gt;&lt;/tr&gt;
        /// gives &lt;b&gt;A&lt;/b&gt;&lt;span&gt;1&lt;/span&gt;&lt;br /&gt;.
        /// </summary>
        private static void ConvertTable(HtmlNode aNode)
        {
            aNode.Name = "p";

            var trTags = new List<HtmlNode>();

            foreach (var child in aNode.ChildNodes)
            {
                switch (child.Name)
                {
                    case "tfoot":
                    case "tbody":
                    case "thead":
                        trTags.AddRange(child.ChildNodes.Where(aChild => aChild.Name == "tr"));
                        break;
                    case "tr":
                        trTags.Add(child);
                        break;
                }
            }

            var result = new System.Text.StringBuilder();

            foreach (var tr in trTags)
            {
                foreach (var tdth in tr.ChildNodes)
                {
                    if (tdth.Name == "td")
                    {
                        result.Append("<span>").Append(tdth.InnerHtml).Append("</span>");
                        continue;
                    }

                    if (tdth.Name == "th")
                    {
                        result.Append("<b>").Append(tdth.InnerHtml).Append("</b>");
                    }
                }

                result.AppendLine("<br />");
            }

            aNode.RemoveAllChildren();
            // The built string is parsed as new child nodes; any table inside a cell comes back as
            // a table for the next pass in Clean.
            aNode.InnerHtml = result.ToString();
        }
        #endregion
        #region Method: private static void ConvertToParagraphs(this HtmlDocument aDocument, string aTagNames)
        /// <summary>
        /// Takes a space-separated list of tag names. Each match is renamed to p and gets a node
        /// created from a single space appended, and renaming stops it from matching again.
        /// </summary>
        private static void ConvertToParagraphs(this HtmlDocument aDocument, string aTagNames)
        {
            var names = aTagNames.Split(' ');
            HtmlNode node;

            while ((node = aDocument.DocumentNode.DescendantsAndSelf().FirstOrDefault(aNode => names.Contains(aNode.Name))) != null)
            {
                node.Name = "p";
                node.ChildNodes.Add(HtmlNode.CreateNode(" "));
            }
        }

        #endregion
        #region Method: private static string ToHtmlCode(this HtmlDocument aHtmlDocument)
        /// <summary>
        /// Saves the document into a memory stream and reads it back from position 0. The Flush is
        /// needed before the seek, or buffered text would be missing from the result.
        /// </summary>
        private static string ToHtmlCode(this HtmlDocument aHtmlDocument)
        {
            using (var stream = new MemoryStream())
            {
                using (var writer = new StreamWriter(stream))
                {
                    using (var reader = new StreamReader(stream))
                    {
                        aHtmlDocument.Save(writer);
                        writer.Flush();

                        stream.Seek(0, SeekOrigin.Begin);
                        return reader.ReadToEnd();
                    }
                }
            }
        }
        #endregion
        #region Method: private static void PromoteChildren(this HtmlNode aNode)
        /// <summary>
        /// Replaces the node with its children, in their original order, at its position in the
        /// parent. A childless node is replaced by a node created from its InnerText.
        /// </summary>
        private static void PromoteChildren(this HtmlNode aNode)
        {
            var parent = aNode.ParentNode;

            if (!aNode.HasChildNodes)
            {
                parent.ReplaceChild(HtmlNode.CreateNode(aNode.InnerText), aNode);
                return;
            }

            parent.ReplaceChild(aNode.ChildNodes[0], aNode);

            for (var i = 1; i < aNode.ChildNodes.Count; i++)
            {
                // Each child is inserted after the one before it, which keeps the original sibling
                // order in the parent.
                parent.InsertAfter(aNode.ChildNodes[i], aNode.ChildNodes[i - 1]);
            }
        }
        #endregion

        #region Method: private static int IndexInParent(this HtmlNode aNode)
        private static int IndexInParent(this HtmlNode aNode)
        {
            var parent = aNode.ParentNode;

            // Returns -1 for a detached node.
            return parent == null ? -1 : parent.ChildNodes.IndexOf(aNode);
        }
        #endregion
        #region Method: private static void MergeAttributes(this HtmlNode aDestination, HtmlNode aSource, HtmlCleanerFormat aFormat)
        
        /// <summary>
        /// Combines clones of the destination's and then the source's attributes by exact name. For
        /// a repeated style, the source value is followed by the destination value and the result
        /// is filtered through ReformatStyleAttribute. For a repeated class, the source class comes
        /// first, then a space, then the destination class. Any other repeated name takes the
        /// source value.
        /// </summary>
        private static void MergeAttributes(this HtmlNode aDestination, HtmlNode aSource, HtmlCleanerFormat aFormat = HtmlCleanerFormat.All)
        {
            var attributes = new List<HtmlAttribute>();

            attributes.AddRange(aDestination.Attributes.Select(attr => attr.Clone()));
            attributes.AddRange(aSource.Attributes.Select(attr => attr.Clone()));

            var redundantAwareList = new Dictionary<string, HtmlAttribute>();

            foreach (var attr in attributes)
            {
                if (redundantAwareList.ContainsKey(attr.Name))
                {
                    switch (attr.Name)
                    {
                        case "style":
                            attr.Value += redundantAwareList["style"].Value;
                            ReformatStyleAttribute(attr, aFormat);
                            redundantAwareList["style"] = attr;
                            break;
                        case "class":
                            attr.Value += " " + redundantAwareList["class"].Value;
                            redundantAwareList["class"] = attr;
                            break;
                        default:
                            redundantAwareList[attr.Name] = attr;
                            break;
                    }
                }
                else
                {
                    redundantAwareList.Add(attr.Name, attr);
                }
            }

            // The destination's attributes are replaced wholesale by the merged set.
            aDestination.Attributes.RemoveAll();
            
            aDestination.Attributes.AddRange(redundantAwareList.Values);
        }
        #endregion

        #region Method: private static void FixNestedParagraphs(this HtmlDocument aDocument)
        /// <summary>
        /// Repeats two repairs until nothing changes. The first splits a p that has a direct p
        /// child; the second splits a p whose p descendants sit deeper. A pass that finds nothing
        /// sets again and forces one more pass, so the loop ends only after two changeless passes
        /// in a row.
        /// </summary>
        private static void FixNestedParagraphs(this HtmlDocument aDocument)
        {
            var dirty = false;
            var again = false;

            do
            {
                dirty = false;

                // Distinct and ToList take a snapshot, because each repair replaces the paragraph
                // in its parent.
                foreach (var paragraph in aDocument.DocumentNode.Descendants("p").Where(node => node.ChildNodes.FirstOrDefault(aChild => aChild.Name == "p") != null).Distinct().ToList())
                {
                    paragraph.FixNestedChildParagraphs();
                    dirty = true;
                    again = false;
                }

                // For each p, collects the direct children that are, or contain, a nested p, by
                // matching the ancestors of every descendant p against the direct children. In
                // <p>a<div><p>b</p></div>c</p>, the result is [div].
                foreach (var c in aDocument.DocumentNode.Descendants("p").Select(par => new { par, childs = par.Descendants("p").SelectMany(desc => desc.AncestorsAndSelf(), (desc, anc) => new { desc, anc }).SelectMany(pair => par.ChildNodes, (pair, childNode) => new { pair, childNode }).Where(item => item.pair.anc == item.childNode).Select(item => item.childNode).ToList() }).Where(item => item.childs.Count > 0).Select(item => new { item.par, item.childs }).ToList())
                {
                    c.par.FixNestedDescendantParagraphs(c.childs);
                    dirty = true;
                    again = false;
                }

                if (!dirty)
                {
                    if (!again)
                    {
                        dirty = true;
                    }

                    again = true;
                }
            } while (dirty);
        }

        /// <summary>
        /// Replaces aNode with a flat sequence. Each listed child takes aNode's attributes and
        /// moves out as it is; every other child, text included, is wrapped in a new p carrying
        /// those attributes. The example above becomes p(a), the div, then p(c). Wrapped
        /// whitespace-only text becomes an empty p, which CleanElements later removes.
        /// </summary>
        private static void FixNestedDescendantParagraphs(this HtmlNode aNode, List<HtmlNode> aChilds)
        {
            var parent = aNode.ParentNode;
            var newChilds = new List<HtmlNode>();

            foreach (var child in aNode.ChildNodes.ToList())
            {
                if (aChilds.Contains(child))
                {
                    child.MergeAttributes(aNode);
                    child.Remove();
                    newChilds.Add(child);
                }
                else
                {
                    var p = HtmlNode.CreateNode("<p> </p>");

                    p.MergeAttributes(aNode);
                    child.Remove();
                    p.AppendChild(child);

                    newChilds.Add(p);
                }
            }

            // The first entry takes aNode's place, and the rest follow it in order.
            parent.ReplaceChild(newChilds[0], aNode);

            for (var i = 1; i < newChilds.Count; i++)
            {
                parent.InsertAfter(newChilds[i], newChilds[i - 1]);
            }
        }

        /// <summary>
        /// Replaces aNode with its children. Non-blank text becomes a new p with aNode's
        /// attributes, child p elements take those attributes, and other nodes, including blank
        /// text, move out unchanged. A p with class x holding "Hi" and a p "Yo" becomes &lt;p
        /// class="x"&gt;Hi &lt;/p&gt; followed by the p with "Yo" and class x.
        /// </summary>
        private static void FixNestedChildParagraphs(this HtmlNode aNode)
        {
            var tmp = new List<HtmlNode>();

            foreach (var child in aNode.ChildNodes)
            {
                switch (child.Name)
                {
                    case "#text":
                        if (!String.IsNullOrEmpty(child.InnerText.Trim()))
                        {
                            var p = HtmlNode.CreateNode(String.Format("<p>{0} </p>", child.InnerText));

                            p.MergeAttributes(aNode);
                            tmp.Add(p);
                        }
                        else
                        {
                            tmp.Add(child);
                        }
                        break;
                    case "p":
                        child.MergeAttributes(aNode);
                        tmp.Add(child);
                        break;
                    default:
                        tmp.Add(child);
                        break;
                }
            }

            var parent = aNode.ParentNode;

            parent.ReplaceChild(tmp[0], aNode);

            for (var i = 1; i < tmp.Count; i++)
            {
                parent.InsertAfter(tmp[i], tmp[i - 1]);
            }
        }
        #endregion

        #region Method: private static void RemoveParagraphs(this HtmlDocument aDocument)
        /// <summary>
        /// Unwraps every p, empty ones included, until none remain.
        /// </summary>
        private static void RemoveParagraphs(this HtmlDocument aDocument)
        {
            HtmlNode node;

            while ((node = aDocument.DocumentNode.DescendantsAndSelf().FirstOrDefault(o => o.Name == "p")) != null)
            {
                node.PromoteChildren();
            }
        }
        #endregion
        #endregion
    }
}
