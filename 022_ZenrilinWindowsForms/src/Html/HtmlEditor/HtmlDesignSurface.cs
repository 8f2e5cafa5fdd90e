/*
 * Draws the editor's document and turns mouse and keys into selection changes and edits. The
 * laid-out document is cached in _Layout and built again on the next read of Layout after
 * InvalidateLayout or a resize. Painting, hit testing and caret movement all work on that layout's
 * boxes, text runs and caret stops. Clicks and drags map to caret stops and then to document
 * points. Key handling and typing pass edits to the editor's EditAction. _PreferredX carries the
 * caret's column across Up and Down presses, and _MouseSelecting carries a drag from mouse down to
 * mouse up.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;
using HtmlAgilityPack;

namespace Zenrilin.Windows.Forms.Html.HtmlEditor
{
	/// <summary>
	/// The design view of an HtmlEditor: draws the laid-out document with its selection and caret,
	/// and turns mouse and keys into selection changes and edits of the document.
	/// </summary>
	internal class HtmlDesignSurface : ScrollableControl
	{
		private readonly HtmlEditor _Editor;
		private HtmlLayout _Layout;
		private bool _LayoutValid;
		/// <summary>
		/// True from a left-button press that placed the caret until mouse up; only then does
		/// OnMouseMove extend the selection.
		/// </summary>
		private bool _MouseSelecting;
		/// <summary>
		/// Column the caret keeps over a run of Up/Down presses, so it returns to that x on lines
		/// long enough; -1 means none, and clicks, Left, Right, Home and End reset it.
		/// </summary>
		private float _PreferredX = -1;
		private bool _CaretVisible = true;
		/// <summary>
		/// Toggles _CaretVisible and repaints only the caret strip; it runs only while the surface
		/// has focus.
		/// </summary>
		private readonly Timer _CaretTimer = new Timer { Interval = 530 };

		internal HtmlDesignSurface(HtmlEditor aEditor)
		{
			_Editor = aEditor;
			SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.Selectable, true);
			AutoScroll = true;
			TabStop = true;
			Cursor = Cursors.IBeam;
			_CaretTimer.Tick += (s, e) => { _CaretVisible = !_CaretVisible; InvalidateCaret(); };
		}

		private HTMLDocument Document
		{
			get { return _Editor.Document; }
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				_CaretTimer.Dispose();
				if (_Layout != null) _Layout.Dispose();
			}
			base.Dispose(disposing);
		}

		internal void InvalidateLayout()
		{
			_LayoutValid = false;
			Invalidate();
		}

		internal HtmlLayout Layout
		{
			get
			{
				// Built on demand: the old layout is disposed and the new one laid out at the
				// client width less a scroll bar, never under 60 px (300 wide gives 283, 50 wide
				// gives 60). The scroll height then follows the layout's height.
				if (!_LayoutValid || _Layout == null)
				{
					if (_Layout != null) _Layout.Dispose();
					_Layout = new HtmlLayout(Document);
					_Layout.Run(_Editor.BaseLook(), Math.Max(60, ClientSize.Width - SystemInformation.VerticalScrollBarWidth));
					_LayoutValid = true;
					AutoScrollMinSize = new Size(0, (int)Math.Ceiling(_Layout.Height));
				}
				return _Layout;
			}
		}

		protected override void OnResize(EventArgs e)
		{
			// Only marks the layout stale; ResizeRedraw repaints, and the paint rebuilds it at the
			// new width.
			_LayoutValid = false;
			base.OnResize(e);
		}

		protected override void OnGotFocus(EventArgs e)
		{
			base.OnGotFocus(e);
			_CaretVisible = true;
			_CaretTimer.Start();
			Invalidate();
		}

		protected override void OnLostFocus(EventArgs e)
		{
			base.OnLostFocus(e);
			_CaretTimer.Stop();
			Invalidate();
		}

		private void InvalidateCaret()
		{
			HtmlCaretStop stop = StopOf(Document.Focus);
			if (stop == null) return;
			// AutoScrollPosition is negative when scrolled, so adding it turns layout coordinates
			// into client ones; the strip runs from 2 px left of the caret to 3 px right, with a
			// pixel spare above and below.
			Invalidate(new Rectangle((int)stop.X - 2 + AutoScrollPosition.X, (int)stop.Top - 1 + AutoScrollPosition.Y, 5, (int)stop.Height + 3));
		}

		#region painting

		protected override void OnPaint(PaintEventArgs e)
		{
			// Boxes are painted first, then text runs with their selection highlight, and the
			// control outline or caret last so they stay on top.
			HtmlLayout layout = Layout;
			Graphics g = e.Graphics;
			g.Clear(_Editor.ShownBackColor);
			g.TranslateTransform(AutoScrollPosition.X, AutoScrollPosition.Y);
			g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;
			HTMLDocument document = Document;

			// Selection keys are computed once per paint and compared with each atom box and run
			// below.
			KeyValuePair<int, int> selStart = document.KeyOf(document.SelectionStart);
			KeyValuePair<int, int> selEnd = document.KeyOf(document.SelectionEnd);
			// A caret or a selected control gets no highlight; the control is outlined instead.
			bool hasSelection = !document.IsCollapsed && document.ControlNode == null;

			foreach (HtmlBox box in layout.Boxes)
			{
				if (!box.Fill.IsEmpty)
					using (var brush = new SolidBrush(box.Fill)) g.FillRectangle(brush, box.Rect);
				if (box.IsRule)
				{
					float y = box.Rect.Top + box.Rect.Height / 2;
					g.DrawLine(Pens.Gray, box.Rect.Left, y, box.Rect.Right, y);
				}
				if (!box.Border.IsEmpty)
				{
					using (var pen = new Pen(box.Border) { DashStyle = box.Dashed ? DashStyle.Dash : DashStyle.Solid })
						g.DrawRectangle(pen, box.Rect.X, box.Rect.Y, Math.Max(1, box.Rect.Width - 1), Math.Max(1, box.Rect.Height - 1));
				}
				if (box.Label != null && box.Rect.Width > 8)
					g.DrawString(box.Label, Font, Brushes.DimGray, box.Rect, HtmlLayout.Format);
				if (box.Marker != null)
					using (var brush = new SolidBrush(box.MarkerColor)) g.DrawString(box.Marker, box.MarkerFont, brush, box.Rect.X, box.Rect.Y, HtmlLayout.Format);
				// An atom box is tinted only when its whole node lies inside the selection: start
				// at or before the node and its end at or before the selection end.
				if (box.IsAtom && hasSelection && box.Node.ParentNode != null
					&& HTMLDocument.CompareKeys(selStart, document.KeyBefore(box.Node)) <= 0 && HTMLDocument.CompareKeys(document.KeyAfter(box.Node), selEnd) <= 0)
					using (var brush = new SolidBrush(Color.FromArgb(90, SystemColors.Highlight))) g.FillRectangle(brush, box.Rect);
				if (document.ControlNode != null && HtmlDomUtils.IsAncestorOf(document.ControlNode, box.Node) && box.Node == document.ControlNode)
					using (var pen = new Pen(Color.Black) { DashStyle = DashStyle.Dot }) g.DrawRectangle(pen, box.Rect.X - 1, box.Rect.Y - 1, box.Rect.Width + 1, box.Rect.Height + 1);
			}

			foreach (HtmlTextRun run in layout.Runs)
			{
				if (!run.Back.IsEmpty)
					using (var brush = new SolidBrush(run.Back)) g.FillRectangle(brush, run.Rect);
				if (hasSelection)
				{
					// Clips the selection to this run's character range; CharX is indexed from
					// run.Start, so both values stay between Start and End.
					int from = SelectedFrom(run, selStart, document), to = SelectedTo(run, selEnd, document);
					if (to > from)
					{
						float x1 = run.Rect.X + run.CharX[from - run.Start], x2 = run.Rect.X + run.CharX[to - run.Start];
						g.FillRectangle(SystemBrushes.Highlight, x1, run.Rect.Y, Math.Max(1, x2 - x1), run.Rect.Height);
					}
				}
				if (run.Display.Length > 0)
					using (var brush = new SolidBrush(run.Color)) g.DrawString(run.Display, run.Font, brush, run.Rect.X, run.Rect.Y, HtmlLayout.Format);
			}

			// The control outline wraps every box and run BoundsOf finds, 2 px out; the caret
			// shows only while focused, in the visible blink phase and in design mode.
			if (document.ControlNode != null)
			{
				RectangleF bounds = BoundsOf(document.ControlNode);
				if (!bounds.IsEmpty)
					using (var pen = new Pen(Color.Black) { DashStyle = DashStyle.Dot }) g.DrawRectangle(pen, bounds.X - 2, bounds.Y - 2, bounds.Width + 3, bounds.Height + 3);
			}
			else if (Focused && _CaretVisible && _Editor.IsDesignMode)
			{
				HtmlCaretStop stop = StopOf(document.Focus);
				if (stop != null) g.DrawLine(Pens.Black, stop.X, stop.Top, stop.X, stop.Top + stop.Height);
			}
		}

		/// <summary>
		/// Compares the selection start with the key before the run's text node. A start in an
		/// earlier node, or at or before run.Start in this node, gives Start; a later node gives
		/// End, which selects nothing. Otherwise the offset is clamped to End. For a run over
		/// characters 5 to 12, a start offset of 8 gives 8, and an offset of 3 gives 5.
		/// </summary>
		private static int SelectedFrom(HtmlTextRun aRun, KeyValuePair<int, int> aStart, HTMLDocument aDocument)
		{
			KeyValuePair<int, int> before = aDocument.KeyBefore(aRun.Node);
			if (aStart.Key < before.Key || (aStart.Key == before.Key && aStart.Value <= aRun.Start)) return aRun.Start;
			if (aStart.Key > before.Key) return aRun.End;
			return Math.Min(aRun.End, aStart.Value);
		}

		/// <summary>
		/// Mirror of SelectedFrom: an end in a later node or at or past run.End gives End, an
		/// earlier node gives Start, otherwise the offset raised to at least Start.
		/// </summary>
		private static int SelectedTo(HtmlTextRun aRun, KeyValuePair<int, int> aEnd, HTMLDocument aDocument)
		{
			KeyValuePair<int, int> before = aDocument.KeyBefore(aRun.Node);
			if (aEnd.Key > before.Key || (aEnd.Key == before.Key && aEnd.Value >= aRun.End)) return aRun.End;
			if (aEnd.Key < before.Key) return aRun.Start;
			return Math.Max(aRun.Start, aEnd.Value);
		}

		/// <summary>
		/// The area an element takes (all its runs and boxes).
		/// </summary>
		internal RectangleF BoundsOf(HtmlNode aNode)
		{
			// Empty when no box or run matches, and OnPaint then draws no outline.
			RectangleF bounds = RectangleF.Empty;
			foreach (HtmlBox box in Layout.Boxes.Where(b => HtmlDomUtils.IsAncestorOf(aNode, b.Node)))
				bounds = bounds.IsEmpty ? box.Rect : RectangleF.Union(bounds, box.Rect);
			foreach (HtmlTextRun run in Layout.Runs.Where(r => HtmlDomUtils.IsAncestorOf(aNode, r.Node)))
				bounds = bounds.IsEmpty ? run.Rect : RectangleF.Union(bounds, run.Rect);
			return bounds;
		}

		#endregion

		#region caret stops

		/// <summary>
		/// Where the caret shows for a point: its own stop, else the first stop after it.
		/// </summary>
		internal HtmlCaretStop StopOf(HtmlPoint aPoint)
		{
			// Lookup order: a stop for this exact point, then one for its Normalize form, then the
			// first stop at or after it in document order, then the last stop.
			if (aPoint == null) return null;
			List<HtmlCaretStop> stops = Layout.Stops;
			HtmlCaretStop exact = stops.LastOrDefault(s => s.Point.Equals(aPoint));
			if (exact != null) return exact;
			HtmlPoint normalized = Document.Normalize(aPoint);
			exact = stops.LastOrDefault(s => s.Point.Equals(normalized));
			if (exact != null) return exact;
			KeyValuePair<int, int> key = Document.KeyOf(aPoint);
			return stops.FirstOrDefault(s => HTMLDocument.CompareKeys(Document.KeyOf(s.Point), key) >= 0) ?? stops.LastOrDefault();
		}

		private HtmlCaretStop StopAt(Point aClientPoint)
		{
			// Client coordinates become layout coordinates. Stops on the line that holds y win,
			// nearest in x. Otherwise it takes the stops whose top or bottom edge is within 0.5 px
			// of the closest edge and picks the nearest in x, so a click below the text lands on
			// the last line.
			float x = aClientPoint.X - AutoScrollPosition.X, y = aClientPoint.Y - AutoScrollPosition.Y;
			List<HtmlCaretStop> stops = Layout.Stops;
			if (stops.Count == 0) return null;
			HtmlCaretStop onLine = stops.Where(s => y >= s.Top && y < s.Top + s.Height).OrderBy(s => Math.Abs(s.X - x)).FirstOrDefault();
			if (onLine != null) return onLine;
			float bestDy = stops.Min(s => Math.Min(Math.Abs(s.Top - y), Math.Abs(s.Top + s.Height - y)));
			return stops.Where(s => Math.Min(Math.Abs(s.Top - y), Math.Abs(s.Top + s.Height - y)) <= bestDy + 0.5f).OrderBy(s => Math.Abs(s.X - x)).First();
		}

		/// <summary>
		/// The element under the mouse (the innermost run's or box's node).
		/// </summary>
		private HtmlNode NodeAt(Point aClientPoint)
		{
			PointF p = new PointF(aClientPoint.X - AutoScrollPosition.X, aClientPoint.Y - AutoScrollPosition.Y);
			// Priority: the last atom box under the point, then a text run's parent element, then
			// the last box of any kind.
			HtmlBox atom = Layout.Boxes.LastOrDefault(b => b.IsAtom && b.Rect.Contains(p));
			if (atom != null) return atom.Node;
			HtmlTextRun run = Layout.Runs.FirstOrDefault(r => r.Rect.Contains(p));
			if (run != null) return run.Node.ParentNode;
			HtmlBox box = Layout.Boxes.LastOrDefault(b => b.Rect.Contains(p));
			return box == null ? null : box.Node;
		}

		private int IndexOfStop(HtmlCaretStop aStop)
		{
			return Layout.Stops.IndexOf(aStop);
		}

		/// <summary>
		/// Stops on the same line less than 0.5 px from the current x are skipped, so each press
		/// moves the caret visibly; null at either end.
		/// </summary>
		private HtmlCaretStop Neighbour(HtmlCaretStop aStop, int aDirection)
		{
			List<HtmlCaretStop> stops = Layout.Stops;
			int i = IndexOfStop(aStop);
			if (i < 0) return null;
			for (int j = i + aDirection; j >= 0 && j < stops.Count; j += aDirection)
			{
				HtmlCaretStop s = stops[j];
				if (s.Line != aStop.Line || Math.Abs(s.X - aStop.X) > 0.5f) return s;
			}
			return null;
		}

		private HtmlCaretStop OnOtherLine(HtmlCaretStop aStop, int aDirection)
		{
			List<HtmlCaretStop> stops = Layout.Stops;
			float x = _PreferredX >= 0 ? _PreferredX : aStop.X;
			// Line numbers are collected in order so that lines with no stops are never chosen;
			// null above the first or below the last.
			var lines = stops.Select(s => s.Line).Distinct().OrderBy(l => l).ToList();
			int index = lines.IndexOf(aStop.Line) + aDirection;
			if (index < 0 || index >= lines.Count) return null;
			int line = lines[index];
			return stops.Where(s => s.Line == line).OrderBy(s => Math.Abs(s.X - x)).First();
		}

		#endregion

		#region mouse

		protected override void OnMouseDown(MouseEventArgs e)
		{
			// Focus first, which starts the caret blink; every button is reported to the editor
			// before the left-button check.
			Focus();
			base.OnMouseDown(e);
			_Editor.RaiseSurfaceMouse(e, true);
			if (e.Button != MouseButtons.Left) return;
			HtmlNode node = NodeAt(e.Location);
			HtmlNode control = ControlAt(node);
			// Outside design mode, a left click inside a link with a non-empty href follows it,
			// with entities decoded, and does nothing else.
			if (!_Editor.IsDesignMode)
			{
				HtmlNode link = HtmlDomUtils.SelfOrAncestor(node, "a");
				string href = link == null ? null : link.GetAttributeValue("href", null);
				if (!string.IsNullOrEmpty(href))
				{
					_Editor.FollowLink(HtmlEntity.DeEntitize(href));
					return;
				}
			}
			if (control != null)
			{
				Document.SelectControl(control);
				return;
			}
			HtmlCaretStop stop = StopAt(e.Location);
			if (stop == null) return;
			_PreferredX = -1;
			// Shift keeps the existing anchor and moves only the focus.
			if ((ModifierKeys & Keys.Shift) == Keys.Shift)
				Document.SetSelection(Document.Anchor, stop.Point);
			else
				Document.SetCaret(stop.Point);
			_MouseSelecting = true;
			// Capture keeps mouse moves coming while the drag leaves the control.
			Capture = true;
		}

		/// <summary>
		/// An image, rule or element that may not be edited inside (contenteditable="false") is
		/// selected as a whole.
		/// </summary>
		private HtmlNode ControlAt(HtmlNode aNode)
		{
			// Walking up to, but not including, the body overwrites outer each time, so the
			// outermost contenteditable="false" element wins over inner ones.
			HtmlNode outer = null;
			for (HtmlNode n = aNode; n != null && n != Document.BodyNode; n = n.ParentNode)
			{
				if (n.NodeType == HtmlNodeType.Element && string.Equals(n.GetAttributeValue("contenteditable", ""), "false", StringComparison.OrdinalIgnoreCase))
					outer = n;
			}
			if (outer != null) return outer;
			if (aNode != null && aNode.NodeType == HtmlNodeType.Element && (aNode.Name == "img" || aNode.Name == "hr" || aNode.Name == "iframe" || aNode.Name == "input" || aNode.Name == "object"))
				return aNode;
			return null;
		}

		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove(e);
			if (!_MouseSelecting || e.Button != MouseButtons.Left) return;
			HtmlCaretStop stop = StopAt(e.Location);
			if (stop != null) Document.SetSelection(Document.Anchor, stop.Point);
		}

		protected override void OnMouseUp(MouseEventArgs e)
		{
			base.OnMouseUp(e);
			_MouseSelecting = false;
			Capture = false;
			_Editor.RaiseSurfaceMouse(e, false);
		}

		protected override void OnDoubleClick(EventArgs e)
		{
			base.OnDoubleClick(e);
			HtmlPoint caret = Document.Focus;
			// Selects the letters and digits around the caret within its text node; in "foo bar"
			// with the caret at 5, from becomes 4 and to becomes 7, selecting "bar".
			if (Document.ControlNode == null && caret.IsText)
			{
				string text = HtmlDomUtils.TextOf(caret.Node);
				int from = Math.Min(caret.Offset, text.Length), to = from;
				while (from > 0 && char.IsLetterOrDigit(text[from - 1])) from--;
				while (to < text.Length && char.IsLetterOrDigit(text[to])) to++;
				if (to > from) Document.SetSelection(new HtmlPoint(caret.Node, from), new HtmlPoint(caret.Node, to));
			}
			_Editor.RaiseSurfaceDoubleClick();
		}

		#endregion

		#region keys

		protected override bool IsInputKey(Keys keyData)
		{
			// These keys must be marked as input keys, or the form would use them for dialog
			// navigation and OnKeyDown would not see them.
			switch (keyData & Keys.KeyCode)
			{
				case Keys.Left: case Keys.Right: case Keys.Up: case Keys.Down: case Keys.Home: case Keys.End: case Keys.Tab: case Keys.Enter:
				case Keys.PageUp: case Keys.PageDown:
					return true;
			}
			return base.IsInputKey(keyData);
		}

		protected override void OnKeyDown(KeyEventArgs e)
		{
			base.OnKeyDown(e);
			if (e.Handled) return;
			// The editor's BeforeShortcut handlers can cancel a shortcut before DoShortcut runs
			// it.
			if (e.Control || e.Alt || (e.Shift && e.KeyCode == Keys.Insert))
			{
				_Editor.RaiseBeforeShortcut(e);
				if (e.Handled) return;
				if (_Editor.DoShortcut(e))
				{
					e.Handled = true;
					return;
				}
			}
			HTMLDocument document = Document;
			HtmlCaretStop current = StopOf(document.Focus);
			HtmlCaretStop target = null;
			switch (e.KeyCode)
			{
				// Left, Right, Home and End drop the preferred column; Up and Down keep it.
				case Keys.Left: target = current == null ? null : Neighbour(current, -1); _PreferredX = -1; break;
				case Keys.Right: target = current == null ? null : Neighbour(current, 1); _PreferredX = -1; break;
				case Keys.Up: target = current == null ? null : OnOtherLine(current, -1); break;
				case Keys.Down: target = current == null ? null : OnOtherLine(current, 1); break;
				case Keys.Home: target = current == null ? null : Layout.Stops.First(s => s.Line == current.Line); _PreferredX = -1; break;
				case Keys.End: target = current == null ? null : Layout.Stops.Last(s => s.Line == current.Line); _PreferredX = -1; break;
				case Keys.Back: _Editor.EditAction(() => document.DeleteBackward(), true); e.Handled = true; return;
				case Keys.Delete: _Editor.EditAction(() => document.DeleteForward(), true); e.Handled = true; return;
				case Keys.Enter:
					if (e.Shift) _Editor.EditAction(() => document.ReplaceSelection("<br />"), true);
					else _Editor.EditAction(() => document.InsertParagraph(), true);
					e.Handled = true;
					return;
				default: return;
			}
			// Navigation keys count as handled even when there is no stop to move to.
			e.Handled = true;
			_Editor.EndTypingBurst();
			if (target == null) return;
			// The column is recorded from the starting stop on the first vertical move only, after
			// OnOtherLine has already used that stop's x.
			if ((e.KeyCode == Keys.Up || e.KeyCode == Keys.Down) && _PreferredX < 0 && current != null) _PreferredX = current.X;
			if (e.Shift)
				document.SetSelection(document.Anchor, target.Point);
			else
				document.SetCaret(target.Point);
			ScrollToCaret();
		}

		protected override void OnKeyPress(KeyPressEventArgs e)
		{
			base.OnKeyPress(e);
			_Editor.RaiseHtmlKeyPress(e.KeyChar);
			// Backspace, Enter and other control characters are dealt with in OnKeyDown, not here.
			if (e.Handled || char.IsControl(e.KeyChar)) return;
			char c = e.KeyChar;
			HTMLDocument document = Document;
			if (c == ' ')
			{
				HtmlPoint caret = document.Focus;
				bool afterSpace = !caret.IsText || caret.Offset == 0 || char.IsWhiteSpace(HtmlDomUtils.TextOf(caret.Node)[caret.Offset - 1]);
				if (afterSpace) c = '\u00A0';
			}
			string typed = c.ToString();
			_Editor.EditAction(() => document.TypeText(typed), false);
			e.Handled = true;
		}

		internal void ScrollToCaret()
		{
			HtmlCaretStop stop = StopOf(Document.Focus);
			if (stop == null) return;
			// Scrolls only vertically: a caret above the view goes to its top, one below it sits 4
			// px above the bottom edge.
			int top = (int)stop.Top, bottom = (int)(stop.Top + stop.Height);
			int viewTop = -AutoScrollPosition.Y, viewBottom = viewTop + ClientSize.Height;
			if (top < viewTop) AutoScrollPosition = new Point(0, top);
			else if (bottom > viewBottom) AutoScrollPosition = new Point(0, bottom - ClientSize.Height + 4);
		}

		#endregion
	}
}
