/*
 * Wraps HtmlAgilityPack nodes as the editor's DOM objects: plain nodes, text, elements, and tables
 * with their rows and cells, plus a live element list. Each wrapper keeps its owner document and
 * its node. Reads go straight to the HtmlAgilityPack tree, and each mutator edits that tree and
 * then calls Owner.NotifyChanged. Wrappers handed out come from Owner.Wrap, and interface
 * arguments are turned back into nodes with HTMLDocument.NodeOf. Table, row and cell positions are
 * worked out again on every call from HtmlDomUtils.TableRows and RowCells, so they follow edits
 * made elsewhere.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using HtmlAgilityPack;

namespace Zenrilin.Windows.Forms.Html.HtmlEditor
{
	/// <summary>
	/// A node of the editor's document: one object per node of the underlying HtmlAgilityPack tree,
	/// so the same node always gives the same object (Equals is identity). Every change goes
	/// through the owner document, which then tells the editor.
	/// </summary>
	internal class HtmlDomNode : IHTMLDOMNode
	{
		protected HtmlDomNode(HTMLDocument aOwner, HtmlNode aNode)
		{
			Owner = aOwner;
			Node = aNode;
		}

		internal HTMLDocument Owner { get; private set; }

		internal HtmlNode Node { get; private set; }

		/// <summary>
		/// Maps the HtmlAgilityPack node type to the DOM nodeType numbers: element 1, text 3,
		/// comment 8. Anything else, such as the document node, reads as 9.
		/// </summary>
		public int nodeType
		{
			get
			{
				switch (Node.NodeType)
				{
					case HtmlNodeType.Element: return 1;
					case HtmlNodeType.Text: return 3;
					case HtmlNodeType.Comment: return 8;
					default: return 9;
				}
			}
		}

		public IHTMLDOMNode parentNode
		{
			get { return Node.ParentNode == null ? null : (IHTMLDOMNode)Owner.Wrap(Node.ParentNode); }
		}

		/// <summary>
		/// The child is detached from its current parent first, so appending a node that is already
		/// in the tree moves it instead of leaving it under two parents.
		/// </summary>
		public IHTMLDOMNode appendChild(IHTMLDOMNode newChild)
		{
			HtmlNode child = HTMLDocument.NodeOf(newChild);
			HtmlDomUtils.Detach(child);
			Node.AppendChild(child);
			Owner.NotifyChanged();
			return newChild;
		}

		public IHTMLDOMNode insertBefore(IHTMLDOMNode newChild, object refChild)
		{
			HtmlNode child = HTMLDocument.NodeOf(newChild);
			HtmlNode before = refChild == null ? null : HTMLDocument.NodeOf(refChild);
			// A null refChild appends at the end. Inserting a node before itself returns at once,
			// with no change and no notification.
			if (before == child) return newChild;
			HtmlDomUtils.Detach(child);
			if (before == null)
				Node.AppendChild(child);
			else
				Node.InsertBefore(child, before);
			Owner.NotifyChanged();
			return newChild;
		}

		/// <summary>
		/// The replacement is moved into this node's place and then this node is removed, and
		/// Owner.NodeReplaced is told about the pair before the change notice. A detached node, or
		/// a replacement by itself, does nothing. The return value is this wrapper, which is now
		/// out of the tree.
		/// </summary>
		public IHTMLDOMNode replaceNode(IHTMLDOMNode replacement)
		{
			HtmlNode other = HTMLDocument.NodeOf(replacement);
			HtmlNode parent = Node.ParentNode;
			if (parent != null && other != Node)
			{
				HtmlDomUtils.Detach(other);
				parent.InsertBefore(other, Node);
				parent.RemoveChild(Node);
				Owner.NodeReplaced(Node, other);
				Owner.NotifyChanged();
			}
			return this;
		}

		/// <summary>
		/// With fDeep true the node goes together with its subtree. With false only the node goes,
		/// and its children are lifted into its place by HtmlDomUtils.Unwrap. A node with no parent
		/// is left alone and no change is raised.
		/// </summary>
		public IHTMLDOMNode removeNode(bool fDeep)
		{
			HtmlNode parent = Node.ParentNode;
			if (parent != null)
			{
				if (fDeep)
					parent.RemoveChild(Node);
				else
					HtmlDomUtils.Unwrap(Node);
				Owner.NotifyChanged();
			}
			return this;
		}

		public override string ToString()
		{
			return Node.Name;
		}
	}

	internal class HtmlDomText : HtmlDomNode
	{
		internal HtmlDomText(HTMLDocument aOwner, HtmlNode aNode) : base(aOwner, aNode) { }
	}

	/// <summary>
	/// Any element; tables, rows and cells are the subclasses below.
	/// </summary>
	internal class HtmlDomElement : HtmlDomNode, IHTMLElement, IHTMLElement2
	{
		private HtmlDomStyle _Style;
		private HtmlDomStyle _RuntimeStyle;

		internal HtmlDomElement(HTMLDocument aOwner, HtmlNode aNode) : base(aOwner, aNode) { }

		public string tagName
		{
			get { return Node.Name.ToUpperInvariant(); }
		}

		public string className
		{
			get { return Node.GetAttributeValue("class", string.Empty); }
			set
			{
				// A null class removes the attribute instead of writing an empty one. The getter
				// gives an empty string when the attribute is missing.
				if (value == null)
					HtmlDomUtils.RemoveAttribute(Node, "class");
				else
					HtmlDomUtils.SetAttribute(Node, "class", value);
				Owner.NotifyChanged();
			}
		}

		public string innerHTML
		{
			get { return Node.InnerHtml; }
			set
			{
				// The old children are dropped before the parsed fragment is appended, so the
				// setter replaces the content instead of adding to it.
				Node.RemoveAllChildren();
				foreach (HtmlNode child in Owner.ParseFragment(value))
					Node.AppendChild(child);
				Owner.NotifyChanged();
			}
		}

		public string outerHTML
		{
			get { return Node.OuterHtml; }
			set
			{
				// The parsed nodes go in before this node, in their own order, and then this node
				// is removed, so this wrapper afterwards points at a node outside the tree.
				// Without a parent nothing happens and no notice is sent.
				HtmlNode parent = Node.ParentNode;
				if (parent == null) return;
				foreach (HtmlNode child in Owner.ParseFragment(value))
					parent.InsertBefore(child, Node);
				parent.RemoveChild(Node);
				Owner.NotifyChanged();
			}
		}

		public string innerText
		{
			get { return HtmlEntity.DeEntitize(Node.InnerText); }
			set
			{
				Node.RemoveAllChildren();
				// EncodeText escapes the value, so "<b>" shows as literal text instead of becoming
				// markup. A null value becomes an empty text node.
				Node.AppendChild(Owner.Doc.CreateTextNode(HtmlDomUtils.EncodeText(value ?? string.Empty)));
				Owner.NotifyChanged();
			}
		}

		public IHTMLElement parentElement
		{
			get
			{
				HtmlNode parent = Node.ParentNode;
				// Only an element parent counts, so the document node above the root element
				// yields null.
				return parent == null || parent.NodeType != HtmlNodeType.Element ? null : (IHTMLElement)Owner.Wrap(parent);
			}
		}

		public IHTMLStyle style
		{
			// Created once and kept. Runtime declarations live inside the HtmlDomStyle object
			// itself, so a new instance on each read would lose them.
			get { return _Style ?? (_Style = new HtmlDomStyle(this, false)); }
		}

		public IHTMLStyle runtimeStyle
		{
			get { return _RuntimeStyle ?? (_RuntimeStyle = new HtmlDomStyle(this, true)); }
		}

		/// <summary>
		/// The runtime style's declarations, or null when there are none.
		/// </summary>
		internal HtmlDomStyle RuntimeStyleIfAny
		{
			// Unlike runtimeStyle, reading this never creates the style object.
			get { return _RuntimeStyle; }
		}

		public object children
		{
			// The lambda reads ChildNodes again on every access, which keeps the collection live.
			// Text and comment children are left out.
			get { return new HtmlDomCollection(Owner, () => Node.ChildNodes.Where(n => n.NodeType == HtmlNodeType.Element)); }
		}

		public object GetAttribute(string strAttributeName, int lFlags)
		{
			// Bit 1 of lFlags asks for a case-sensitive match on the attribute's original name;
			// otherwise names are compared ignoring case. Entities in the value are decoded, and a
			// missing attribute gives null.
			HtmlAttribute attribute = HtmlDomUtils.FindAttribute(Node, strAttributeName, (lFlags & 1) != 0);
			return attribute == null ? null : HtmlEntity.DeEntitize(attribute.Value);
		}

		public void SetAttribute(string strAttributeName, object AttributeValue, int lFlags)
		{
			// The value is turned into text with the invariant culture, so 1.5 is written "1.5" in
			// any locale. A null value becomes an empty attribute.
			HtmlDomUtils.SetAttribute(Node, strAttributeName, Convert.ToString(AttributeValue, CultureInfo.InvariantCulture));
			Owner.NotifyChanged();
		}

		public bool RemoveAttribute(string strAttributeName, int lFlags)
		{
			bool removed = HtmlDomUtils.RemoveAttribute(Node, strAttributeName);
			// A change is raised only when an attribute was actually removed.
			if (removed) Owner.NotifyChanged();
			return removed;
		}
	}

	internal class HtmlDomTable : HtmlDomElement, IHTMLTable
	{
		internal HtmlDomTable(HTMLDocument aOwner, HtmlNode aNode) : base(aOwner, aNode) { }

		public IHTMLElementCollection rows
		{
			get { return new HtmlDomCollection(Owner, () => HtmlDomUtils.TableRows(Node)); }
		}

		/// <summary>
		/// With rows A, B and C, insertRow(1) puts the new row before B, where it becomes index 1.
		/// insertRow(3) or insertRow(-1) puts it after C, inside C's own section. With no rows, the
		/// row goes into the table's first direct tbody, which is created if missing. An index
		/// below -1 or above the count throws.
		/// </summary>
		public object insertRow(int index)
		{
			List<HtmlNode> rowList = HtmlDomUtils.TableRows(Node).ToList();
			if (index < -1 || index > rowList.Count) throw new ArgumentOutOfRangeException("index");
			HtmlNode row = Owner.Doc.CreateElement("tr");
			if (index == -1 || index == rowList.Count)
			{
				if (rowList.Count > 0)
					rowList[rowList.Count - 1].ParentNode.InsertAfter(row, rowList[rowList.Count - 1]);
				else
				{
					HtmlNode body = Node.ChildNodes.FirstOrDefault(n => n.Name == "tbody");
					if (body == null)
					{
						body = Owner.Doc.CreateElement("tbody");
						Node.AppendChild(body);
					}
					body.AppendChild(row);
				}
			}
			else
				rowList[index].ParentNode.InsertBefore(row, rowList[index]);
			Owner.NotifyChanged();
			return Owner.Wrap(row);
		}

		public void deleteRow(int index)
		{
			List<HtmlNode> rowList = HtmlDomUtils.TableRows(Node).ToList();
			// -1 means the last row. On a table with no rows it stays -1, and the range check then
			// throws.
			if (index == -1) index = rowList.Count - 1;
			if (index < 0 || index >= rowList.Count) throw new ArgumentOutOfRangeException("index");
			rowList[index].Remove();
			Owner.NotifyChanged();
		}
	}

	internal class HtmlDomTableRow : HtmlDomElement, IHTMLTableRow
	{
		internal HtmlDomTableRow(HTMLDocument aOwner, HtmlNode aNode) : base(aOwner, aNode) { }

		public IHTMLElementCollection cells
		{
			get { return new HtmlDomCollection(Owner, () => HtmlDomUtils.RowCells(Node)); }
		}

		public int rowIndex
		{
			get
			{
				HtmlNode table = HtmlDomUtils.Ancestor(Node, "table");
				// This is the position among the rows of the nearest enclosing table, as TableRows
				// lists them. It is -1 when no table encloses the row or the row is not among
				// those listed.
				return table == null ? -1 : HtmlDomUtils.TableRows(table).ToList().IndexOf(Node);
			}
		}

		/// <summary>
		/// The index rules match insertRow. With cells X and Y, insertCell(0) puts the new td
		/// before X, while insertCell(2) or insertCell(-1) appends it after Y.
		/// </summary>
		public object insertCell(int index)
		{
			List<HtmlNode> cellList = HtmlDomUtils.RowCells(Node).ToList();
			if (index < -1 || index > cellList.Count) throw new ArgumentOutOfRangeException("index");
			HtmlNode cell = Owner.Doc.CreateElement("td");
			if (index == -1 || index == cellList.Count)
				Node.AppendChild(cell);
			else
				Node.InsertBefore(cell, cellList[index]);
			Owner.NotifyChanged();
			return Owner.Wrap(cell);
		}

		public void deleteCell(int index)
		{
			List<HtmlNode> cellList = HtmlDomUtils.RowCells(Node).ToList();
			// -1 means the last cell. A row with no cells throws.
			if (index == -1) index = cellList.Count - 1;
			if (index < 0 || index >= cellList.Count) throw new ArgumentOutOfRangeException("index");
			cellList[index].Remove();
			Owner.NotifyChanged();
		}
	}

	internal class HtmlDomTableCell : HtmlDomElement, IHTMLTableCell
	{
		internal HtmlDomTableCell(HTMLDocument aOwner, HtmlNode aNode) : base(aOwner, aNode) { }

		/// <summary>
		/// A missing or unreadable span reads as 1; 1 is written by removing the attribute.
		/// </summary>
		public int colSpan
		{
			get { return HtmlDomUtils.Span(Node, "colspan"); }
			set { SetSpan("colspan", value); }
		}

		public int rowSpan
		{
			get { return HtmlDomUtils.Span(Node, "rowspan"); }
			set { SetSpan("rowspan", value); }
		}

		private void SetSpan(string aName, int aValue)
		{
			// Any value of 1 or less, 0 and negatives included, removes the attribute, so the
			// getter then reads 1. colSpan = 3 writes colspan="3".
			if (aValue <= 1)
				HtmlDomUtils.RemoveAttribute(Node, aName);
			else
				HtmlDomUtils.SetAttribute(Node, aName, aValue.ToString(CultureInfo.InvariantCulture));
			Owner.NotifyChanged();
		}

		public int cellIndex
		{
			// A detached cell gives -1.
			get { return Node.ParentNode == null ? -1 : HtmlDomUtils.RowCells(Node.ParentNode).ToList().IndexOf(Node); }
		}
	}

	/// <summary>
	/// A live element list: the source is asked again on every read.
	/// </summary>
	internal class HtmlDomCollection : IHTMLElementCollection
	{
		private readonly HTMLDocument _Owner;
		/// <summary>
		/// This is a factory, called on each read, so the collection follows the tree as it
		/// changes.
		/// </summary>
		private readonly Func<IEnumerable<HtmlNode>> _Source;

		internal HtmlDomCollection(HTMLDocument aOwner, Func<IEnumerable<HtmlNode>> aSource)
		{
			_Owner = aOwner;
			_Source = aSource;
		}

		public int length
		{
			get { return _Source().Count(); }
		}

		/// <summary>
		/// A numeric name is a position. A string that parses as an integer is also a position when
		/// index is absent, so item("2") gives the third element. Any other string selects the
		/// elements whose id or name equals it ignoring case, and index picks among those (0 by
		/// default), so item("x", 1) is the second match. A name that is neither string nor number
		/// uses index alone as the position. Out of range gives null.
		/// </summary>
		public object item(object name, object index = null)
		{
			List<HtmlNode> nodes = _Source().ToList();
			if (name is int || name is short || name is long)
				return At(nodes, Convert.ToInt32(name, CultureInfo.InvariantCulture));
			string key = name as string;
			if (key == null)
				return index == null ? null : At(nodes, Convert.ToInt32(index, CultureInfo.InvariantCulture));
			int number;
			if (int.TryParse(key, NumberStyles.Integer, CultureInfo.InvariantCulture, out number) && index == null)
				return At(nodes, number);
			List<HtmlNode> named = nodes.Where(n => string.Equals(n.GetAttributeValue("id", null), key, StringComparison.OrdinalIgnoreCase)
				|| string.Equals(n.GetAttributeValue("name", null), key, StringComparison.OrdinalIgnoreCase)).ToList();
			return At(named, index == null ? 0 : Convert.ToInt32(index, CultureInfo.InvariantCulture));
		}

		private object At(List<HtmlNode> aNodes, int aIndex)
		{
			return aIndex >= 0 && aIndex < aNodes.Count ? _Owner.Wrap(aNodes[aIndex]) : null;
		}

		public IEnumerator GetEnumerator()
		{
			// The node list is copied before wrapping, so the enumeration is a snapshot that edits
			// during a foreach do not disturb.
			return _Source().ToList().Select(n => _Owner.Wrap(n)).ToList().GetEnumerator();
		}
	}
}
