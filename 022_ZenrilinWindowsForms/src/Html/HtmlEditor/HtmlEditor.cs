using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Windows.Forms;
using HtmlAgilityPack;

namespace Zenrilin.Windows.Forms.Html.HtmlEditor
{
	/// <summary>
	/// An HTML editor and viewer. It holds an HTMLDocument (the editor's own document model) and
	/// shows it on a design surface drawn by the control itself, or, with ShowSource, as its markup
	/// in a text box. With IsDesignMode the document is edited: typing, the selection, the
	/// document's commands (HtmlDocument2.ExecCommand), InsertText / SelectedHtml; without it the
	/// document is only shown and its links are followed (BeforeNavigate, LoadUrl).
	/// </summary>
	[DefaultEvent("ContentChanged")]
	public class HtmlEditor : UserControl
	{
		private readonly HTMLDocument _Document = new HTMLDocument();
		private readonly HtmlDesignSurface _Surface;
		private readonly TextBox _SourceBox;
		private readonly HtmlComposeSettings _ComposeSettings;
		private readonly List<IHTMLTableCell> _HighlightedCells = new List<IHTMLTableCell>();
		private bool _IsDesignMode;
		private bool _ReadOnly;
		private bool _ShowSource;
		private bool _Loading;
		private object _External;

		public HtmlEditor()
		{
			_ComposeSettings = new HtmlComposeSettings(this);
			_Surface = new HtmlDesignSurface(this) { Dock = DockStyle.Fill };
			_SourceBox = new TextBox { Dock = DockStyle.Fill, Multiline = true, ScrollBars = ScrollBars.Both, WordWrap = false, Visible = false, AcceptsTab = true, AcceptsReturn = true };
			_SourceBox.Font = new Font(FontFamily.GenericMonospace, 9f);
			Controls.Add(_Surface);
			Controls.Add(_SourceBox);

			_Surface.DragOver += (s, e) => { MoveCaretTo(e.X, e.Y); if (EditorDragOver != null) EditorDragOver(this, e); };
			_Surface.DragDrop += (s, e) => { if (EditorDragDrop != null) EditorDragDrop(this, e); };
			_Document.Changed += Document_Changed;
			_Document.SelectionChanged += Document_SelectionChanged;
			_Document.RuntimeStyleChanged += (s, e) => _Surface.InvalidateLayout();
			UpdateEditable();
			IsContextMenuEnabled = true;
		}

		#region events

		/// <summary>
		/// The content of the document changed (by typing, a command or the document model); not
		/// raised by loading a document.
		/// </summary>
		public event EventHandler ContentChanged;

		public event EventHandler<HtmlUpdateUIEventArgs> UpdateUI;

		public event EventHandler<HtmlEventArgs> HtmlEvent;

		public event EventHandler<HtmlKeyPressEventArgs> HtmlKeyPress;

		public event ReadyStateChangedHandler ReadyStateChanged;

		public event BeforeShortcutEventHandler BeforeShortcut;

		public event BeforeNavigateEventHandler BeforeNavigate;

		public event DragEventHandler EditorDragOver;

		public event DragEventHandler EditorDragDrop;

		private void Document_Changed(object sender, EventArgs e)
		{
			_Surface.InvalidateLayout();
			if (_Loading) return;
			if (ContentChanged != null) ContentChanged(this, EventArgs.Empty);
			RaiseUpdateUI();
		}

		private void Document_SelectionChanged(object sender, EventArgs e)
		{
			_Surface.Invalidate();
			if (_Loading) return;
			if (HtmlEvent != null)
			{
				HtmlNode element = _Document.ControlNode ?? HTMLDocument.ElementOf(_Document.Focus);
				HtmlEvent(this, new HtmlEventArgs(new HtmlEventObj("selectionchange", _Document.WrapElement(element), Keys.None, 0)));
			}
			RaiseUpdateUI();
		}

		private void RaiseUpdateUI()
		{
			if (UpdateUI != null) UpdateUI(this, new HtmlUpdateUIEventArgs());
		}

		private void RaiseReadyState(string aState)
		{
			if (ReadyStateChanged != null) ReadyStateChanged(this, new ReadyStateChangedEventArgs(aState));
		}

		internal void RaiseSurfaceMouse(MouseEventArgs e, bool aDown)
		{
			EndTypingBurst();
			if (aDown) OnMouseDown(e); else OnMouseUp(e);
		}

		internal void RaiseSurfaceDoubleClick()
		{
			OnDoubleClick(EventArgs.Empty);
		}

		internal void RaiseBeforeShortcut(KeyEventArgs e)
		{
			if (BeforeShortcut != null) BeforeShortcut(this, e);
		}

		internal void RaiseHtmlKeyPress(char aChar)
		{
			if (HtmlKeyPress != null)
			{
				HtmlNode element = HTMLDocument.ElementOf(_Document.Focus);
				HtmlKeyPress(this, new HtmlKeyPressEventArgs(new HtmlEventObj("keypress", _Document.WrapElement(element), ModifierKeys, aChar)));
			}
		}

		#endregion

		#region properties

		/// <summary>
		/// The document shown; never null (an empty page before anything is loaded).
		/// </summary>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public HTMLDocument Document
		{
			get { return _Document; }
		}

		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public IHTMLDocument2 HtmlDocument2
		{
			get { return _Document; }
		}

		/// <summary>
		/// True: the document is edited; false: it is only shown and links are followed.
		/// </summary>
		[Category("Behavior"), DefaultValue(false)]
		public bool IsDesignMode
		{
			get { return _IsDesignMode; }
			set
			{
				_IsDesignMode = value;
				UpdateEditable();
				_Surface.Cursor = value ? Cursors.IBeam : Cursors.Default;
				_Surface.Invalidate();
			}
		}

		/// <summary>
		/// In design mode, keeps the document from being changed.
		/// </summary>
		[Category("Behavior"), DefaultValue(false)]
		public bool ReadOnly
		{
			get { return _ReadOnly; }
			set
			{
				_ReadOnly = value;
				UpdateEditable();
				_SourceBox.ReadOnly = value;
			}
		}

		private void UpdateEditable()
		{
			_Document.Editable = _IsDesignMode && !_ReadOnly;
		}

		/// <summary>
		/// Shows the document's markup in a text box instead of the design view; switching back
		/// reads the edited markup as the document.
		/// </summary>
		[Category("Behavior"), DefaultValue(false)]
		public bool ShowSource
		{
			get { return _ShowSource; }
			set
			{
				if (_ShowSource == value) return;
				if (value)
					_SourceBox.Text = _Document.body.innerHTML;
				else if (_SourceBox.Text != _Document.body.innerHTML)
				{
					_Document.EndGathering();
					_Document.body.innerHTML = _SourceBox.Text;
				}
				_ShowSource = value;
				_SourceBox.Visible = value;
				_Surface.Visible = !value;
			}
		}

		/// <summary>
		/// The look of text that has no formatting of its own. With Enabled the settings are also
		/// written into a loaded document's body style, so they stay with the document.
		/// </summary>
		[Category("Appearance"), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public HtmlComposeSettings DefaultComposeSettings
		{
			get { return _ComposeSettings; }
		}

		internal void ComposeSettingsChanged()
		{
			_Surface.InvalidateLayout();
		}

		/// <summary>
		/// A link followed in the view opens in the system's browser instead of in the control.
		/// </summary>
		[Category("Behavior"), DefaultValue(false)]
		public bool OpenLinksInNewWindow { get; set; }

		/// <summary>
		/// The control's own context menu (Cut, Copy, Paste, Select all) on the right button.
		/// </summary>
		[Category("Behavior"), DefaultValue(true)]
		public bool IsContextMenuEnabled
		{
			get { return _Surface.ContextMenuStrip != null; }
			set { _Surface.ContextMenuStrip = value ? CreateContextMenu() : null; }
		}

		/// <summary>
		/// False: clicking the view does not take the keyboard focus.
		/// </summary>
		[Category("Behavior"), DefaultValue(true)]
		public bool IsActivationEnabled
		{
			get { return _Surface.TabStop; }
			set { _Surface.TabStop = value; SetStyleSelectable(value); }
		}

		private void SetStyleSelectable(bool aValue)
		{
			typeof(Control).GetMethod("SetStyle", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
				.Invoke(_Surface, new object[] { ControlStyles.Selectable, aValue });
		}

		/// <summary>
		/// The encoding LoadUrl reads a web page in when the page starts with no byte-order mark.
		/// </summary>
		[Category("Behavior"), DefaultValue(EncodingType.Utf8)]
		public EncodingType DocumentEncoding { get; set; }

		/// <summary>
		/// The encoding LoadUrl reads a local file in when the file starts with no byte-order mark.
		/// </summary>
		[Category("Behavior"), DefaultValue(EncodingType.Utf8)]
		public EncodingType DefaultPreamble { get; set; }

		private static Encoding EncodingOf(EncodingType aType)
		{
			return aType == EncodingType.Unicode ? Encoding.Unicode : Encoding.UTF8;
		}

		/// <summary>
		/// Alignment of the paragraphs at the selection (left, center, right).
		/// </summary>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public HorizontalAlignment SelectionAlignment
		{
			get
			{
				if (_Document.QueryCommandState("JustifyCenter")) return HorizontalAlignment.Center;
				if (_Document.QueryCommandState("JustifyRight")) return HorizontalAlignment.Right;
				return HorizontalAlignment.Left;
			}
			set
			{
				if (_Loading || !_Document.Editable || value == SelectionAlignment) return;
				_Document.ExecCommand(value == HorizontalAlignment.Center ? "JustifyCenter" : value == HorizontalAlignment.Right ? "JustifyRight" : "JustifyLeft");
			}
		}

		/// <summary>
		/// The selection's background colour (Color.Empty: none); setting it marks the selected
		/// text with that colour.
		/// </summary>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Color SelectionBackColor
		{
			get { return StyleColorAtSelection("background-color"); }
			set { SetSelectionStyle("background-color", value.IsEmpty ? null : ColorTranslator.ToHtml(value)); }
		}

		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Color SelectionForeColor
		{
			get { return StyleColorAtSelection("color"); }
			set { SetSelectionStyle("color", value.IsEmpty ? null : ColorTranslator.ToHtml(value)); }
		}

		/// <summary>
		/// The selection's font family and size (null: no font of its own); setting it marks the
		/// selected text with them.
		/// </summary>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Font SelectionFont
		{
			get
			{
				string family = StyleAtSelection("font-family");
				if (family == null) return null;
				float size = HtmlLayout.ParseLength(StyleAtSelection("font-size"), 16, 16);
				try { return new Font(family.Split(',')[0].Trim('\'', '"', ' '), float.IsNaN(size) ? 10f : size * 72f / 96f); }
				catch (ArgumentException) { return null; }
			}
			set
			{
				if (value == null) return;
				SetSelectionStyle("font-family", value.FontFamily.Name);
				SetSelectionStyle("font-size", value.SizeInPoints.ToString(System.Globalization.CultureInfo.InvariantCulture) + "pt");
			}
		}

		/// <summary>
		/// The selection is in a bulleted list; setting it makes or ends one.
		/// </summary>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool SelectionBullets
		{
			get { return _Document.QueryCommandState("InsertUnorderedList"); }
			set { if (!_Loading && _Document.Editable && value != SelectionBullets) _Document.ExecCommand("InsertUnorderedList"); }
		}

		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool SelectionNumbering
		{
			get { return _Document.QueryCommandState("InsertOrderedList"); }
			set { if (!_Loading && _Document.Editable && value != SelectionNumbering) _Document.ExecCommand("InsertOrderedList"); }
		}

		private string StyleAtSelection(string aProperty)
		{
			for (HtmlNode n = HTMLDocument.ElementOf(_Document.SelectionStart); n != null && n != _Document.BodyNode; n = n.ParentNode)
			{
				string value = ((IHTMLElement)_Document.Wrap(n)).style.GetAttribute(aProperty);
				if (value != null) return value;
			}
			return null;
		}

		private Color StyleColorAtSelection(string aProperty)
		{
			return HtmlLayout.ParseColor(StyleAtSelection(aProperty));
		}

		private void SetSelectionStyle(string aProperty, string aValue)
		{
			if (_Loading || !_Document.Editable || _Document.IsCollapsed || _Document.ControlNode != null) return;
			string html = "<span style=\"" + aProperty + ": " + (aValue ?? "inherit") + ";\">" + _Document.RangeHtml(_Document.SelectionStart, _Document.SelectionEnd) + "</span>";
			_Document.EndGathering();
			_Document.ReplaceSelection(html);
		}

		/// <summary>
		/// "loading" while a document is read, "complete" after it.
		/// </summary>
		[Browsable(false)]
		public string ReadyState
		{
			get { return _Document.readyState; }
		}

		public override bool AllowDrop
		{
			get { return base.AllowDrop; }
			set
			{
				base.AllowDrop = value;
				if (_Surface != null) _Surface.AllowDrop = value;
			}
		}

		internal Color ShownBackColor
		{
			get { return _ComposeSettings.BackColor.IsEmpty ? BackColor : _ComposeSettings.BackColor; }
		}

		internal HtmlTextLook BaseLook()
		{
			Font font = _ComposeSettings.DefaultFont ?? Font;
			return new HtmlTextLook
			{
				Family = font.FontFamily.Name,
				Size = font.SizeInPoints,
				Color = _ComposeSettings.ForeColor.IsEmpty ? ForeColor : _ComposeSettings.ForeColor
			};
		}

		#endregion

		#region loading

		/// <summary>
		/// Shows the markup (a whole page or a fragment) as the document.
		/// </summary>
		public void LoadDocument(string aHtml)
		{
			Load(aHtml, "about:blank");
		}

		private void Load(string aHtml, string aUrl)
		{
			_Loading = true;
			try
			{
				RaiseReadyState("loading");
				_HighlightedCells.Clear();
				_Document.Load(aHtml, aUrl);
				if (_ComposeSettings.Enabled)
				{
					IHTMLStyle style = _Document.body.style;
					Font font = _ComposeSettings.DefaultFont ?? Font;
					style.SetAttribute("font-family", font.FontFamily.Name);
					style.SetAttribute("font-size", font.SizeInPoints.ToString(System.Globalization.CultureInfo.InvariantCulture) + "pt");
					if (!_ComposeSettings.ForeColor.IsEmpty) style.SetAttribute("color", ColorTranslator.ToHtml(_ComposeSettings.ForeColor));
					if (!_ComposeSettings.BackColor.IsEmpty) style.SetAttribute("background-color", ColorTranslator.ToHtml(_ComposeSettings.BackColor));
				}
				RaiseReadyState("interactive");
				if (_ShowSource) _SourceBox.Text = _Document.body.innerHTML;
			}
			finally
			{
				_Loading = false;
			}
			_Surface.InvalidateLayout();
			_Surface.AutoScrollPosition = Point.Empty;
			RaiseReadyState("complete");
			RaiseUpdateUI();
		}

		/// <summary>
		/// Reads a page (http/https address, file path or file: URL) into the document, after
		/// BeforeNavigate (which may cancel it). A page that cannot be read shows the error.
		/// </summary>
		public void LoadUrl(string aUrl)
		{
			var args = new BeforeNavigateEventArgs(aUrl);
			if (BeforeNavigate != null) BeforeNavigate(this, args);
			if (args.Cancel) return;
			string url = aUrl ?? string.Empty;
			if (url.Length == 0 || url.Equals("about:blank", StringComparison.OrdinalIgnoreCase))
			{
				Load(string.Empty, "about:blank");
				return;
			}
			string html;
			try
			{
				Uri uri;
				if (Uri.TryCreate(url, UriKind.Absolute, out uri) && (uri.Scheme == Uri.UriSchemeHttp || uri.Scheme == Uri.UriSchemeHttps))
				{
					using (var client = new WebClient())
						html = Decode(client.DownloadData(uri), EncodingOf(DocumentEncoding));
				}
				else
				{
					string path = uri != null && uri.IsFile ? uri.LocalPath : url;
					html = Decode(File.ReadAllBytes(path), EncodingOf(DefaultPreamble));
				}
			}
			catch (Exception ex) when (ex is WebException || ex is IOException || ex is UnauthorizedAccessException || ex is NotSupportedException || ex is ArgumentException)
			{
				html = "<p>" + HtmlDomUtils.EncodeText(url) + "</p><p>" + HtmlDomUtils.EncodeText(ex.Message) + "</p>";
			}
			Load(html, url);
		}

		private static string Decode(byte[] aBytes, Encoding aDefault)
		{
			using (var reader = new StreamReader(new MemoryStream(aBytes), aDefault, true))
				return reader.ReadToEnd();
		}

		/// <summary>
		/// A link clicked in the view: BeforeNavigate, then the system's browser
		/// (OpenLinksInNewWindow) or LoadUrl.
		/// </summary>
		internal void FollowLink(string aHref)
		{
			string url = aHref;
			Uri baseUri;
			Uri resolved;
			if (Uri.TryCreate(_Document.GetURL(), UriKind.Absolute, out baseUri) && !baseUri.Scheme.Equals("about", StringComparison.OrdinalIgnoreCase)
				&& Uri.TryCreate(baseUri, aHref, out resolved))
				url = resolved.ToString();
			if (OpenLinksInNewWindow)
			{
				var args = new BeforeNavigateEventArgs(url);
				if (BeforeNavigate != null) BeforeNavigate(this, args);
				if (args.Cancel) return;
				try { System.Diagnostics.Process.Start(url); }
				catch (Exception ex) when (ex is System.ComponentModel.Win32Exception || ex is FileNotFoundException || ex is InvalidOperationException) { }
				return;
			}
			LoadUrl(url);
		}

		/// <summary>
		/// The object the page's scripts see as window.external.
		/// </summary>
		public object GetExternal()
		{
			return _External;
		}

		public void SetExternalObject(object aObject)
		{
			_External = aObject;
		}

		#endregion

		#region selection

		/// <summary>
		/// The markup of the selection (the selected element's own when an element is selected);
		/// setting it replaces the selection.
		/// </summary>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public string SelectedHtml
		{
			get
			{
				if (_Document.ControlNode != null) return _Document.ControlNode.OuterHtml;
				return _Document.RangeHtml(_Document.SelectionStart, _Document.SelectionEnd);
			}
			set
			{
				EditAction(() => _Document.ReplaceSelection(value ?? string.Empty), true);
			}
		}

		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public string SelectedText
		{
			get
			{
				if (_Document.ControlNode != null) return HtmlEntity.DeEntitize(_Document.ControlNode.InnerText);
				return _Document.RangeText(_Document.SelectionStart, _Document.SelectionEnd);
			}
		}

		public void DeleteSelection()
		{
			EditAction(() => _Document.DeleteSelection(), true);
		}

		/// <summary>
		/// Puts aBefore and aAfter around the selection (markup when aIsHtml, else plain text);
		/// with nothing selected the two are put in at the caret, which ends up between them.
		/// </summary>
		public void InsertText(string aBefore, string aAfter, bool aIsHtml)
		{
			string before = aBefore ?? string.Empty, after = aAfter ?? string.Empty;
			if (!aIsHtml)
			{
				before = HtmlDomUtils.EncodeText(before);
				after = HtmlDomUtils.EncodeText(after);
			}
			EditAction(() =>
			{
				string inner = _Document.IsCollapsed ? string.Empty : SelectedHtml;
				_Document.BeginChange();
				try
				{
					_Document.DeleteSelection();
					if (inner.Length == 0 && after.Length > 0)
					{
						HtmlPoint start = _Document.InsertHtmlAt(_Document.Focus, before);
						int linear = _Document.LinearOf(start);
						_Document.SetCaret(_Document.InsertHtmlAt(start, after));
						_Document.SetCaret(_Document.PointOfLinear(linear));
					}
					else
						_Document.SetCaret(_Document.InsertHtmlAt(_Document.Focus, before + inner + after));
				}
				finally
				{
					_Document.EndChange();
				}
			}, true);
		}

		/// <summary>
		/// The elements from the body down to the one at the selection.
		/// </summary>
		public IHTMLElement[] GetAllAncestors()
		{
			return _Document.AncestorsOfSelection().Select(n => _Document.WrapElement(n)).ToArray();
		}

		/// <summary>
		/// The selection as a text range (around the element when one is selected).
		/// </summary>
		public IHTMLTxtRange GetTextRange()
		{
			return new HtmlTxtRange(_Document, _Document.SelectionStart, _Document.SelectionEnd);
		}

		/// <summary>
		/// The element selected as a whole (an image, a component...), or null.
		/// </summary>
		public IHTMLElement GetFirstControl()
		{
			return _Document.WrapElement(_Document.ControlNode);
		}

		/// <summary>
		/// Selects what is in the element, or (aAsControl, or an element such as an image that
		/// holds no text) the element itself as a whole.
		/// </summary>
		public void SelectElementContents(IHTMLElement aElement, bool aAsControl = false)
		{
			if (aElement == null) return;
			HtmlNode node = HTMLDocument.NodeOf(aElement);
			if (!_Document.IsAttached(node)) return;
			EndTypingBurst();
			if (aAsControl || HtmlDomUtils.IsAtom(node))
				_Document.SelectControl(node);
			else
				_Document.SelectContents(node);
			_Surface.ScrollToCaret();
		}

		/// <summary>
		/// The tag of the block the selection is in ("p", "h2", "pre", "li", "td", "body"...).
		/// </summary>
		public string GetActiveSelectionBlockTag()
		{
			return _Document.BlockOf(_Document.ControlNode ?? _Document.SelectionStart.Node).Name;
		}

		public void FocusHtmlDocument()
		{
			if (_ShowSource) _SourceBox.Focus(); else _Surface.Focus();
		}

		private void MoveCaretTo(int aScreenX, int aScreenY)
		{
			Point client = _Surface.PointToClient(new Point(aScreenX, aScreenY));
			HtmlCaretStop stop = _Surface.Layout.Stops.Count == 0 ? null : _Surface.Layout.Stops
				.OrderBy(s => Math.Abs(s.Top + s.Height / 2 - (client.Y - _Surface.AutoScrollPosition.Y)) * 4 + Math.Abs(s.X - (client.X - _Surface.AutoScrollPosition.X))).First();
			if (stop != null) _Document.SetCaret(stop.Point);
		}

		#endregion

		#region editing

		/// <summary>
		/// Runs an edit when the document may be edited (typed characters in one go make one undo
		/// step), then the caret is scrolled into view.
		/// </summary>
		/// <summary>
		/// Characters typed after this start a new undo step.
		/// </summary>
		internal void EndTypingBurst()
		{
			_Document.EndGathering();
		}

		internal void EditAction(Action aAction, bool aSeparateUndoStep)
		{
			if (!_Document.Editable) return;
			if (aSeparateUndoStep)
				_Document.EndGathering();
			else
				_Document.BeginGathering();
			aAction();
			_Surface.ScrollToCaret();
		}

		/// <summary>
		/// The editor's own shortcuts: Ctrl+B/I/U, Ctrl+Z/Y, Ctrl+A, copy, cut and paste.
		/// </summary>
		internal bool DoShortcut(KeyEventArgs e)
		{
			if (e.Control && !e.Alt)
			{
				switch (e.KeyCode)
				{
					case Keys.B: EndTypingBurst(); return _Document.ExecCommand("Bold");
					case Keys.I: EndTypingBurst(); return _Document.ExecCommand("Italic");
					case Keys.U: EndTypingBurst(); return _Document.ExecCommand("Underline");
					case Keys.Z: EndTypingBurst(); Undo(); return true;
					case Keys.Y: EndTypingBurst(); _Document.Redo(); return true;
					case Keys.A: _Document.SelectAll(); return true;
					case Keys.C: case Keys.Insert: Copy(); return true;
					case Keys.X: Copy(); DeleteSelection(); return true;
					case Keys.V: Paste(); return true;
				}
			}
			if (e.Shift && e.KeyCode == Keys.Insert)
			{
				Paste();
				return true;
			}
			return false;
		}

		private void Copy()
		{
			if (_Document.IsCollapsed) return;
			IDataObject data = new DataObject();
			data.SetData(DataFormats.UnicodeText, false, SelectedText);
			ClipboardHelper.SetHtmlToDataObject(data, SelectedHtml);
			Clipboard.SetDataObject(data, true);
		}

		private void Paste()
		{
			string html = null;
			try { html = ClipboardHelper.GetHtmlFromClipboard(); }
			catch (Exception ex) when (ex is System.Runtime.InteropServices.ExternalException || ex is InvalidOperationException) { }
			if (string.IsNullOrEmpty(html) && Clipboard.ContainsText())
				html = HtmlDomUtils.EncodeText(Clipboard.GetText()).Replace("\r\n", "\n").Replace("\n", "<br />");
			if (!string.IsNullOrEmpty(html)) InsertText(html, string.Empty, true);
		}

		private ContextMenuStrip CreateContextMenu()
		{
			var menu = new ContextMenuStrip();
			menu.Items.Add("Cut", null, (s, e) => { Copy(); DeleteSelection(); });
			menu.Items.Add("Copy", null, (s, e) => Copy());
			menu.Items.Add("Paste", null, (s, e) => Paste());
			menu.Items.Add(new ToolStripSeparator());
			menu.Items.Add("Select all", null, (s, e) => _Document.SelectAll());
			return menu;
		}

		/// <summary>
		/// Starts an undo unit: everything until EndUndoUnit is undone in one step.
		/// </summary>
		public void StartUndoUnit(string aName)
		{
			EndTypingBurst();
			_Document.StartUndoUnit();
		}

		public void EndUndoUnit()
		{
			_Document.EndUndoUnit();
		}

		public void Undo()
		{
			EndTypingBurst();
			_Document.Undo();
		}

		/// <summary>
		/// The design border shown around the element (around each cell too, for a table): null
		/// gives the default dashed grey line, an empty string none. It is never written into the
		/// document.
		/// </summary>
		public void SetDesignBorders(IHTMLElement2 aElement, string aBorderStyleValue)
		{
			if (aElement == null) return;
			string value = aBorderStyleValue ?? "1px dashed #B0B0B0";
			foreach (IHTMLElement2 element in WithCells(aElement))
				element.runtimeStyle.SetAttribute("border", value.Length == 0 ? null : value);
		}

		public void ClearDesignBorders(IHTMLElement2 aElement)
		{
			if (aElement == null) return;
			foreach (IHTMLElement2 element in WithCells(aElement))
				element.runtimeStyle.SetAttribute("border", null);
		}

		private IEnumerable<IHTMLElement2> WithCells(IHTMLElement2 aElement)
		{
			yield return aElement;
			HtmlNode node = HTMLDocument.NodeOf(aElement);
			if (node.Name != "table") yield break;
			foreach (HtmlNode row in HtmlDomUtils.TableRows(node))
			{
				foreach (HtmlNode cell in HtmlDomUtils.RowCells(row))
					yield return (IHTMLElement2)_Document.Wrap(cell);
			}
		}

		/// <summary>
		/// Marks cells just put in (a light background, not written into the document).
		/// </summary>
		public void SetDesignStyleCurrentlyInsertedOnTableCells(IList<IHTMLTableCell> aCells)
		{
			if (aCells == null) return;
			foreach (IHTMLTableCell cell in aCells)
			{
				((IHTMLElement2)cell).runtimeStyle.SetAttribute("background-color", "#FFF3B0");
				if (!_HighlightedCells.Contains(cell)) _HighlightedCells.Add(cell);
			}
		}

		/// <summary>
		/// Removes the mark from the cells given, or from all marked cells when null.
		/// </summary>
		public void ClearDesignStyleCurrentlyInsertedOnTableCells(IList<IHTMLTableCell> aCells)
		{
			foreach (IHTMLTableCell cell in (aCells ?? _HighlightedCells).ToList())
			{
				((IHTMLElement2)cell).runtimeStyle.SetAttribute("background-color", null);
				_HighlightedCells.Remove(cell);
			}
		}

		#endregion

		protected override void OnFontChanged(EventArgs e)
		{
			base.OnFontChanged(e);
			_Surface.InvalidateLayout();
		}
	}
}
