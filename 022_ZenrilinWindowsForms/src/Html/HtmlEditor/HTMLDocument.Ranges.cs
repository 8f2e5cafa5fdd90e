/*
 * Reads and changes the part of the editor's HTML tree that lies between two points. Each
 * operation turns its points into (node number, offset) keys with KeyOf and compares node
 * boundaries from KeyBefore and KeyAfter against them. It then walks a container's children,
 * skipping nodes outside the range, slicing text nodes by the character bounds from TextPart,
 * taking wholly covered nodes as they are, and recursing into elements that an end cuts. Reading
 * gives markup, plain text or text segments without touching the tree; DeleteRange and
 * InsertHtmlAt edit it between BeginChange and EndChange, calling NotifyChanged after their edits.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using HtmlAgilityPack;

namespace Zenrilin.Windows.Forms.Html.HtmlEditor
{
	public partial class HTMLDocument
	{
		#region reading a range

		/// <summary>
		/// A node overlaps when it ends after s and starts before e; a range ending just before the
		/// node, e = (node number, int.MinValue), equals KeyBefore and so does not overlap it.
		/// </summary>
		private bool Intersects(HtmlNode aNode, KeyValuePair<int, int> s, KeyValuePair<int, int> e)
		{
			return CompareKeys(KeyAfter(aNode), s) > 0 && CompareKeys(KeyBefore(aNode), e) < 0;
		}

		/// <summary>
		/// Boundaries may touch: a range from just before the node to just after it contains it.
		/// </summary>
		private bool Contains(HtmlNode aNode, KeyValuePair<int, int> s, KeyValuePair<int, int> e)
		{
			return CompareKeys(s, KeyBefore(aNode)) <= 0 && CompareKeys(KeyAfter(aNode), e) <= 0;
		}

		/// <summary>
		/// The characters [from, to) of a text node that lie in the range.
		/// </summary>
		private void TextPart(HtmlNode aText, KeyValuePair<int, int> s, KeyValuePair<int, int> e, out int aFrom, out int aTo)
		{
			// When an end lies in this text node (same node number) its offset is clamped to
			// 0..length; otherwise the slice runs to that side's limit. Example: "hello" numbered
			// 12, s = (12, 2), e in a later node gives from 2, to 5.
			int length = HtmlDomUtils.TextOf(aText).Length;
			int order = KeyBefore(aText).Key;
			aFrom = s.Key == order ? Math.Max(0, Math.Min(length, s.Value)) : 0;
			aTo = e.Key == order ? Math.Max(0, Math.Min(length, e.Value)) : length;
			if (CompareKeys(s, KeyBefore(aText)) < 0 && s.Key != order) aFrom = 0;
			if (CompareKeys(e, KeyAfter(aText)) > 0 && e.Key != order) aTo = length;
		}

		/// <summary>
		/// The markup between the points: the nodes inside whole, the ones cut by an end as copies
		/// that hold only their part inside.
		/// </summary>
		internal string RangeHtml(HtmlPoint aStart, HtmlPoint aEnd)
		{
			// An empty or reversed range gives no markup.
			if (Compare(aStart, aEnd) >= 0) return string.Empty;
			KeyValuePair<int, int> s = KeyOf(aStart), e = KeyOf(aEnd);
			HtmlNode common = CommonAncestor(aStart, aEnd);
			var sb = new StringBuilder();
			// CloneIn builds detached copies, so the document itself is left as it was.
			foreach (HtmlNode node in CloneIn(common, s, e))
				sb.Append(node.OuterHtml);
			return sb.ToString();
		}

		private List<HtmlNode> CloneIn(HtmlNode aContainer, KeyValuePair<int, int> s, KeyValuePair<int, int> e)
		{
			var result = new List<HtmlNode>();
			foreach (HtmlNode child in aContainer.ChildNodes)
			{
				if (!Intersects(child, s, e)) continue;
				if (child.NodeType == HtmlNodeType.Text)
				{
					int from, to;
					TextPart(child, s, e, out from, out to);
					if (to > from)
						result.Add(_Doc.CreateTextNode(HtmlDomUtils.EncodeText(HtmlDomUtils.TextOf(child).Substring(from, to - from))));
				}
				else if (Contains(child, s, e))
					result.Add(child.Clone());
				else if (child.NodeType == HtmlNodeType.Element)
				{
					// A cut element becomes a shallow copy holding its clipped children, so the
					// surrounding tags survive: selecting "ll" in <b>hello</b> gives <b>ll</b>.
					HtmlNode copy = child.CloneNode(false);
					foreach (HtmlNode part in CloneIn(child, s, e))
						copy.AppendChild(part);
					result.Add(copy);
				}
			}
			return result;
		}

		/// <summary>
		/// The plain text between the points; line breaks and block ends give new lines.
		/// </summary>
		internal string RangeText(HtmlPoint aStart, HtmlPoint aEnd)
		{
			if (Compare(aStart, aEnd) >= 0) return string.Empty;
			KeyValuePair<int, int> s = KeyOf(aStart), e = KeyOf(aEnd);
			var sb = new StringBuilder();
			HtmlNode lastBlock = null;
			// Every body descendant is visited in document order; a br gives a new line only when
			// wholly inside the range.
			foreach (HtmlNode node in HtmlDomUtils.SelfAndDescendants(BodyNode))
			{
				if (!Intersects(node, s, e)) continue;
				if (node.Name == "br" && Contains(node, s, e))
					sb.Append("\r\n");
				else if (IsVisibleText(node))
				{
					HtmlNode block = BlockOf(node);
					// Crossing into another block starts a new line unless one was just written:
					// all of <p>ab</p><p>cd</p> gives "ab\r\ncd".
					if (lastBlock != null && block != lastBlock && sb.Length > 0 && !sb.ToString().EndsWith("\r\n", StringComparison.Ordinal))
						sb.Append("\r\n");
					lastBlock = block;
					int from, to;
					TextPart(node, s, e, out from, out to);
					if (to > from)
						sb.Append(CollapseWhite(HtmlDomUtils.TextOf(node).Substring(from, to - from)));
				}
			}
			return sb.ToString();
		}

		private static string CollapseWhite(string aText)
		{
			var sb = new StringBuilder(aText.Length);
			bool white = false;
			foreach (char c in aText)
			{
				if (c == ' ' || c == '\t' || c == '\r' || c == '\n')
				{
					if (!white) sb.Append(' ');
					white = true;
				}
				else
				{
					sb.Append(c == '\u00A0' ? ' ' : c);
					white = false;
				}
			}
			return sb.ToString();
		}

		/// <summary>
		/// The nearest block around the node (the body at most).
		/// </summary>
		internal HtmlNode BlockOf(HtmlNode aNode)
		{
			for (HtmlNode n = aNode.NodeType == HtmlNodeType.Element ? aNode : aNode.ParentNode; n != null; n = n.ParentNode)
			{
				// Table structure elements are passed over, so the search goes on to an enclosing
				// element.
				if (HtmlDomUtils.IsBlock(n) && n.Name != "tbody" && n.Name != "thead" && n.Name != "tfoot" && n.Name != "tr" && n.Name != "table")
					return n;
			}
			return BodyNode;
		}

		/// <summary>
		/// The visible text in the range as (node, from, to) parts, in document order.
		/// </summary>
		internal List<Tuple<HtmlNode, int, int>> TextSegments(HtmlPoint aStart, HtmlPoint aEnd)
		{
			var result = new List<Tuple<HtmlNode, int, int>>();
			if (Compare(aStart, aEnd) >= 0) return result;
			KeyValuePair<int, int> s = KeyOf(aStart), e = KeyOf(aEnd);
			foreach (HtmlNode text in VisibleTextNodes(BodyNode).ToList())
			{
				if (!Intersects(text, s, e)) continue;
				int from, to;
				TextPart(text, s, e, out from, out to);
				if (to > from) result.Add(Tuple.Create(text, from, to));
			}
			return result;
		}

		#endregion

		#region changing a range

		/// <summary>
		/// Removes what lies between the points and joins the two blocks the ends were in; gives
		/// back where the caret goes.
		/// </summary>
		internal HtmlPoint DeleteRange(HtmlPoint aStart, HtmlPoint aEnd)
		{
			// Nothing to delete: the start comes back and no change is opened.
			if (Compare(aStart, aEnd) >= 0) return aStart;
			BeginChange();
			try
			{
				KeyValuePair<int, int> s = KeyOf(aStart), e = KeyOf(aEnd);
				// The end blocks are taken before deleting, while the end nodes are surely still
				// in the tree.
				HtmlNode startBlock = BlockOf(aStart.Node);
				HtmlNode endBlock = BlockOf(aEnd.Node);
				HtmlNode common = CommonAncestor(aStart, aEnd);
				DeleteIn(common, s, e);
				NotifyChanged();
				// Joins only two distinct, still attached blocks of a joinable kind, neither
				// inside the other: deleting from "ab|c" to "d|e" in <p>abc</p><p>de</p> leaves
				// <p>ab</p><p>e</p>, then moves "e" across to give <p>abe</p>.
				if (startBlock != endBlock && IsAttached(endBlock) && IsAttached(startBlock)
					&& !HtmlDomUtils.IsAncestorOf(startBlock, endBlock) && !HtmlDomUtils.IsAncestorOf(endBlock, startBlock)
					&& IsMergeable(startBlock) && IsMergeable(endBlock))
				{
					// The child list is copied first because moving children changes it.
					foreach (HtmlNode child in endBlock.ChildNodes.ToList())
					{
						endBlock.RemoveChild(child);
						startBlock.AppendChild(child);
					}
					RemoveWithEmptyAncestors(endBlock);
					NotifyChanged();
				}
				// The caret stays at the start if that node survived, else goes to the body's
				// first point.
				return IsAttached(aStart.Node) ? aStart : FirstPoint();
			}
			finally
			{
				EndChange();
			}
		}

		private static bool IsMergeable(HtmlNode aBlock)
		{
			switch (aBlock.Name)
			{
				case "p": case "div": case "h1": case "h2": case "h3": case "h4": case "h5": case "h6": case "pre": case "li": case "address": case "blockquote": case "dd": case "dt":
					return true;
				default:
					return false;
			}
		}

		private void RemoveWithEmptyAncestors(HtmlNode aNode)
		{
			HtmlNode parent = aNode.ParentNode;
			aNode.Remove();
			// Lists and quotes left with no element children (white space text alone counts as
			// empty) go too, climbing until the body, so moving the last li out of a ul removes
			// the ul.
			while (parent != null && parent != BodyNode && (parent.Name == "ul" || parent.Name == "ol" || parent.Name == "blockquote")
				&& !parent.ChildNodes.Any(n => n.NodeType == HtmlNodeType.Element))
			{
				HtmlNode next = parent.ParentNode;
				parent.Remove();
				parent = next;
			}
		}

		private void DeleteIn(HtmlNode aContainer, KeyValuePair<int, int> s, KeyValuePair<int, int> e)
		{
			// Children are removed while looping, hence the copy; a text node cut this way stays
			// in the tree even when left empty.
			foreach (HtmlNode child in aContainer.ChildNodes.ToList())
			{
				if (!Intersects(child, s, e)) continue;
				if (child.NodeType == HtmlNodeType.Text)
				{
					int from, to;
					TextPart(child, s, e, out from, out to);
					string text = HtmlDomUtils.TextOf(child);
					if (to > from)
						HtmlDomUtils.SetText(child, text.Remove(from, to - from));
				}
				else if (Contains(child, s, e))
					aContainer.RemoveChild(child);
				else
					DeleteIn(child, s, e);
			}
		}

		/// <summary>
		/// Cuts the tree at the point: gives the element to insert into and the node to insert
		/// before (null: at the end); a text node is split in two.
		/// </summary>
		private void SplitAt(HtmlPoint aPoint, out HtmlNode aParent, out HtmlNode aBefore)
		{
			// Offset 0 inserts before the text and the end inserts after it; in between the text
			// splits, "hello" at 2 giving "he" and "llo", with insertion before "llo".
			if (aPoint.IsText)
			{
				HtmlNode text = aPoint.Node;
				string value = HtmlDomUtils.TextOf(text);
				aParent = text.ParentNode;
				if (aPoint.Offset <= 0)
					aBefore = text;
				else if (aPoint.Offset >= value.Length)
					aBefore = text.NextSibling;
				else
				{
					HtmlNode right = _Doc.CreateTextNode(HtmlDomUtils.EncodeText(value.Substring(aPoint.Offset)));
					HtmlDomUtils.SetText(text, value.Substring(0, aPoint.Offset));
					aParent.InsertAfter(right, text);
					aBefore = right;
				}
			}
			else
			{
				aParent = aPoint.Node;
				// An offset past the last child gives null, meaning append.
				aBefore = aPoint.Offset < aParent.ChildNodes.Count ? aParent.ChildNodes[aPoint.Offset] : null;
			}
		}

		/// <summary>
		/// Splits aAncestor in two at (aContainer, aBefore): everything from aBefore on moves into a
		/// shallow copy of aAncestor put right after it, which is given back.
		/// </summary>
		private HtmlNode SplitAncestor(HtmlNode aAncestor, HtmlNode aContainer, HtmlNode aBefore)
		{
			HtmlNode carry = null;
			HtmlNode current = aContainer;
			HtmlNode first = aBefore;
			// Climbs from aContainer up to aAncestor, which must be aContainer or one of its
			// ancestors. At each level a shallow copy first takes the copy from the level below,
			// then the nodes from the cut on. Splitting <p>a<b>x|y</b>c</p> at y gives
			// <p>a<b>x</b></p><p><b>y</b>c</p>.
			while (true)
			{
				HtmlNode copy = current.CloneNode(false);
				if (carry != null) copy.AppendChild(carry);
				for (HtmlNode n = first; n != null;)
				{
					HtmlNode next = n.NextSibling;
					current.RemoveChild(n);
					copy.AppendChild(n);
					n = next;
				}
				if (current == aAncestor)
				{
					aAncestor.ParentNode.InsertAfter(copy, aAncestor);
					return copy;
				}
				// At the next level up, the siblings after the element just split move too.
				first = current.NextSibling;
				carry = copy;
				current = current.ParentNode;
			}
		}

		/// <summary>
		/// Puts markup at the point; blocks (a table, a paragraph...) pasted inside a paragraph split
		/// it. Gives back the point after the new content.
		/// </summary>
		internal HtmlPoint InsertHtmlAt(HtmlPoint aPoint, string aHtml)
		{
			List<HtmlNode> nodes = ParseFragment(aHtml);
			// A fragment with no nodes leaves the document unchanged.
			if (nodes.Count == 0) return aPoint;
			BeginChange();
			try
			{
				HtmlNode parent, before;
				SplitAt(aPoint, out parent, out before);
				bool hasBlock = nodes.Any(n => HtmlDomUtils.IsBlock(n));
				// Only a fragment holding a block needs a paragraph-like element around the point
				// split.
				HtmlNode paragraph = hasBlock ? HtmlDomUtils.SelfOrAncestor(parent, "p", "h1", "h2", "h3", "h4", "h5", "h6", "pre", "address") : null;
				if (paragraph != null && paragraph != BodyNode)
				{
					// The paragraph is split at the point and the new nodes go between its two
					// halves.
					HtmlNode right = SplitAncestor(paragraph, parent, before);
					parent = paragraph.ParentNode;
					before = right;
					foreach (HtmlNode node in nodes)
						parent.InsertBefore(node, before);
					// A half left without content is removed; before then moves on past a removed
					// right half.
					if (!HtmlDomUtils.HasContent(paragraph)) paragraph.Remove();
					if (!HtmlDomUtils.HasContent(right))
					{
						before = right.NextSibling;
						right.Remove();
					}
				}
				else
				{
					foreach (HtmlNode node in nodes)
					{
						if (before == null)
							parent.AppendChild(node);
						else
							parent.InsertBefore(node, before);
					}
				}
				NotifyChanged();
				// The point returned is the end of the last new node when it is visible text;
				// otherwise it is the element point just after it, moved into a neighbouring text
				// node by Normalize where there is one.
				HtmlNode last = nodes[nodes.Count - 1];
				if (last.NodeType == HtmlNodeType.Text && IsVisibleText(last))
					return new HtmlPoint(last, HtmlDomUtils.TextOf(last).Length);
				HtmlNode lastParent = last.ParentNode ?? parent;
				return Normalize(new HtmlPoint(lastParent, lastParent.ChildNodes.IndexOf(last) + 1));
			}
			finally
			{
				EndChange();
			}
		}

		/// <summary>
		/// The text part [from, to) split off into a node of its own, which is given back.
		/// </summary>
		internal HtmlNode IsolateSegment(HtmlNode aText, int aFrom, int aTo)
		{
			string value = HtmlDomUtils.TextOf(aText);
			HtmlNode parent = aText.ParentNode;
			// The right part is cut off first so aFrom still counts from the same start: "hello"
			// from 1 to 3 gives "hel" and "lo", then "h" and "el", and "el" is returned.
			if (aTo < value.Length)
			{
				parent.InsertAfter(_Doc.CreateTextNode(HtmlDomUtils.EncodeText(value.Substring(aTo))), aText);
				value = value.Substring(0, aTo);
				HtmlDomUtils.SetText(aText, value);
			}
			if (aFrom > 0)
			{
				parent.InsertBefore(_Doc.CreateTextNode(HtmlDomUtils.EncodeText(value.Substring(0, aFrom))), aText);
				HtmlDomUtils.SetText(aText, value.Substring(aFrom));
			}
			return aText;
		}

		#endregion
	}
}
