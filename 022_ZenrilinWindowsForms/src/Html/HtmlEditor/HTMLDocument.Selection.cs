using System;
using System.Collections.Generic;
using System.Linq;
using HtmlAgilityPack;

namespace Zenrilin.Windows.Forms.Html.HtmlEditor
{
	public partial class HTMLDocument
	{
		private HtmlPoint _Anchor;
		private HtmlPoint _Focus;
		private HtmlNode _Control;

		private int _OrderVersion;
		private int _OrderBuiltVersion = -1;
		private Dictionary<HtmlNode, int> _Order = new Dictionary<HtmlNode, int>();
		private Dictionary<HtmlNode, int> _OrderLast = new Dictionary<HtmlNode, int>();

		#region selection state

		/// <summary>
		/// Where the selection started (the caret when nothing is selected).
		/// </summary>
		internal HtmlPoint Anchor { get { return _Anchor; } }

		/// <summary>
		/// Where the selection ends, the caret's place.
		/// </summary>
		internal HtmlPoint Focus { get { return _Focus; } }

		/// <summary>
		/// The element selected as a whole (an image, a component...), or null.
		/// </summary>
		internal HtmlNode ControlNode { get { return _Control; } }

		internal HtmlPoint SelectionStart
		{
			get { return Compare(_Anchor, _Focus) <= 0 ? _Anchor : _Focus; }
		}

		internal HtmlPoint SelectionEnd
		{
			get { return Compare(_Anchor, _Focus) <= 0 ? _Focus : _Anchor; }
		}

		internal bool IsCollapsed
		{
			get { return _Control == null && Compare(_Anchor, _Focus) == 0; }
		}

		internal void SetCaret(HtmlPoint aPoint)
		{
			SetSelection(aPoint, aPoint);
		}

		internal void SetSelection(HtmlPoint aAnchor, HtmlPoint aFocus)
		{
			HtmlPoint oldAnchor = _Anchor, oldFocus = _Focus;
			HtmlNode oldControl = _Control;
			_Anchor = aAnchor ?? FirstPoint();
			_Focus = aFocus ?? _Anchor;
			_Control = null;
			if (!Equals(oldAnchor, _Anchor) || !Equals(oldFocus, _Focus) || oldControl != null)
				RaiseSelectionChanged();
		}

		/// <summary>
		/// Selects the element as a whole.
		/// </summary>
		internal void SelectControl(HtmlNode aNode)
		{
			if (_Control == aNode) return;
			_Control = aNode;
			HtmlNode parent = aNode.ParentNode;
			int index = parent.ChildNodes.IndexOf(aNode);
			_Anchor = new HtmlPoint(parent, index);
			_Focus = new HtmlPoint(parent, index + 1);
			RaiseSelectionChanged();
		}

		/// <summary>
		/// Selects what is inside the element (from before its first to after its last content).
		/// </summary>
		internal void SelectContents(HtmlNode aNode)
		{
			SetSelection(new HtmlPoint(aNode, 0), new HtmlPoint(aNode, aNode.ChildNodes.Count));
		}

		internal void SelectAll()
		{
			SelectContents(BodyNode);
		}

		private void RaiseSelectionChanged()
		{
			SelectionMovedForUndo();
			if (SelectionChanged != null)
				SelectionChanged(this, EventArgs.Empty);
		}

		/// <summary>
		/// After a change, a selection whose nodes left the document goes back to the body's start.
		/// </summary>
		private void ValidateSelection()
		{
			if (_Control != null && !IsAttached(_Control))
			{
				_Control = null;
				_Anchor = _Focus = FirstPoint();
				return;
			}
			if (_Anchor == null || !IsValid(_Anchor) || _Focus == null || !IsValid(_Focus))
			{
				HtmlPoint p = _Focus != null && IsValid(_Focus) ? _Focus : (_Anchor != null && IsValid(_Anchor) ? _Anchor : FirstPoint());
				_Anchor = _Focus = p;
			}
		}

		private bool IsValid(HtmlPoint aPoint)
		{
			if (!IsAttached(aPoint.Node)) return false;
			int max = aPoint.IsText ? HtmlDomUtils.TextOf(aPoint.Node).Length : aPoint.Node.ChildNodes.Count;
			return aPoint.Offset >= 0 && aPoint.Offset <= max;
		}

		#endregion

		#region visible text and document order

		/// <summary>
		/// Text nodes that show: not in the head or a script, not white space that only separates
		/// blocks or table parts.
		/// </summary>
		internal bool IsVisibleText(HtmlNode aNode)
		{
			if (aNode.NodeType != HtmlNodeType.Text) return false;
			for (HtmlNode n = aNode.ParentNode; n != null; n = n.ParentNode)
			{
				if (HtmlDomUtils.IsHidden(n)) return false;
			}
			if (HtmlDomUtils.TextOf(aNode).Trim().Length > 0) return true;
			HtmlNode parent = aNode.ParentNode;
			if (parent == null) return false;
			switch (parent.Name)
			{
				case "table": case "tbody": case "thead": case "tfoot": case "tr": case "ul": case "ol": case "dl": case "html": case "#document":
					return false;
			}
			HtmlNode prev = aNode.PreviousSibling, next = aNode.NextSibling;
			if ((prev == null || HtmlDomUtils.IsBlock(prev)) && HtmlDomUtils.IsBlock(parent)) return false;
			if ((next == null || HtmlDomUtils.IsBlock(next)) && HtmlDomUtils.IsBlock(parent)) return false;
			if ((prev != null && HtmlDomUtils.IsBlock(prev)) || (next != null && HtmlDomUtils.IsBlock(next))) return false;
			return true;
		}

		internal IEnumerable<HtmlNode> VisibleTextNodes(HtmlNode aRoot)
		{
			return HtmlDomUtils.SelfAndDescendants(aRoot).Where(IsVisibleText);
		}

		/// <summary>
		/// The first place for the caret in the body.
		/// </summary>
		internal HtmlPoint FirstPoint()
		{
			if (BodyNode == null) return null;
			HtmlNode text = VisibleTextNodes(BodyNode).FirstOrDefault();
			if (text != null) return new HtmlPoint(text, 0);
			HtmlNode block = BodyNode;
			while (true)
			{
				HtmlNode child = block.ChildNodes.FirstOrDefault(n => n.NodeType == HtmlNodeType.Element && !HtmlDomUtils.IsAtom(n) && !HtmlDomUtils.IsHidden(n));
				if (child == null || child.Name == "table") break;
				block = child;
			}
			return new HtmlPoint(block, 0);
		}

		private void BuildOrder()
		{
			if (_OrderBuiltVersion == _OrderVersion) return;
			_Order = new Dictionary<HtmlNode, int>();
			_OrderLast = new Dictionary<HtmlNode, int>();
			int counter = 0;
			Number(_Doc.DocumentNode, ref counter);
			_OrderBuiltVersion = _OrderVersion;
		}

		private void Number(HtmlNode aNode, ref int aCounter)
		{
			_Order[aNode] = aCounter++;
			foreach (HtmlNode child in aNode.ChildNodes)
				Number(child, ref aCounter);
			_OrderLast[aNode] = aCounter - 1;
		}

		/// <summary>
		/// A point as a key that sorts in document order: (node number, offset).
		/// </summary>
		internal KeyValuePair<int, int> KeyOf(HtmlPoint aPoint)
		{
			BuildOrder();
			if (aPoint.IsText)
				return new KeyValuePair<int, int>(OrderOf(aPoint.Node), aPoint.Offset);
			HtmlNodeCollection children = aPoint.Node.ChildNodes;
			if (aPoint.Offset < children.Count)
				return new KeyValuePair<int, int>(OrderOf(children[aPoint.Offset]), int.MinValue);
			return new KeyValuePair<int, int>(LastOrderOf(aPoint.Node), int.MaxValue);
		}

		internal KeyValuePair<int, int> KeyBefore(HtmlNode aNode)
		{
			BuildOrder();
			return new KeyValuePair<int, int>(OrderOf(aNode), int.MinValue);
		}

		internal KeyValuePair<int, int> KeyAfter(HtmlNode aNode)
		{
			BuildOrder();
			return new KeyValuePair<int, int>(LastOrderOf(aNode), int.MaxValue);
		}

		private int OrderOf(HtmlNode aNode)
		{
			int value;
			return _Order.TryGetValue(aNode, out value) ? value : -1;
		}

		private int LastOrderOf(HtmlNode aNode)
		{
			int value;
			return _OrderLast.TryGetValue(aNode, out value) ? value : -1;
		}

		internal static int CompareKeys(KeyValuePair<int, int> a, KeyValuePair<int, int> b)
		{
			int c = a.Key.CompareTo(b.Key);
			return c != 0 ? c : a.Value.CompareTo(b.Value);
		}

		internal int Compare(HtmlPoint a, HtmlPoint b)
		{
			if (a == null || b == null) return 0;
			if (a.Node == b.Node) return a.Offset.CompareTo(b.Offset);
			return CompareKeys(KeyOf(a), KeyOf(b));
		}

		/// <summary>
		/// The point as a character count from the body's start (for the undo history).
		/// </summary>
		internal int LinearOf(HtmlPoint aPoint)
		{
			if (aPoint == null) return 0;
			KeyValuePair<int, int> key = KeyOf(aPoint);
			int count = 0;
			foreach (HtmlNode text in VisibleTextNodes(BodyNode))
			{
				if (text == aPoint.Node) return count + aPoint.Offset;
				if (CompareKeys(KeyAfter(text), key) > 0) break;
				count += HtmlDomUtils.TextOf(text).Length;
			}
			return count;
		}

		internal HtmlPoint PointOfLinear(int aLinear)
		{
			int count = 0;
			HtmlNode last = null;
			foreach (HtmlNode text in VisibleTextNodes(BodyNode))
			{
				int length = HtmlDomUtils.TextOf(text).Length;
				if (aLinear <= count + length) return new HtmlPoint(text, aLinear - count);
				count += length;
				last = text;
			}
			return last != null ? new HtmlPoint(last, HtmlDomUtils.TextOf(last).Length) : FirstPoint();
		}

		/// <summary>
		/// A point between two nodes of an element as a point in a neighbouring text node, where
		/// there is one.
		/// </summary>
		internal HtmlPoint Normalize(HtmlPoint aPoint)
		{
			if (aPoint == null || aPoint.IsText) return aPoint;
			HtmlNodeCollection children = aPoint.Node.ChildNodes;
			if (aPoint.Offset > 0 && aPoint.Offset <= children.Count && IsVisibleText(children[aPoint.Offset - 1]))
				return new HtmlPoint(children[aPoint.Offset - 1], HtmlDomUtils.TextOf(children[aPoint.Offset - 1]).Length);
			if (aPoint.Offset < children.Count && IsVisibleText(children[aPoint.Offset]))
				return new HtmlPoint(children[aPoint.Offset], 0);
			return aPoint;
		}

		/// <summary>
		/// The innermost element that holds the point.
		/// </summary>
		internal static HtmlNode ElementOf(HtmlPoint aPoint)
		{
			HtmlNode n = aPoint.Node;
			while (n != null && n.NodeType != HtmlNodeType.Element) n = n.ParentNode;
			return n;
		}

		/// <summary>
		/// The innermost element that holds both points.
		/// </summary>
		internal HtmlNode CommonAncestor(HtmlPoint a, HtmlPoint b)
		{
			var chain = new HashSet<HtmlNode>();
			for (HtmlNode n = ElementOf(a); n != null; n = n.ParentNode) chain.Add(n);
			for (HtmlNode n = ElementOf(b); n != null; n = n.ParentNode)
			{
				if (chain.Contains(n)) return n;
			}
			return BodyNode;
		}

		/// <summary>
		/// The elements from the body down to the one at the selection (the selected control itself
		/// when there is one).
		/// </summary>
		internal List<HtmlNode> AncestorsOfSelection()
		{
			var result = new List<HtmlNode>();
			HtmlNode start = _Control ?? (IsCollapsed ? ElementOf(_Focus) : CommonAncestor(_Anchor, _Focus));
			for (HtmlNode n = start; n != null && n != BodyNode.ParentNode; n = n.ParentNode)
			{
				if (n.NodeType == HtmlNodeType.Element) result.Add(n);
				if (n == BodyNode) break;
			}
			result.Reverse();
			if (result.Count == 0 || result[0] != BodyNode) result.Insert(0, BodyNode);
			return result;
		}

		#endregion
	}
}
