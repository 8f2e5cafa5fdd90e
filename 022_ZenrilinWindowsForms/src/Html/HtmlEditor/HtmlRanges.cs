/*
 * Gives an HTMLDocument's selection and ranges the browser-style selection and range interfaces.
 * HtmlSelectionObject reads the document's state each time it is asked, and a selected control
 * node takes precedence over the text selection. HtmlTxtRange keeps two points that it can move,
 * read, replace or turn into the document's selection. HtmlControlRange holds one node and counts
 * as empty once that node is no longer attached.
 */
using System;
using HtmlAgilityPack;

namespace Zenrilin.Windows.Forms.Html.HtmlEditor
{
	/// <summary>
	/// The document's selection at the moment it was asked for.
	/// </summary>
	internal class HtmlSelectionObject : IHTMLSelectionObject
	{
		private readonly HTMLDocument _Document;

		internal HtmlSelectionObject(HTMLDocument aDocument)
		{
			_Document = aDocument;
		}

		public string SelectionType
		{
			get
			{
				// The control node is checked first, so a selected element reports "Control"
				// whatever the text points are.
				if (_Document.ControlNode != null) return "Control";
				return _Document.IsCollapsed ? "None" : "Text";
			}
		}

		public object createRange()
		{
			if (_Document.ControlNode != null)
				return new HtmlControlRange(_Document, _Document.ControlNode);
			return new HtmlTxtRange(_Document, _Document.SelectionStart, _Document.SelectionEnd);
		}

		public void empty()
		{
			_Document.SetCaret(_Document.Focus);
		}
	}

	/// <summary>
	/// A text range between two points of the document.
	/// </summary>
	internal class HtmlTxtRange : IHTMLTxtRange
	{
		private readonly HTMLDocument _Document;
		private HtmlPoint _Start;
		private HtmlPoint _End;

		internal HtmlTxtRange(HTMLDocument aDocument, HtmlPoint aStart, HtmlPoint aEnd)
		{
			_Document = aDocument;
			_Start = aStart;
			_End = aEnd;
		}

		public string text
		{
			get { return _Document.RangeText(_Start, _End); }
			// Text is encoded before line breaks become markup; "\r\n" is replaced before "\n", so
			// a Windows break gives one <br /> rather than two.
			set { Replace(HtmlDomUtils.EncodeText(value ?? string.Empty).Replace("\r\n", "<br />").Replace("\n", "<br />")); }
		}

		public string htmlText
		{
			get { return _Document.RangeHtml(_Start, _End); }
		}

		public IHTMLElement parentElement()
		{
			return _Document.WrapElement(_Document.CommonAncestor(_Start, _End));
		}

		public void pasteHTML(string html)
		{
			Replace(html ?? string.Empty);
		}

		private void Replace(string aHtml)
		{
			// Deletion and insertion sit in one change, and EndChange in finally closes it even if
			// either step throws.
			_Document.EndGathering();
			_Document.BeginChange();
			try
			{
				HtmlPoint at = _Document.DeleteRange(_Start, _End);
				// Empty markup only deletes; otherwise the range collapses to the point behind the
				// inserted content, and the caret goes there too.
				HtmlPoint after = aHtml.Length == 0 ? at : _Document.InsertHtmlAt(at, aHtml);
				_Start = _End = after;
				_Document.SetCaret(after);
			}
			finally
			{
				_Document.EndChange();
			}
		}

		public void select()
		{
			_Document.SetSelection(_Start, _End);
		}

		public void moveToElementText(IHTMLElement element)
		{
			HtmlNode node = HTMLDocument.NodeOf(element);
			_Start = new HtmlPoint(node, 0);
			// An end offset of the child count puts the range behind the last child, so it spans
			// the whole element.
			_End = new HtmlPoint(node, node.ChildNodes.Count);
		}

		public void collapse(bool fStart = true)
		{
			if (fStart) _End = _Start; else _Start = _End;
		}

		public bool ExecCommand(string cmdID, bool showUI = false, object value = null)
		{
			// The document's command acts on its current selection, so this range is made the
			// selection first.
			select();
			return _Document.ExecCommand(cmdID, showUI, value);
		}
	}

	/// <summary>
	/// A selected element (image, component...).
	/// </summary>
	internal class HtmlControlRange : IHTMLControlRange
	{
		private readonly HTMLDocument _Document;
		private readonly HtmlNode _Node;

		internal HtmlControlRange(HTMLDocument aDocument, HtmlNode aNode)
		{
			_Document = aDocument;
			_Node = aNode;
		}

		public int length
		{
			// Once the node has left the document, length is 0 and item throws while select does
			// nothing.
			get { return _Document.IsAttached(_Node) ? 1 : 0; }
		}

		public IHTMLElement item(int index)
		{
			if (index != 0 || length == 0) throw new ArgumentOutOfRangeException("index");
			return _Document.WrapElement(_Node);
		}

		public void select()
		{
			if (length > 0) _Document.SelectControl(_Node);
		}

		public bool ExecCommand(string cmdID, bool showUI = false, object value = null)
		{
			if (length == 0) return false;
			select();
			// Delete is handled here instead of by the document, and it is refused when the
			// document is not editable.
			if (string.Equals(cmdID, "Delete", StringComparison.OrdinalIgnoreCase))
			{
				if (!_Document.Editable) return false;
				_Document.EndGathering();
				_Document.DeleteSelection();
				return true;
			}
			return _Document.ExecCommand(cmdID, showUI, value);
		}
	}
}
