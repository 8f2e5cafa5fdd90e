/*
 * Keeps the undo history of an HtmlAgilityPack document being edited, and runs the editing
 * commands and keystroke edits on its selection. Each undo step is a full HTML snapshot plus the
 * anchor and focus as linear positions; _LastState holds the state before the next change and is
 * pushed when that change commits, either at once or when a typing run or undo unit closes.
 * ExecCommand dispatches case-insensitive command names inside BeginChange/EndChange. Most edits
 * report themselves with NotifyChanged and then rebuild the selection from linear positions saved
 * beforehand, because moving or unwrapping nodes can leave node-based points invalid. Backspace
 * and Delete use StepBackward/StepForward, which scan the body in document order to find one
 * character, atom or block border.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using HtmlAgilityPack;

namespace Zenrilin.Windows.Forms.Html.HtmlEditor
{
	public partial class HTMLDocument
	{
		/// <summary>
		/// Positions are stored as linear offsets rather than nodes because Restore reloads the
		/// HTML, which creates new nodes that PointOfLinear maps the offsets back onto.
		/// </summary>
		private sealed class UndoState
		{
			internal string Html;
			internal int Anchor;
			internal int Focus;
		}

		private readonly Stack<UndoState> _UndoStack = new Stack<UndoState>();
		private readonly Stack<UndoState> _RedoStack = new Stack<UndoState>();
		/// <summary>
		/// The document as it is now, i.e. the state before the next change; null until ResetUndo
		/// runs, and while null no change is recorded.
		/// </summary>
		private UndoState _LastState;
		/// <summary>
		/// Nesting depth of StartUndoUnit/EndUndoUnit; a step commits only when the depth returns
		/// to 0.
		/// </summary>
		private int _UndoUnitDepth;
		private bool _Gathering;
		/// <summary>
		/// Set when a change has happened inside a typing run or unit but has not yet been pushed
		/// as a step.
		/// </summary>
		private bool _GatheredChange;
		/// <summary>
		/// True while Restore reloads a snapshot, so the reload itself is not recorded as a change.
		/// </summary>
		private bool _Restoring;

		/// <summary>
		/// False: commands and typing change nothing.
		/// </summary>
		internal bool Editable { get; set; }

		#region undo

		// Every change of the document, however it was made (a command, typing, the element
		// interfaces), is one step of the undo history: the state before it is kept. Changes inside
		// an undo unit, or typed in one go, make one step together.

		private UndoState Capture()
		{
			return new UndoState { Html = DocumentHtml, Anchor = LinearOf(_Anchor), Focus = LinearOf(_Focus) };
		}

		private void ResetUndo()
		{
			_UndoStack.Clear();
			_RedoStack.Clear();
			_UndoUnitDepth = 0;
			_Gathering = _GatheredChange = false;
			// The fresh snapshot gives the first change a before-state; without it ChangedForUndo
			// ignores changes.
			_LastState = Capture();
		}

		/// <summary>
		/// Called after each change: it becomes an undo step, or part of the open one.
		/// </summary>
		private void ChangedForUndo()
		{
			if (_Restoring || _LastState == null) return;
			if (_UndoUnitDepth > 0 || _Gathering)
			{
				_GatheredChange = true;
				return;
			}
			CommitUndoStep();
		}

		/// <summary>
		/// While no change is pending, the caret kept with the last state follows the selection, so
		/// that Undo puts the caret back where the undone change was made.
		/// </summary>
		private void SelectionMovedForUndo()
		{
			// Once a change is pending, the kept state must keep the caret from before that
			// change, so it is no longer moved with the selection.
			if (_LastState == null || _Restoring || _GatheredChange || _UndoUnitDepth > 0 || _ChangeSuspend > 0 || _ChangedWhileSuspended) return;
			if (_Anchor == null || _Focus == null || !IsValid(_Anchor) || !IsValid(_Focus)) return;
			_LastState.Anchor = LinearOf(_Anchor);
			_LastState.Focus = LinearOf(_Focus);
		}

		private void CommitUndoStep()
		{
			_GatheredChange = false;
			// The before-state becomes the step, any redo history is dropped by the new change,
			// and the current state becomes the next before-state.
			_UndoStack.Push(_LastState);
			_RedoStack.Clear();
			_LastState = Capture();
		}

		/// <summary>
		/// Changes from here until EndGathering (typed characters) make one undo step.
		/// </summary>
		internal void BeginGathering()
		{
			_Gathering = true;
		}

		internal void EndGathering()
		{
			if (!_Gathering) return;
			_Gathering = false;
			// Inside an undo unit the commit is left to the unit's final EndUndoUnit.
			if (_GatheredChange && _UndoUnitDepth == 0) CommitUndoStep();
		}

		/// <summary>
		/// Everything until the matching EndUndoUnit is undone in one step.
		/// </summary>
		internal void StartUndoUnit()
		{
			// Closes a typing run first, so text typed before the unit stays a step of its own.
			EndGathering();
			_UndoUnitDepth++;
		}

		internal void EndUndoUnit()
		{
			if (_UndoUnitDepth == 0) return;
			// Example: Start, Start, change, End leaves depth 1 with no commit; the second End
			// reaches 0 and commits one step. An End without a Start is ignored by the check
			// above.
			if (--_UndoUnitDepth == 0 && _GatheredChange && !_Gathering) CommitUndoStep();
		}

		/// <summary>
		/// A pending gathered change counts because Undo's EndGathering turns it into a step before
		/// popping.
		/// </summary>
		internal bool CanUndo { get { return _UndoStack.Count > 0 || _GatheredChange; } }

		internal bool CanRedo { get { return _RedoStack.Count > 0; } }

		internal void Undo()
		{
			EndGathering();
			if (_UndoStack.Count == 0) return;
			UndoState state = _UndoStack.Pop();
			// The current state goes on the redo stack so that Redo can return to it; Redo mirrors
			// this with the stacks swapped.
			_RedoStack.Push(Capture());
			Restore(state);
		}

		internal void Redo()
		{
			EndGathering();
			if (_RedoStack.Count == 0) return;
			UndoState state = _RedoStack.Pop();
			_UndoStack.Push(Capture());
			Restore(state);
		}

		private void Restore(UndoState aState)
		{
			// The stacks are set aside while Load runs and put back afterwards, so the history
			// ends the same whatever Load does with it.
			var undo = _UndoStack.ToArray();
			var redo = _RedoStack.ToArray();
			_Restoring = true;
			try
			{
				Load(aState.Html, _Url);
			}
			finally
			{
				_Restoring = false;
			}
			_UndoStack.Clear();
			_RedoStack.Clear();
			// ToArray lists top first; pushing in reverse keeps the order: a stack with A on top
			// of B gives [A, B], so B is pushed, then A, leaving A on top.
			foreach (UndoState s in undo.Reverse()) _UndoStack.Push(s);
			foreach (UndoState s in redo.Reverse()) _RedoStack.Push(s);
			SetSelection(PointOfLinear(aState.Anchor), PointOfLinear(aState.Focus));
			_LastState = Capture();
		}

		#endregion

		#region commands

		/// <summary>
		/// The first tag is the one a command creates; all of them count when testing or removing
		/// the format, e.g. Bold recognises both strong and b and creates strong.
		/// </summary>
		private static readonly Dictionary<string, string[]> _InlineCommands = new Dictionary<string, string[]>(StringComparer.OrdinalIgnoreCase)
		{
			{ "Bold", new[] { "strong", "b" } },
			{ "Italic", new[] { "em", "i" } },
			{ "Underline", new[] { "u" } },
			{ "StrikeThrough", new[] { "strike", "s", "del" } },
			{ "Superscript", new[] { "sup" } },
			{ "Subscript", new[] { "sub" } },
		};

		private static readonly string[] _OtherCommands =
		{
			"JustifyLeft", "JustifyCenter", "JustifyRight", "JustifyFull", "Indent", "Outdent", "InsertOrderedList", "InsertUnorderedList",
			"InsertHorizontalRule", "FormatBlock", "CreateLink", "Unlink", "RemoveFormat", "Delete", "SelectAll", "Undo", "Redo"
		};

		public bool QueryCommandEnabled(string cmdID)
		{
			if (cmdID == null) return false;
			// SelectAll is enabled even when the document cannot be edited.
			if (string.Equals(cmdID, "SelectAll", StringComparison.OrdinalIgnoreCase)) return true;
			if (!Editable) return false;
			if (string.Equals(cmdID, "Undo", StringComparison.OrdinalIgnoreCase)) return CanUndo;
			if (string.Equals(cmdID, "Redo", StringComparison.OrdinalIgnoreCase)) return CanRedo;
			if (string.Equals(cmdID, "Unlink", StringComparison.OrdinalIgnoreCase)) return LinksAtSelection().Any();
			// Any other command is enabled exactly when its name is known.
			return _InlineCommands.ContainsKey(cmdID) || _OtherCommands.Contains(cmdID, StringComparer.OrdinalIgnoreCase);
		}

		public bool QueryCommandState(string cmdID)
		{
			if (cmdID == null) return false;
			string[] tags;
			// Bold is also on when the nearest element setting font-weight sets it to bold, not
			// only inside strong or b.
			if (_InlineCommands.TryGetValue(cmdID, out tags))
				return HtmlDomUtils.SelfOrAncestor(SelectionStart.Node, tags) != null || (cmdID.Equals("Bold", StringComparison.OrdinalIgnoreCase) && StyledAtSelection("font-weight", "bold"));
			switch (cmdID.ToLowerInvariant())
			{
				case "justifyleft": return AlignOfSelection() == "left";
				case "justifycenter": return AlignOfSelection() == "center";
				case "justifyright": return AlignOfSelection() == "right";
				case "justifyfull": return AlignOfSelection() == "justify";
				case "insertorderedlist": return HtmlDomUtils.Ancestor(SelectionStart.Node, "ol", "ul") != null && HtmlDomUtils.Ancestor(SelectionStart.Node, "ol", "ul").Name == "ol";
				case "insertunorderedlist": return HtmlDomUtils.Ancestor(SelectionStart.Node, "ol", "ul") != null && HtmlDomUtils.Ancestor(SelectionStart.Node, "ol", "ul").Name == "ul";
				default: return false;
			}
		}

		private bool StyledAtSelection(string aProperty, string aValue)
		{
			// The first element from the selection start up to the body that sets the property
			// decides; a span with font-weight normal inside a bold div gives false.
			for (HtmlNode n = ElementOf(SelectionStart); n != null && n != BodyNode; n = n.ParentNode)
			{
				string value = ((IHTMLElement)Wrap(n)).style.GetAttribute(aProperty);
				if (value != null) return string.Equals(value, aValue, StringComparison.OrdinalIgnoreCase);
			}
			return false;
		}

		private string AlignOfSelection()
		{
			// Looks upward from the nearest block, preferring style text-align over the align
			// attribute at each level and stopping at the body; "left" when nothing sets it.
			for (HtmlNode n = BlockOf(SelectionStart.Node); n != null && n.NodeType == HtmlNodeType.Element; n = n.ParentNode)
			{
				string value = ((IHTMLElement)Wrap(n)).style.GetAttribute("text-align") ?? n.GetAttributeValue("align", null);
				if (value != null) return value.ToLowerInvariant();
				if (n == BodyNode) break;
			}
			return "left";
		}

		/// <summary>
		/// Runs an editing command on the selection (see IHTMLDocument2); false when the command is
		/// unknown or the document cannot be edited.
		/// </summary>
		public bool ExecCommand(string cmdID, bool showUI = false, object value = null)
		{
			if (cmdID == null) return false;
			string command = cmdID.ToLowerInvariant();
			if (command == "selectall")
			{
				SelectAll();
				return true;
			}
			if (!Editable) return false;
			if (command == "undo") { Undo(); return true; }
			if (command == "redo") { Redo(); return true; }
			// Unknown or disabled commands are rejected before BeginChange, so they open no
			// change.
			if (!QueryCommandEnabled(cmdID)) return false;

			// A pending typing run is committed first, so the command becomes an undo step of its
			// own.
			EndGathering();
			BeginChange();
			try
			{
				string[] tags;
				if (_InlineCommands.TryGetValue(cmdID, out tags))
				{
					// The current state decides the direction: a format already present is
					// removed, otherwise it is applied.
					ToggleInline(tags, QueryCommandState(cmdID));
					return true;
				}
				switch (command)
				{
					case "justifyleft": SetBlockStyle("text-align", "left"); break;
					case "justifycenter": SetBlockStyle("text-align", "center"); break;
					case "justifyright": SetBlockStyle("text-align", "right"); break;
					case "justifyfull": SetBlockStyle("text-align", "justify"); break;
					// Each indent or outdent moves the left margin by 40 pixels.
					case "indent": ChangeIndent(40); break;
					case "outdent": ChangeIndent(-40); break;
					case "insertorderedlist": ToggleList("ol"); break;
					case "insertunorderedlist": ToggleList("ul"); break;
					case "inserthorizontalrule": ReplaceSelection("<hr />"); break;
					case "formatblock": FormatBlock(Convert.ToString(value, CultureInfo.InvariantCulture)); break;
					case "createlink": CreateLink(Convert.ToString(value, CultureInfo.InvariantCulture)); break;
					case "unlink": foreach (HtmlNode a in LinksAtSelection().ToList()) HtmlDomUtils.Unwrap(a); NotifyChanged(); break;
					case "removeformat": RemoveFormat(); break;
					case "delete": DeleteSelectionOrNext(); break;
					default: return false;
				}
				return true;
			}
			finally
			{
				EndChange();
			}
		}

		/// <summary>
		/// Without a selection an empty element is put at the caret, for the text typed next.
		/// </summary>
		private void ToggleInline(string[] aTags, bool aRemove)
		{
			HtmlPoint start = SelectionStart, end = SelectionEnd;
			if (aRemove)
			{
				var found = new List<HtmlNode>();
				HtmlNode around = HtmlDomUtils.SelfOrAncestor(start.Node, aTags);
				if (around != null) found.Add(around);
				if (!IsCollapsed)
				{
					KeyValuePair<int, int> s = KeyOf(start), e = KeyOf(end);
					found.AddRange(HtmlDomUtils.SelfAndDescendants(BodyNode).Where(n => aTags.Contains(n.Name) && Intersects(n, s, e)));
				}
				// Positions are saved as linear offsets because unwrapping replaces the nodes the
				// anchor and focus point into.
				int a = LinearOf(_Anchor), f = LinearOf(_Focus);
				foreach (HtmlNode node in found.Distinct().ToList())
				{
					// A node no longer attached to the tree is skipped.
					if (IsAttached(node)) HtmlDomUtils.Unwrap(node);
				}
				NotifyChanged();
				SetSelection(PointOfLinear(a), PointOfLinear(f));
				return;
			}
			if (IsCollapsed)
			{
				HtmlNode parent, before;
				// With only a caret, an empty element is inserted at the split point and the caret
				// is put inside it, so that the next typed text gets the format.
				SplitAt(start, out parent, out before);
				HtmlNode element = _Doc.CreateElement(aTags[0]);
				parent.InsertBefore(element, before);
				NotifyChanged();
				SetCaret(new HtmlPoint(element, 0));
				return;
			}
			WrapSegments(start, end, () => _Doc.CreateElement(aTags[0]));
		}

		/// <summary>
		/// Puts every part of text in the range into an element of its own, then selects the parts.
		/// </summary>
		private void WrapSegments(HtmlPoint aStart, HtmlPoint aEnd, Func<HtmlNode> aCreate)
		{
			// Each segment is a text node with a start and end offset; each is wrapped on its own,
			// so that a range spanning several blocks keeps the block structure.
			List<Tuple<HtmlNode, int, int>> segments = TextSegments(aStart, aEnd);
			if (segments.Count == 0) return;
			HtmlNode first = null, last = null;
			foreach (var segment in segments)
			{
				HtmlNode text = IsolateSegment(segment.Item1, segment.Item2, segment.Item3);
				HtmlNode wrapper = aCreate();
				text.ParentNode.InsertBefore(wrapper, text);
				text.Remove();
				wrapper.AppendChild(text);
				if (first == null) first = text;
				last = text;
			}
			NotifyChanged();
			// Selects from the start of the first wrapped text to the end of the last.
			SetSelection(new HtmlPoint(first, 0), new HtmlPoint(last, HtmlDomUtils.TextOf(last).Length));
		}

		/// <summary>
		/// The blocks the selection touches; inline content lying right in the body or a cell is
		/// put into a paragraph first.
		/// </summary>
		private List<HtmlNode> SelectedBlocks()
		{
			var blocks = new List<HtmlNode>();
			List<HtmlNode> texts = TextSegments(SelectionStart, SelectionEnd).Select(t => t.Item1).ToList();
			// With no text in the range, the block of the caret's node is used.
			if (texts.Count == 0) texts.Add(SelectionStart.Node);
			foreach (HtmlNode text in texts)
			{
				HtmlNode block = BlockOf(text);
				// Inline content directly in the body or a cell is put into a paragraph, so that a
				// block style affects only that run and not the whole body or cell.
				if (block == BodyNode || block.Name == "td" || block.Name == "th")
					block = WrapInlineRun(text);
				if (!blocks.Contains(block)) blocks.Add(block);
			}
			return blocks;
		}

		/// <summary>
		/// Puts the inline nodes around aNode (up to the neighbouring blocks) into a new paragraph.
		/// </summary>
		private HtmlNode WrapInlineRun(HtmlNode aNode)
		{
			HtmlNode container = BlockOf(aNode);
			HtmlNode child = aNode;
			while (child.ParentNode != container) child = child.ParentNode;
			HtmlNode from = child, to = child;
			while (from.PreviousSibling != null && !HtmlDomUtils.IsBlock(from.PreviousSibling)) from = from.PreviousSibling;
			while (to.NextSibling != null && !HtmlDomUtils.IsBlock(to.NextSibling)) to = to.NextSibling;
			HtmlNode paragraph = _Doc.CreateElement("p");
			container.InsertBefore(paragraph, from);
			for (HtmlNode n = from; ;)
			{
				// The next sibling is read before Remove, which detaches the node from its
				// siblings.
				HtmlNode next = n.NextSibling;
				n.Remove();
				paragraph.AppendChild(n);
				if (n == to) break;
				n = next;
			}
			return paragraph;
		}

		private void SetBlockStyle(string aProperty, string aValue)
		{
			foreach (HtmlNode block in SelectedBlocks())
			{
				// The align attribute is removed so that only the style says how the block is
				// aligned.
				HtmlDomUtils.RemoveAttribute(block, "align");
				((IHTMLElement)Wrap(block)).style.SetAttribute(aProperty, aValue);
			}
			NotifyChanged();
		}

		private void ChangeIndent(int aStep)
		{
			foreach (HtmlNode block in SelectedBlocks())
			{
				IHTMLStyle style = ((IHTMLElement)Wrap(block)).style;
				string current = style.GetAttribute("margin-left") ?? "0";
				int value;
				// Only the leading digits are read: "40px" gives 40, "2em" gives 2 and ignores the
				// unit, and if nothing can be parsed the value stays 0.
				int.TryParse(new string(current.TakeWhile(char.IsDigit).ToArray()), NumberStyles.Integer, CultureInfo.InvariantCulture, out value);
				value = Math.Max(0, value + aStep);
				// Outdent does not go below 0, and at 0 the property is given null instead of
				// "0px".
				style.SetAttribute("margin-left", value == 0 ? null : value.ToString(CultureInfo.InvariantCulture) + "px");
			}
			NotifyChanged();
		}

		private void ToggleList(string aListTag)
		{
			HtmlNode list = HtmlDomUtils.Ancestor(SelectionStart.Node, "ol", "ul");
			int a = LinearOf(_Anchor), f = LinearOf(_Focus);
			// Same list type: the list is removed and each li becomes a p before where it stood;
			// children other than li go with the list.
			if (list != null && list.Name == aListTag)
			{
				foreach (HtmlNode item in list.ChildNodes.ToList())
				{
					if (item.Name == "li")
					{
						HtmlNode paragraph = _Doc.CreateElement("p");
						foreach (HtmlNode child in item.ChildNodes.ToList()) { child.Remove(); paragraph.AppendChild(child); }
						list.ParentNode.InsertBefore(paragraph, list);
					}
				}
				list.Remove();
			}
			else if (list != null)
			{
				HtmlNode other = _Doc.CreateElement(aListTag);
				foreach (HtmlAttribute attribute in list.Attributes) other.Attributes.Append(attribute.Name, attribute.Value);
				foreach (HtmlNode child in list.ChildNodes.ToList()) { child.Remove(); other.AppendChild(child); }
				list.ParentNode.ReplaceChild(other, list);
			}
			else
			{
				// Outside a list, each selected block becomes an li of a new list inserted before
				// the first block.
				List<HtmlNode> blocks = SelectedBlocks();
				HtmlNode newList = _Doc.CreateElement(aListTag);
				blocks[0].ParentNode.InsertBefore(newList, blocks[0]);
				foreach (HtmlNode block in blocks)
				{
					HtmlNode item = _Doc.CreateElement("li");
					foreach (HtmlNode child in block.ChildNodes.ToList()) { child.Remove(); item.AppendChild(child); }
					newList.AppendChild(item);
					block.Remove();
				}
			}
			NotifyChanged();
			SetSelection(PointOfLinear(a), PointOfLinear(f));
		}

		private void FormatBlock(string aTag)
		{
			// Brackets and a slash are stripped and the case is lowered, so "<H2>" gives "h2"; an
			// empty or null tag changes nothing.
			string tag = (aTag ?? string.Empty).Trim().Trim('<', '>', '/').Trim().ToLowerInvariant();
			if (tag.Length == 0) return;
			int a = LinearOf(_Anchor), f = LinearOf(_Focus);
			foreach (HtmlNode block in SelectedBlocks())
			{
				if (block.Name == tag) continue;
				// List items, cells and the body are never renamed.
				if (block.Name == "li" || block.Name == "td" || block.Name == "th" || block == BodyNode)
					continue;
				HtmlNode renamed = _Doc.CreateElement(tag);
				foreach (HtmlAttribute attribute in block.Attributes) renamed.Attributes.Append(attribute.Name, attribute.Value);
				foreach (HtmlNode child in block.ChildNodes.ToList()) { child.Remove(); renamed.AppendChild(child); }
				block.ParentNode.ReplaceChild(renamed, block);
			}
			NotifyChanged();
			SetSelection(PointOfLinear(a), PointOfLinear(f));
		}

		internal IEnumerable<HtmlNode> LinksAtSelection()
		{
			var links = new List<HtmlNode>();
			// A selected control is looked at instead of the selection start when searching for a
			// surrounding link.
			HtmlNode around = HtmlDomUtils.SelfOrAncestor(_Control ?? SelectionStart.Node, "a");
			if (around != null) links.Add(around);
			if (!IsCollapsed)
			{
				KeyValuePair<int, int> s = KeyOf(SelectionStart), e = KeyOf(SelectionEnd);
				links.AddRange(HtmlDomUtils.SelfAndDescendants(BodyNode).Where(n => n.Name == "a" && Intersects(n, s, e)));
			}
			return links.Distinct();
		}

		/// <summary>
		/// A link to aUrl on the selection; inside a link its address changes; at a caret the
		/// address itself is put in as the link's text.
		/// </summary>
		private void CreateLink(string aUrl)
		{
			if (string.IsNullOrEmpty(aUrl)) return;
			HtmlNode around = HtmlDomUtils.SelfOrAncestor(_Control ?? SelectionStart.Node, "a");
			if (around != null)
			{
				HtmlDomUtils.SetAttribute(around, "href", aUrl);
				NotifyChanged();
				return;
			}
			// A selected control is wrapped in a new link and selected again afterwards.
			if (_Control != null)
			{
				HtmlNode link = _Doc.CreateElement("a");
				HtmlDomUtils.SetAttribute(link, "href", aUrl);
				_Control.ParentNode.InsertBefore(link, _Control);
				HtmlNode control = _Control;
				control.Remove();
				link.AppendChild(control);
				NotifyChanged();
				SelectControl(control);
				return;
			}
			if (IsCollapsed)
			{
				// The URL is encoded separately for the attribute and for the link text.
				HtmlPoint after = InsertHtmlAt(SelectionStart, "<a href=\"" + HtmlDomUtils.EncodeAttribute(aUrl) + "\">" + HtmlDomUtils.EncodeText(aUrl) + "</a>");
				SetCaret(after);
				return;
			}
			WrapSegments(SelectionStart, SelectionEnd, () =>
			{
				HtmlNode link = _Doc.CreateElement("a");
				HtmlDomUtils.SetAttribute(link, "href", aUrl);
				return link;
			});
		}

		/// <summary>
		/// Also covers font and span, which no inline command creates.
		/// </summary>
		private static readonly string[] _FormatTags = { "b", "strong", "i", "em", "u", "strike", "s", "del", "sup", "sub", "font", "span" };

		private void RemoveFormat()
		{
			if (IsCollapsed) return;
			int a = LinearOf(_Anchor), f = LinearOf(_Focus);
			KeyValuePair<int, int> s = KeyOf(SelectionStart), e = KeyOf(SelectionEnd);
			foreach (HtmlNode node in HtmlDomUtils.SelfAndDescendants(BodyNode).Where(n => _FormatTags.Contains(n.Name) && Intersects(n, s, e)).ToList())
			{
				// Elements marked contenteditable false keep their formatting.
				if (node.GetAttributeValue("contenteditable", "").Equals("false", StringComparison.OrdinalIgnoreCase)) continue;
				HtmlDomUtils.Unwrap(node);
			}
			NotifyChanged();
			SetSelection(PointOfLinear(a), PointOfLinear(f));
		}

		#endregion

		#region selection editing (used by the editor's surface and the ranges)

		/// <summary>
		/// Deletes the selection (or the selected control); the caret stays where it began.
		/// </summary>
		internal void DeleteSelection()
		{
			if (_Control != null)
			{
				HtmlNode control = _Control;
				HtmlNode parent = control.ParentNode;
				// The index is kept so that the caret lands where the control was, bounded by the
				// parent's remaining child count.
				int index = parent.ChildNodes.IndexOf(control);
				_Control = null;
				control.Remove();
				NotifyChanged();
				SetCaret(Normalize(new HtmlPoint(parent, Math.Min(index, parent.ChildNodes.Count))));
				return;
			}
			if (IsCollapsed) return;
			HtmlPoint start = SelectionStart, end = SelectionEnd;
			// DeleteRange returns the point where the range was, and the caret is put there.
			SetCaret(DeleteRange(start, end));
		}

		/// <summary>
		/// Replaces the selection with markup and puts the caret after it.
		/// </summary>
		internal void ReplaceSelection(string aHtml)
		{
			BeginChange();
			try
			{
				DeleteSelection();
				// After DeleteSelection the focus is the collapsed caret, so the markup goes where
				// the selection began.
				SetCaret(InsertHtmlAt(_Focus, aHtml));
			}
			finally
			{
				EndChange();
			}
		}

		private void DeleteSelectionOrNext()
		{
			if (!IsCollapsed)
			{
				DeleteSelection();
				return;
			}
			HtmlPoint next = StepForward(_Focus);
			// At the end of the document StepForward gives null and nothing is deleted.
			if (next != null) SetCaret(DeleteRange(_Focus, next));
		}

		/// <summary>
		/// Types text at the caret (replacing the selection).
		/// </summary>
		internal void TypeText(string aText)
		{
			BeginChange();
			try
			{
				DeleteSelection();
				HtmlPoint caret = _Focus;
				// Inside text the string gets the characters at the offset: "abc" at offset 1 with
				// "X" gives "aXbc" and the caret at 2.
				if (caret.IsText)
				{
					string value = HtmlDomUtils.TextOf(caret.Node);
					HtmlDomUtils.SetText(caret.Node, value.Insert(caret.Offset, aText));
					NotifyChanged();
					SetCaret(new HtmlPoint(caret.Node, caret.Offset + aText.Length));
					return;
				}
				HtmlNode parent = caret.Node;
				// No text is put directly into atoms or table structure elements.
				if (HtmlDomUtils.IsAtom(parent) || parent.Name == "table" || parent.Name == "tr" || parent.Name == "tbody") return;
				HtmlNode text = _Doc.CreateTextNode(HtmlDomUtils.EncodeText(aText));
				if (caret.Offset < parent.ChildNodes.Count)
					parent.InsertBefore(text, parent.ChildNodes[caret.Offset]);
				else
					parent.AppendChild(text);
				NotifyChanged();
				SetCaret(new HtmlPoint(text, aText.Length));
			}
			finally
			{
				EndChange();
			}
		}

		/// <summary>
		/// Enter: the paragraph (list item, heading...) is split at the caret; outside of one a line
		/// break is put in.
		/// </summary>
		internal void InsertParagraph()
		{
			BeginChange();
			try
			{
				DeleteSelection();
				HtmlNode block = BlockOf(_Focus.Node);
				// In the body, a cell, or a div that holds blocks there is no paragraph to split,
				// so a line break is inserted instead.
				if (block == BodyNode || block.Name == "td" || block.Name == "th" || block.Name == "div" && block.ChildNodes.Any(HtmlDomUtils.IsBlock))
				{
					SetCaret(InsertHtmlAt(_Focus, "<br />"));
					return;
				}
				HtmlNode parent, before;
				SplitAt(_Focus, out parent, out before);
				HtmlNode right = SplitAncestor(block, parent, before);
				// An empty second half of a heading (h1 to h6) becomes a p, so Enter at the end of
				// a heading continues with normal text.
				if (!HtmlDomUtils.HasContent(right) && block.Name.Length == 2 && block.Name[0] == 'h')
				{
					HtmlNode paragraph = _Doc.CreateElement("p");
					right.ParentNode.ReplaceChild(paragraph, right);
					right = paragraph;
				}
				NotifyChanged();
				HtmlNode text = VisibleTextNodes(right).FirstOrDefault();
				// The caret goes to the start of the new block's first visible text, or into its
				// deepest first element when it has none.
				SetCaret(text != null ? new HtmlPoint(text, 0) : new HtmlPoint(DeepestFirstElement(right), 0));
			}
			finally
			{
				EndChange();
			}
		}

		private static HtmlNode DeepestFirstElement(HtmlNode aNode)
		{
			HtmlNode n = aNode;
			while (n.FirstChild != null && n.FirstChild.NodeType == HtmlNodeType.Element && !HtmlDomUtils.IsAtom(n.FirstChild)) n = n.FirstChild;
			return n;
		}

		/// <summary>
		/// Backspace: the selection, or what is just before the caret (a character, an image, a
		/// line break, or the border to the previous paragraph) is deleted.
		/// </summary>
		internal void DeleteBackward()
		{
			if (!IsCollapsed)
			{
				DeleteSelection();
				return;
			}
			HtmlPoint previous = StepBackward(_Focus);
			if (previous != null) SetCaret(DeleteRange(previous, _Focus));
		}

		internal void DeleteForward()
		{
			DeleteSelectionOrNext();
		}

		/// <summary>
		/// The place one step (a character, an atom or a block border) before the point.
		/// </summary>
		internal HtmlPoint StepBackward(HtmlPoint aPoint)
		{
			if (aPoint.IsText && aPoint.Offset > 0) return new HtmlPoint(aPoint.Node, aPoint.Offset - 1);
			KeyValuePair<int, int> key = KeyOf(aPoint);
			HtmlNode prevText = null;
			HtmlNode lastAtom = null;
			// Walks nodes in document order until one starts at or after the point; of the nodes
			// ending before it, the nearest text or atom wins, a later text clearing an earlier
			// atom.
			foreach (HtmlNode n in HtmlDomUtils.SelfAndDescendants(BodyNode))
			{
				if (CompareKeys(KeyBefore(n), key) >= 0) break;
				if (CompareKeys(KeyAfter(n), key) > 0) continue;
				if (IsVisibleText(n) && HtmlDomUtils.TextOf(n).Length > 0) { prevText = n; lastAtom = null; }
				else if (HtmlDomUtils.IsAtom(n)) lastAtom = n;
			}
			// An atom is deleted by stepping back to the position just before it in its parent.
			if (lastAtom != null) return new HtmlPoint(lastAtom.ParentNode, lastAtom.ParentNode.ChildNodes.IndexOf(lastAtom));
			if (prevText == null) return null;
			int length = HtmlDomUtils.TextOf(prevText).Length;
			// In the same block the step is one character back; from another block it is the end
			// of that text, so that deleting the range removes only the border and joins the
			// blocks.
			return BlockOf(prevText) == BlockOf(aPoint.Node) ? new HtmlPoint(prevText, length - 1) : new HtmlPoint(prevText, length);
		}

		/// <summary>
		/// The place one step after the point.
		/// </summary>
		internal HtmlPoint StepForward(HtmlPoint aPoint)
		{
			if (aPoint.IsText && aPoint.Offset < HtmlDomUtils.TextOf(aPoint.Node).Length) return new HtmlPoint(aPoint.Node, aPoint.Offset + 1);
			KeyValuePair<int, int> key = KeyOf(aPoint);
			foreach (HtmlNode n in HtmlDomUtils.SelfAndDescendants(BodyNode))
			{
				// Skips the point's own node and nodes starting before the point.
				if (n == aPoint.Node || CompareKeys(KeyBefore(n), key) < 0) continue;
				if (HtmlDomUtils.IsAtom(n)) return new HtmlPoint(n.ParentNode, n.ParentNode.ChildNodes.IndexOf(n) + 1);
				if (IsVisibleText(n) && HtmlDomUtils.TextOf(n).Length > 0)
					return BlockOf(n) == BlockOf(aPoint.Node) ? new HtmlPoint(n, 1) : new HtmlPoint(n, 0);
			}
			return null;
		}

		#endregion
	}
}
