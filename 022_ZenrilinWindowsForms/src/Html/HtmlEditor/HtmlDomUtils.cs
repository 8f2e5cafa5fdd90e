using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using HtmlAgilityPack;

namespace Zenrilin.Windows.Forms.Html.HtmlEditor
{
	/// <summary>
	/// Tree helpers on the HtmlAgilityPack nodes of the editor's document.
	/// </summary>
	internal static class HtmlDomUtils
	{
		private static readonly HashSet<string> _BlockTags = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
		{
			"address", "article", "aside", "blockquote", "body", "center", "dd", "div", "dl", "dt", "fieldset", "figure", "footer", "form",
			"h1", "h2", "h3", "h4", "h5", "h6", "header", "hr", "li", "nav", "ol", "p", "pre", "section", "table", "tbody", "td", "tfoot",
			"th", "thead", "tr", "ul", "caption", "html"
		};

		/// <summary>
		/// Blocks that hold only inline content: a table or another block pasted into one splits it.
		/// </summary>
		private static readonly HashSet<string> _ParagraphTags = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
		{
			"p", "h1", "h2", "h3", "h4", "h5", "h6", "pre", "address"
		};

		private static readonly HashSet<string> _HiddenTags = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
		{
			"head", "script", "style", "title", "meta", "link", "noscript", "template"
		};

		internal static bool IsBlock(HtmlNode aNode)
		{
			return aNode != null && aNode.NodeType == HtmlNodeType.Element && _BlockTags.Contains(aNode.Name);
		}

		internal static bool IsParagraph(HtmlNode aNode)
		{
			return aNode != null && aNode.NodeType == HtmlNodeType.Element && _ParagraphTags.Contains(aNode.Name);
		}

		internal static bool IsHidden(HtmlNode aNode)
		{
			return aNode != null && aNode.NodeType == HtmlNodeType.Element && _HiddenTags.Contains(aNode.Name);
		}

		/// <summary>
		/// Elements that stand for themselves (an image, a line break, a rule) and hold no caret.
		/// </summary>
		internal static bool IsAtom(HtmlNode aNode)
		{
			if (aNode == null || aNode.NodeType != HtmlNodeType.Element) return false;
			switch (aNode.Name)
			{
				case "img": case "br": case "hr": case "input": case "iframe": case "object": case "embed": case "select": case "textarea":
					return true;
				default:
					return false;
			}
		}

		internal static void Detach(HtmlNode aNode)
		{
			if (aNode.ParentNode != null)
				aNode.ParentNode.RemoveChild(aNode);
		}

		/// <summary>
		/// Puts the element's children in its place and drops the element.
		/// </summary>
		internal static void Unwrap(HtmlNode aNode)
		{
			HtmlNode parent = aNode.ParentNode;
			if (parent == null) return;
			foreach (HtmlNode child in aNode.ChildNodes.ToList())
			{
				aNode.RemoveChild(child);
				parent.InsertBefore(child, aNode);
			}
			parent.RemoveChild(aNode);
		}

		internal static HtmlAttribute FindAttribute(HtmlNode aNode, string aName, bool aCaseSensitive)
		{
			foreach (HtmlAttribute attribute in aNode.Attributes)
			{
				string name = aCaseSensitive ? attribute.OriginalName : attribute.Name;
				if (string.Equals(name, aName, aCaseSensitive ? StringComparison.Ordinal : StringComparison.OrdinalIgnoreCase))
					return attribute;
			}
			return null;
		}

		internal static void SetAttribute(HtmlNode aNode, string aName, string aValue)
		{
			HtmlAttribute attribute = FindAttribute(aNode, aName, false);
			string encoded = EncodeAttribute(aValue ?? string.Empty);
			if (attribute == null)
			{
				attribute = aNode.OwnerDocument.CreateAttribute(aName, encoded);
				aNode.Attributes.Append(attribute);
			}
			else
				attribute.Value = encoded;
			attribute.QuoteType = AttributeValueQuote.DoubleQuote;
		}

		internal static bool RemoveAttribute(HtmlNode aNode, string aName)
		{
			HtmlAttribute attribute = FindAttribute(aNode, aName, false);
			if (attribute == null) return false;
			aNode.Attributes.Remove(attribute);
			return true;
		}

		internal static string EncodeAttribute(string aValue)
		{
			return aValue.Replace("&", "&amp;").Replace("\"", "&quot;").Replace("<", "&lt;").Replace(">", "&gt;");
		}

		/// <summary>
		/// Plain text as markup: &amp;, &lt; and &gt; escaped, a no-break space as &amp;nbsp;.
		/// </summary>
		internal static string EncodeText(string aText)
		{
			var sb = new StringBuilder(aText.Length);
			foreach (char c in aText)
			{
				switch (c)
				{
					case '&': sb.Append("&amp;"); break;
					case '<': sb.Append("&lt;"); break;
					case '>': sb.Append("&gt;"); break;
					case '\u00A0': sb.Append("&nbsp;"); break;
					default: sb.Append(c); break;
				}
			}
			return sb.ToString();
		}

		/// <summary>
		/// The characters of a text node (entities decoded).
		/// </summary>
		internal static string TextOf(HtmlNode aTextNode)
		{
			return HtmlEntity.DeEntitize(((HtmlTextNode)aTextNode).Text ?? string.Empty);
		}

		internal static void SetText(HtmlNode aTextNode, string aText)
		{
			((HtmlTextNode)aTextNode).Text = EncodeText(aText);
		}

		internal static HtmlNode Ancestor(HtmlNode aNode, params string[] aNames)
		{
			for (HtmlNode n = aNode == null ? null : aNode.ParentNode; n != null; n = n.ParentNode)
			{
				if (n.NodeType == HtmlNodeType.Element && aNames.Contains(n.Name))
					return n;
			}
			return null;
		}

		internal static HtmlNode SelfOrAncestor(HtmlNode aNode, params string[] aNames)
		{
			if (aNode != null && aNode.NodeType == HtmlNodeType.Element && aNames.Contains(aNode.Name))
				return aNode;
			return Ancestor(aNode, aNames);
		}

		internal static bool IsAncestorOf(HtmlNode aAncestor, HtmlNode aNode)
		{
			for (HtmlNode n = aNode; n != null; n = n.ParentNode)
			{
				if (n == aAncestor) return true;
			}
			return false;
		}

		/// <summary>
		/// The rows of a table (in its head, bodies and foot, or directly in it), not of nested tables.
		/// </summary>
		internal static IEnumerable<HtmlNode> TableRows(HtmlNode aTable)
		{
			foreach (HtmlNode child in aTable.ChildNodes)
			{
				if (child.Name == "tr")
					yield return child;
				else if (child.Name == "thead" || child.Name == "tbody" || child.Name == "tfoot")
				{
					foreach (HtmlNode row in child.ChildNodes.Where(n => n.Name == "tr"))
						yield return row;
				}
			}
		}

		internal static IEnumerable<HtmlNode> RowCells(HtmlNode aRow)
		{
			return aRow.ChildNodes.Where(n => n.Name == "td" || n.Name == "th");
		}

		internal static int Span(HtmlNode aCell, string aName)
		{
			int value;
			string text = aCell.GetAttributeValue(aName, "1");
			return int.TryParse(text, NumberStyles.Integer, CultureInfo.InvariantCulture, out value) && value > 0 ? value : 1;
		}

		/// <summary>
		/// The node and all its descendants in document order.
		/// </summary>
		internal static IEnumerable<HtmlNode> SelfAndDescendants(HtmlNode aNode)
		{
			yield return aNode;
			foreach (HtmlNode child in aNode.ChildNodes)
			{
				foreach (HtmlNode n in SelfAndDescendants(child))
					yield return n;
			}
		}

		/// <summary>
		/// True when the node has text (other than white space) or an atom (image, rule...) in it.
		/// </summary>
		internal static bool HasContent(HtmlNode aNode)
		{
			return SelfAndDescendants(aNode).Any(n => (n.NodeType == HtmlNodeType.Text && TextOf(n).Trim().Length > 0) || IsAtom(n)
				|| n.Name == "table");
		}
	}
}
