using System;
using System.Collections.Generic;
using System.Linq;
using HtmlAgilityPack;

namespace Zenrilin.Windows.Forms.Html.HtmlEditor
{
	/// <summary>
	/// The document an HtmlEditor shows and edits: an HTML tree (HtmlAgilityPack) with the
	/// selection, the editing commands and the undo history. Reading and changing it goes through
	/// the IHTML* interfaces of its elements; every change raises Changed.
	/// </summary>
	public partial class HTMLDocument : IHTMLDocument2
	{
		private HtmlDocument _Doc;
		private readonly Dictionary<HtmlNode, HtmlDomNode> _Wrappers = new Dictionary<HtmlNode, HtmlDomNode>();
		private string _Url = "about:blank";
		private string _ReadyState = "complete";
		private int _ChangeSuspend;
		private bool _ChangedWhileSuspended;

		public HTMLDocument()
		{
			Load(string.Empty, "about:blank");
		}

		/// <summary>
		/// Any change of the document's content.
		/// </summary>
		public event EventHandler Changed;

		/// <summary>
		/// The selection moved or changed kind.
		/// </summary>
		public event EventHandler SelectionChanged;

		/// <summary>
		/// A runtime style changed: only the look, not the content.
		/// </summary>
		internal event EventHandler RuntimeStyleChanged;

		internal HtmlDocument Doc
		{
			get { return _Doc; }
		}

		internal HtmlNode BodyNode { get; private set; }

		/// <summary>
		/// Reads a whole page or a fragment (which becomes the body). The undo history is cleared
		/// and the caret goes to the start of the body.
		/// </summary>
		internal void Load(string aHtml, string aUrl)
		{
			_ReadyState = "loading";
			var doc = new HtmlDocument();
			doc.OptionOutputOriginalCase = true;
			doc.OptionWriteEmptyNodes = true;
			doc.OptionAutoCloseOnEnd = true;
			doc.OptionFixNestedTags = true;
			string html = aHtml ?? string.Empty;
			bool whole = html.IndexOf("<body", StringComparison.OrdinalIgnoreCase) >= 0 || html.IndexOf("<html", StringComparison.OrdinalIgnoreCase) >= 0;
			if (whole)
				doc.LoadHtml(html);
			else
				doc.LoadHtml("<html><head></head><body>" + html + "</body></html>");
			HtmlNode body = doc.DocumentNode.Descendants("body").FirstOrDefault();
			if (body == null)
			{
				HtmlNode root = doc.DocumentNode.Descendants("html").FirstOrDefault();
				if (root == null)
				{
					root = doc.CreateElement("html");
					foreach (HtmlNode child in doc.DocumentNode.ChildNodes.ToList())
					{
						child.Remove();
						root.AppendChild(child);
					}
					doc.DocumentNode.AppendChild(root);
				}
				body = doc.CreateElement("body");
				foreach (HtmlNode child in root.ChildNodes.Where(n => n.Name != "head").ToList())
				{
					child.Remove();
					body.AppendChild(child);
				}
				root.AppendChild(body);
			}
			_Doc = doc;
			BodyNode = body;
			_Wrappers.Clear();
			_Url = string.IsNullOrEmpty(aUrl) ? "about:blank" : aUrl;
			_Anchor = _Focus = FirstPoint();
			_Control = null;
			_ReadyState = "complete";
			RaiseChanged();
			if (!_Restoring) ResetUndo();
			RaiseSelectionChanged();
		}

		/// <summary>
		/// The markup of the whole document.
		/// </summary>
		internal string DocumentHtml
		{
			get { return _Doc.DocumentNode.OuterHtml; }
		}

		/// <summary>
		/// The object that stands for the node (one per node), or null for null.
		/// </summary>
		internal HtmlDomNode Wrap(HtmlNode aNode)
		{
			if (aNode == null) return null;
			HtmlDomNode wrapper;
			if (!_Wrappers.TryGetValue(aNode, out wrapper))
			{
				if (aNode.NodeType == HtmlNodeType.Element)
				{
					switch (aNode.Name)
					{
						case "table": wrapper = new HtmlDomTable(this, aNode); break;
						case "tr": wrapper = new HtmlDomTableRow(this, aNode); break;
						case "td":
						case "th": wrapper = new HtmlDomTableCell(this, aNode); break;
						default: wrapper = new HtmlDomElement(this, aNode); break;
					}
				}
				else
					wrapper = new HtmlDomText(this, aNode);
				_Wrappers[aNode] = wrapper;
			}
			return wrapper;
		}

		internal IHTMLElement WrapElement(HtmlNode aNode)
		{
			return aNode == null || aNode.NodeType != HtmlNodeType.Element ? null : (IHTMLElement)Wrap(aNode);
		}

		/// <summary>
		/// The tree node behind an object of this document model.
		/// </summary>
		internal static HtmlNode NodeOf(object aObject)
		{
			var node = aObject as HtmlDomNode;
			if (node == null) throw new ArgumentException("The object is not a node of the editor's document.");
			return node.Node;
		}

		/// <summary>
		/// Parses markup into nodes of this document that are not yet in its tree.
		/// </summary>
		internal List<HtmlNode> ParseFragment(string aHtml)
		{
			HtmlNode holder = _Doc.CreateElement("div");
			holder.InnerHtml = aHtml ?? string.Empty;
			List<HtmlNode> nodes = holder.ChildNodes.ToList();
			foreach (HtmlNode node in nodes)
				holder.RemoveChild(node);
			return nodes;
		}

		/// <summary>
		/// A node that replaceNode put in place of another: the selection moves with it.
		/// </summary>
		internal void NodeReplaced(HtmlNode aOld, HtmlNode aNew)
		{
			if (_Control == aOld) _Control = aNew;
		}

		internal bool IsAttached(HtmlNode aNode)
		{
			for (HtmlNode n = aNode; n != null; n = n.ParentNode)
			{
				if (n == _Doc.DocumentNode) return true;
			}
			return false;
		}

		#region change notification

		internal void NotifyChanged()
		{
			_OrderVersion++;
			if (_ChangeSuspend > 0)
			{
				_ChangedWhileSuspended = true;
				return;
			}
			RaiseChanged();
		}

		internal void NotifyRuntimeStyleChanged()
		{
			if (RuntimeStyleChanged != null)
				RuntimeStyleChanged(this, EventArgs.Empty);
		}

		/// <summary>
		/// Changes made until the matching EndChange raise one Changed at its end.
		/// </summary>
		internal void BeginChange()
		{
			_ChangeSuspend++;
		}

		internal void EndChange()
		{
			if (--_ChangeSuspend == 0 && _ChangedWhileSuspended)
			{
				_ChangedWhileSuspended = false;
				RaiseChanged();
			}
		}

		private void RaiseChanged()
		{
			_OrderVersion++;
			ValidateSelection();
			ChangedForUndo();
			if (Changed != null)
				Changed(this, EventArgs.Empty);
		}

		#endregion

		#region IHTMLDocument2

		public IHTMLElement body
		{
			get { return WrapElement(BodyNode); }
		}

		/// <summary>
		/// The elements of the tag (case ignored) inside the body, in document order; a live list.
		/// </summary>
		public IHTMLElementCollection GetElementsByTagName(string eTag)
		{
			return new HtmlDomCollection(this, () => BodyNode.Descendants().Where(n => n.NodeType == HtmlNodeType.Element
				&& string.Equals(n.Name, eTag, StringComparison.OrdinalIgnoreCase)));
		}

		public string readyState
		{
			get { return _ReadyState; }
		}

		public string GetURL()
		{
			return _Url;
		}

		public IHTMLSelectionObject GetSelection()
		{
			return new HtmlSelectionObject(this);
		}

		public IHTMLElement CreateElement(string eTag)
		{
			if (string.IsNullOrEmpty(eTag)) throw new ArgumentNullException("eTag");
			string tag = eTag.Trim();
			HtmlNode node;
			if (tag.StartsWith("<", StringComparison.Ordinal))
			{
				string name = new string(tag.Substring(1).TakeWhile(c => char.IsLetterOrDigit(c)).ToArray());
				string closed = tag.EndsWith("/>", StringComparison.Ordinal) ? tag : tag + "</" + name + ">";
				node = ParseFragment(closed).FirstOrDefault(n => n.NodeType == HtmlNodeType.Element);
				if (node == null) throw new ArgumentException("Not an element tag: " + eTag, "eTag");
			}
			else
				node = _Doc.CreateElement(tag);
			return WrapElement(node);
		}

		#endregion
	}
}
