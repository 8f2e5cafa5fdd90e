using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraBars;
using EasyWeb.Client.Components.Edits;
using EasyWeb.Client.Components.HtmlEditor.Dialogs;
using EasyWeb.Client.Dialogs;
using EasyWeb.Interfaces;
using Tortadex.Application;
using Zenrilin.Windows.Forms;
using Zenrilin.Windows.Forms.Html.HtmlEditor;

namespace EasyWeb.Client.Components.HtmlEditor
{
	/// <summary>
	/// The members of the HTML editor control that its other parts and its users call: content in
	/// and out (links translated, components parsed), the editor kind and toolbars, the design
	/// borders, links and YouTube frames, the context menu and the table cell commands.
	/// </summary>
	public partial class HtmlEditorExplorerControl
	{
		private bool _DocumentLoaded;

		#region events

		[Category("EasyWeb")]
		public event TextContentEditorNotifyHandler ContentChanged;

		[Category("EasyWeb")]
		public event TextContentEditorNotifyHandler ModeSwitch;

		[Category("EasyWeb")]
		public event TextContentEditorNotifyHandler ContentLoaded;

		[Category("EasyWeb")]
		public event EventHandler StateInteractive;

		[Category("EasyWeb")]
		public event MemberDataChangedHandler MemberDataChanged;

		/// <summary>
		/// A user change: the cached content is stale from now on.
		/// </summary>
		protected void DoContentChanged()
		{
			_ContentCached = null;
			if (ContentChanged != null) ContentChanged(this);
			if (MemberDataChanged != null) MemberDataChanged(this);
		}

		public void NotifyContentChanged()
		{
			DoContentChanged();
		}

		private void DoModeSwitch()
		{
			if (ModeSwitch != null) ModeSwitch(this);
		}

		#endregion

		#region properties

		[Browsable(false)]
		public EditLinksTranslator EditLinksTranslator
		{
			get { return _EditLinksTranslator; }
		}

		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public EditHtmlStyles EditHtmlStyles
		{
			get { return _EditHtmlStyles; }
			set
			{
				_EditHtmlStyles = value;
				if (_EditorIsInited) StyleControlsRefocus();
			}
		}

		[DefaultValue(false)]
		public bool InlineStylesOnly
		{
			get { return _InlineStylesOnly; }
			set { _InlineStylesOnly = value; }
		}

		[Category("EasyWeb")]
		[DefaultValue(HtmlEditorKind.Complex)]
		public HtmlEditorKind EditorKind
		{
			get { return _EditorKind; }
			set
			{
				_EditorKind = value;
				DoEditorKindChanged();
			}
		}

		[Category("Behavior")]
		[DefaultValue(true)]
		public bool ScriptErrorsSuppressed
		{
			get { return _ScriptErrorsSuppressed; }
			set { _ScriptErrorsSuppressed = value; }
		}

		[Category("EasyWeb")]
		[DefaultValue(false)]
		public bool ShowModeSwitchIcon
		{
			get { return _ShowModeSwitchIcon; }
			set
			{
				_ShowModeSwitchIcon = value;
				toolBar_modeSwitch.Visible = value;
			}
		}

		[Category("EasyWeb"), DefaultValue("")]
		public string DataName
		{
			get { return _DataName; }
			set { _DataName = value; }
		}

		/// <summary>
		/// The stored form of the content: components back as component markup and edit links back
		/// as ew links, with the design borders taken off while it is read. Until the editor has
		/// loaded a document, and while nothing has changed since the last read, the cached text is
		/// returned.
		/// </summary>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public string Content
		{
			get
			{
				if (_ContentCached != null || !_EditorIsInited || !_DocumentLoaded || HtmlDocument == null)
					return _ContentCached ?? string.Empty;

				string html;
				SetDesignBordersAll(false);
				try
				{
					html = htmlEditor.HtmlDocument2.body.innerHTML ?? string.Empty;
				}
				finally
				{
					SetDesignBordersAll(true);
				}
				if (EwComponentsManager != null)
					html = EwComponentsManager.ConvertTextToTextEditWithInjectComponents(html);
				html = _EditLinksTranslator.TranslateHtmlFromGuiEdit(html);
				_ContentCached = html;
				return html;
			}
			set
			{
				_ContentCached = value ?? string.Empty;
				if (_EditorIsInited)
					LoadContentToEditor();
			}
		}

		/// <summary>
		/// Loads the cached content as a new document; the change the load reports is not a user
		/// edit.
		/// </summary>
		private void LoadContentToEditor()
		{
			string html = _EditLinksTranslator.TranslateHtmlToGuiEdit(_ContentCached ?? string.Empty);
			if (EwComponentsManager != null)
				html = EwComponentsManager.ConvertTextToWysiwygEditWithParseComponents(html);
			_DocumentLoaded = false;
			_SkipEditorChanges++;
			htmlEditor.LoadDocument(html);
		}

		/// <summary>
		/// Waits, keeping the window responsive, until the loaded document is complete; throws when
		/// it is not within the given number of seconds.
		/// </summary>
		public void WaitForLoad(int aSeconds)
		{
			if (!_EditorIsInited)
			{
				InitHtmlEditor();
				LoadContentToEditor();
			}
			DateTime until = DateTime.Now.AddSeconds(aSeconds);
			while (!_DocumentLoaded)
			{
				if (DateTime.Now > until)
					throw new EasyWebClientException(Exception_LoadTimeout);
				Application.DoEvents();
				System.Threading.Thread.Sleep(10);
			}
		}

		#endregion

		#region IItemComplexDataMember, ISupportInitialize

		/// <summary>
		/// The language of the edit links; the any language (or none) leaves the links without one.
		/// </summary>
		public void SetLangContext(string aLangContext)
		{
			string lang = EwUtils.LangCorrection(aLangContext ?? string.Empty);
			_LanguageContext = lang;
			if (lang.Length == 2)
				_EditLinksTranslator.LanugageContext = lang;
		}

		public bool ComplexDataRecurseControls
		{
			get { return false; }
		}

		public void SaveToComplexData(ItemComplexData complexData)
		{
			complexData.Files.SetFile(new NamedDataFile(DataName, Content, "text/html"));
		}

		public void LoadFromComplexData(ItemComplexData complexData)
		{
			NamedDataFile namedFile = complexData.Files[DataName];
			if (namedFile != null)
				Content = namedFile.DataAsString;
		}

		public void BeginInit()
		{
		}

		public void EndInit()
		{
			DoEditorKindChanged();
		}

		#endregion

		#region editor kind, look

		/// <summary>
		/// Shows the toolbars the editor kind allows: the complex editor has all of them (components
		/// only with a components manager), a long text loses tables and components, a small text
		/// also the paragraph formats. A read-only editor keeps only the mode switch.
		/// </summary>
		private void DoEditorKindChanged()
		{
			if (!_EditorIsInited) return;

			bool edit = !ReadOnly;
			bool complex = _EditorKind == HtmlEditorKind.Complex;
			toolBar_formatText.Visible = edit;
			toolBar_formatParagraph.Visible = edit && _EditorKind != HtmlEditorKind.SmallText;
			toolBar_htmlElements.Visible = edit && _EditorKind != HtmlEditorKind.SmallText;
			toolBar_Tables.Visible = edit && complex;
			toolBar_NewObjectsComplex.Visible = edit && complex && EwComponentsManager != null;
			toolBar_modeSwitch.Visible = _ShowModeSwitchIcon;
			htmlEditor.IsDesignMode = edit;
			SetBtnEditorTypeToolTip();
			RefreshActions();
			// Content given before the editor was set up is loaded once it is.
			if (!_DocumentLoaded && _SkipEditorChanges == 0)
				LoadContentToEditor();
		}

		private void SetBtnEditorTypeToolTip()
		{
			btn_EditorType.Hint = ReadOnly ? (string)Lang_SwitchToSource : (string)Lang_SwitchToEditSource;
		}

		/// <summary>
		/// Puts the design borders on tables and divs as the border switches say.
		/// </summary>
		private void ValidateEditorLook()
		{
			SetDesignBordersAll(true);
		}

		/// <summary>
		/// With aShow false, all design borders are taken off (before the markup is read); with
		/// true, tables and divs get them back according to the switches (an empty style asks for
		/// none).
		/// </summary>
		private void SetDesignBordersAll(bool aShow)
		{
			if (HtmlDocument2 == null) return;
			foreach (string tag in new[] { "table", "td", "th", "div" })
			{
				bool show = tag == "div" ? _ShowBordersOnDivs : _ShowBordersOnTables;
				IHTMLElementCollection elements = HtmlDocument2.GetElementsByTagName(tag);
				if (elements == null) continue;
				for (int i = 0; i < elements.length; i++)
				{
					IHTMLElement2 element = elements.item(null, i) as IHTMLElement2;
					if (element == null) continue;
					if (aShow)
						htmlEditor.SetDesignBorders(element, show ? null : "");
					else
						htmlEditor.ClearDesignBorders(element);
				}
			}
		}

		public void ClearDesignBorders(IHTMLElement2 aElement)
		{
			htmlEditor.ClearDesignBorders(aElement);
		}

		public void SetDesignBorders(IHTMLElement2 aElement, string aBorderStyleValue = null)
		{
			htmlEditor.SetDesignBorders(aElement, aBorderStyleValue);
		}

		private void btn_Borders_ItemClick(object sender, ItemClickEventArgs e)
		{
			_ShowBordersOnTables = !_ShowBordersOnTables;
			_ShowBordersOnDivs = _ShowBordersOnTables;
			ValidateEditorLook();
			RefreshActions();
		}

		private void btn_SwitchMode_ItemClick(object sender, ItemClickEventArgs e)
		{
			DoModeSwitch();
		}

		/// <summary>
		/// After a selection move the toolbar, the element path and the class combo follow it.
		/// </summary>
		private void SelectionChanged()
		{
			RefreshActions();
			HtmlElementPathBuild();
			StyleControlsRefocus();
		}

		private HtmlSelectionInfo CreateSelectionInfo()
		{
			return new HtmlSelectionInfo(htmlEditor.GetAllAncestors(), htmlEditor.GetTextRange(), htmlEditor.SelectedHtml);
		}

		private void htmlEditor_ReadyStateChanged(object sender, ReadyStateChangedEventArgs e)
		{
			if (_SCo.Compare(e.ReadyState, "complete") == 0)
			{
				_DocumentLoaded = true;
				_SkipEditorChanges = 0;
				ValidateEditorLook();
				RefreshActions();
				if (ContentLoaded != null) ContentLoaded(this);
				if (StateInteractive != null) StateInteractive(this, EventArgs.Empty);
			}
		}

		#endregion

		#region mouse, drag & drop

		private void htmlEditor_MouseDown(object sender, MouseEventArgs e)
		{
			// Newly inserted table cells stay highlighted until the user clicks into the document.
			ClearHtmlTableElementsHighlighted();
		}

		/// <summary>
		/// The right button opens the context menu: the items of the interactions, the table and
		/// link commands, then the commands of each enclosing tag.
		/// </summary>
		private void htmlEditor_MouseUp(object sender, MouseEventArgs e)
		{
			if (e.Button != MouseButtons.Right || DisableUserInteractions) return;

			HtmlSelectionInfo sel = CreateSelectionInfo();
			PopupMenuDevExpress items = new PopupMenuDevExpress();
			foreach (IHtmlEditorInteraction interaction in _HtmlInteractions)
				interaction.ConstructPopupMenu(items, sel);
			if (sel.Ancestors.Length > 0)
			{
				CreateTablePopupItems(items, sel);
				CreateLinkPopupItems(items, sel);
			}
			if (items.Count == 0) return;

			popupMenu.ItemLinks.Clear();
			items.ConstructMenuIntoDevExpress(popupMenu.ItemLinks);
			popupMenu.ShowPopup(Control.MousePosition);
		}

		private void htmlEditor_EditorDragOver(object sender, DragEventArgs e)
		{
			bool accept = !ReadOnly && htmlEditor.IsDesignMode
			              && (e.Data.GetDataPresent(DataFormats.Html) || e.Data.GetDataPresent(DataFormats.UnicodeText) || e.Data.GetDataPresent(DataFormats.Text));
			e.Effect = accept ? DragDropEffects.Copy : DragDropEffects.None;
		}

		/// <summary>
		/// Dropped plain text is inserted with its line breaks as br elements; dropped HTML as it is.
		/// </summary>
		private void htmlEditor_EditorDragDrop(object sender, DragEventArgs e)
		{
			if (ReadOnly || !htmlEditor.IsDesignMode) return;
			string html = null;
			if (e.Data.GetDataPresent(DataFormats.Html))
				html = new HtmlFragment(Convert.ToString(e.Data.GetData(DataFormats.Html))).Fragment;
			if (string.IsNullOrEmpty(html))
			{
				string text = Convert.ToString(e.Data.GetData(DataFormats.UnicodeText) ?? e.Data.GetData(DataFormats.Text));
				html = System.Net.WebUtility.HtmlEncode(text).Replace("\r\n", "\n").Replace("\r", "\n").Replace("\n", "<br />");
			}
			if (string.IsNullOrEmpty(html)) return;
			htmlEditor.InsertText(html, string.Empty, true);
			DoContentChanged();
		}

		#endregion

		#region links

		/// <summary>
		/// The link button works on the link around the selection, or creates one from a non-empty
		/// selection; aIsVisibleLink tells whether a link encloses the selection.
		/// </summary>
		private bool AnchorEnabled(Dictionary<string, IHTMLElement> aTags, IHTMLTxtRange aRange, out bool aIsVisibleLink)
		{
			aIsVisibleLink = aTags.ContainsKey("a");
			if (ReadOnly || !htmlEditor.IsDesignMode) return false;
			return aIsVisibleLink || !string.IsNullOrEmpty(htmlEditor.SelectedHtml);
		}

		private void btn_Anchor_ItemClick(object sender, ItemClickEventArgs e)
		{
			IHTMLElement link;
			GetLastElementsByTagType().TryGetValue("a", out link);
			EditLinkDialog(link);
		}

		/// <summary>
		/// Edits the link element, or wraps the selection into a new link. The dialog works with
		/// the stored (ew) form of the address; the document holds its edit form.
		/// </summary>
		private void EditLinkDialog(IHTMLElement aLink)
		{
			var data = new EditLink.EditData();
			if (aLink != null)
			{
				data.Url = _EditLinksTranslator.TranslateUrlFromGuiEdit(Convert.ToString(aLink.GetAttribute("href", 2)));
				data.Target = Convert.ToString(aLink.GetAttribute("target", 2));
				data.Title = Convert.ToString(aLink.GetAttribute("title", 2));
				data.NoFollow = Convert.ToString(aLink.GetAttribute("rel", 2)).IndexOf("nofollow", StringComparison.OrdinalIgnoreCase) >= 0;
			}
			if (!DialogAnchor.Execute(data)) return;

			string href = _EditLinksTranslator.TranslateUrlToGuiEdit(data.Url ?? string.Empty);
			htmlEditor.StartUndoUnit("editlink");
			try
			{
				if (aLink != null)
				{
					aLink.SetAttribute("href", href, 0);
					SetOrRemoveAttribute(aLink, "target", data.Target);
					SetOrRemoveAttribute(aLink, "title", data.Title);
					SetOrRemoveAttribute(aLink, "rel", data.NoFollow ? "nofollow" : null);
				}
				else
				{
					string inner = htmlEditor.SelectedHtml;
					if (string.IsNullOrEmpty(inner)) inner = System.Net.WebUtility.HtmlEncode(data.Url);
					htmlEditor.SelectedHtml = string.Format("<a href=\"{0}\"{1}{2}{3}>{4}</a>",
						System.Net.WebUtility.HtmlEncode(href),
						string.IsNullOrEmpty(data.Target) ? "" : " target=\"" + System.Net.WebUtility.HtmlEncode(data.Target) + "\"",
						string.IsNullOrEmpty(data.Title) ? "" : " title=\"" + System.Net.WebUtility.HtmlEncode(data.Title) + "\"",
						data.NoFollow ? " rel=\"nofollow\"" : "",
						inner);
				}
			}
			finally
			{
				htmlEditor.EndUndoUnit();
			}
			SelectionChanged();
			DoContentChanged();
		}

		private static void SetOrRemoveAttribute(IHTMLElement aElement, string aName, string aValue)
		{
			if (string.IsNullOrEmpty(aValue))
				aElement.RemoveAttribute(aName, 0);
			else
				aElement.SetAttribute(aName, aValue, 0);
		}

		/// <summary>
		/// Replaces the element by its content (a link loses its address, a frame disappears).
		/// </summary>
		private void RemoveElementKeepContent(IHTMLElement aElement, bool aKeepContent)
		{
			htmlEditor.StartUndoUnit("removeelement");
			try
			{
				aElement.outerHTML = aKeepContent ? aElement.innerHTML : string.Empty;
			}
			finally
			{
				htmlEditor.EndUndoUnit();
			}
			SelectionChanged();
			DoContentChanged();
		}

		private void CreateLinkPopupItems(PopupMenuItems aMenuItems, HtmlSelectionInfo aSelectionInfo)
		{
			if (ReadOnly || !htmlEditor.IsDesignMode) return;
			IHTMLElement link = aSelectionInfo.Ancestors.LastOrDefault(el => _SCo.Compare(el.tagName, "a") == 0);
			IHTMLElement frame = aSelectionInfo.Ancestors.LastOrDefault(el => _SCo.Compare(el.tagName, "iframe") == 0);
			if (link != null)
			{
				aMenuItems.CreateItem(Lang_Link_Edit, item => EditLinkDialog(link), Properties.Resources.link).DividerBefore = aMenuItems.Count > 0;
				aMenuItems.CreateItem(Lang_Link_Delete, item => RemoveElementKeepContent(link, true));
			}
			else if (!string.IsNullOrEmpty(aSelectionInfo.SelectedHtml))
			{
				aMenuItems.CreateItem(Lang_Link_Create, item => EditLinkDialog(null), Properties.Resources.link).DividerBefore = aMenuItems.Count > 0;
			}
			if (frame != null)
			{
				aMenuItems.CreateItem(Lang_YouTube_Edit, item => EditYouTubeVideo(frame), Properties.Resources.youtube).DividerBefore = aMenuItems.Count > 0;
				aMenuItems.CreateItem(Lang_YouTube_Delete, item => RemoveElementKeepContent(frame, false));
			}
		}

		#endregion

		#region YouTube

		private bool YTVideoEnabled(Dictionary<string, IHTMLElement> aTags, IHTMLTxtRange aRange, out bool aIsVisibleLink)
		{
			aIsVisibleLink = aTags.ContainsKey("iframe");
			return !ReadOnly && htmlEditor.IsDesignMode;
		}

		private void btn_YTVideo_ItemClick(object sender, ItemClickEventArgs e)
		{
			IHTMLElement frame;
			GetLastElementsByTagType().TryGetValue("iframe", out frame);
			EditYouTubeVideo(frame);
		}

		/// <summary>
		/// Asks for a YouTube address (a watch, short or embed link) and puts its player in place of
		/// the frame, or at the selection.
		/// </summary>
		private void EditYouTubeVideo(IHTMLElement aFrame)
		{
			string url;
			using (var dialog = new DialogItemName())
			{
				dialog.NameType = DialogItemNameType.Common;
				dialog.DialogCaption = aFrame == null ? Lang_YouTube_Create : Lang_YouTube_Edit;
				dialog.EntryCaption = "URL";
				dialog.NameValue = aFrame == null ? string.Empty : Convert.ToString(aFrame.GetAttribute("src", 2));
				if (!dialog.Execute()) return;
				url = Utils.GetEmbedYouTubeTargetUrl(dialog.NameValue.Trim());
			}
			if (string.IsNullOrEmpty(url))
			{
				ErrorHandlingManager.ShowMessageBox((string)Exception_CantFindResource);
				return;
			}
			InsertYouTubeVideoElement(url, content =>
			{
				htmlEditor.StartUndoUnit("youtube");
				try
				{
					if (aFrame != null)
						aFrame.outerHTML = content;
					else
						htmlEditor.InsertText(content, string.Empty, true);
				}
				finally
				{
					htmlEditor.EndUndoUnit();
				}
			});
			SelectionChanged();
			DoContentChanged();
		}

		/// <summary>
		/// Builds the embedded player for the embed address and hands its markup to aInsert.
		/// </summary>
		private void InsertYouTubeVideoElement(string aEmbedUrl, Action<string> aInsert)
		{
			if (ReadOnly || string.IsNullOrEmpty(aEmbedUrl)) return;
			string content = string.Format(
				"<iframe width=\"560\" height=\"315\" src=\"{0}\" frameborder=\"0\" allowfullscreen=\"allowfullscreen\"></iframe>",
				System.Net.WebUtility.HtmlEncode(aEmbedUrl));
			aInsert(content);
		}

		#endregion

		#region table cell commands

		private IHTMLTableCell GetSelectedCell(IHTMLElement aTableFamilyElement)
		{
			for (IHTMLElement el = aTableFamilyElement; el != null; el = el.parentElement)
			{
				if (IsTableCellElement(el) || IsTableHeaderElement(el))
					return el as IHTMLTableCell;
				if (el is IHTMLTable) break;
			}
			return null;
		}

		/// <summary>
		/// Runs the table command of a context menu item (its Tag names the command).
		/// </summary>
		private void pi_OnStandardActionExecuteTable(IPopupMenuItem aPopupMenuItem)
		{
			string action = Convert.ToString(aPopupMenuItem.Tag);
			IHTMLElement[] ancestors = htmlEditor.GetAllAncestors();
			IHTMLTable table;
			IHTMLTableRow row;
			IHTMLElement familyEl = GetTableFamilyElement(ancestors, out table, out row);
			if (table == null) table = familyEl as IHTMLTable;
			if (table == null) return;
			IHTMLTableCell cell = GetSelectedCell(familyEl);
			int left, top, right, bottom;

			switch (action)
			{
				case "table_modify":
					if (!ModifyTable(table, row, familyEl)) return;
					break;
				case "table_delete":
					RemoveElementKeepContent((IHTMLElement)table, false);
					return;
				case "table_cells_merge_selected":
					MergeCells(GetRowCellsToMerge(ancestors));
					break;
				case "table_row_insert_before":
					FindCellInTableMap(GetTableMap(table), cell, out left, out top, out right, out bottom);
					CreateTableRow(table, top < 0 ? 0 : top);
					break;
				case "table_row_insert_after":
					FindCellInTableMap(GetTableMap(table), cell, out left, out top, out right, out bottom);
					if (bottom < 0 || bottom + 1 >= table.rows.length) CreateTableRow(table);
					else CreateTableRow(table, bottom + 1);
					break;
				case "table_row_remove":
					TableRowRemove(ancestors);
					break;
				case "table_row_cells_th":
				case "table_row_cells_td":
					if (row != null)
					{
						var cells = new List<IHTMLElement>();
						foreach (IHTMLTableCell c in row.cells) cells.Add((IHTMLElement)c);
						htmlEditor.StartUndoUnit("rowcelltype");
						try { foreach (var c in cells) ChangeTdToThAndViceVersa(c, action == "table_row_cells_th"); }
						finally { htmlEditor.EndUndoUnit(); }
					}
					break;
				case "table_col_insert_before":
					TableColumnInsert(false, ancestors);
					break;
				case "table_col_insert_after":
					TableColumnInsert(true, ancestors);
					break;
				case "table_col_remove":
					TableColumnRemove(ancestors);
					break;
				case "table_column_cells_th":
				case "table_column_cells_td":
					{
						IHTMLTableCell[,] map = GetTableMap(table);
						if (FindCellInTableMap(map, cell, out left, out top, out right, out bottom) == null) break;
						var cells = new List<IHTMLElement>();
						for (int r = 0; r < map.GetLength(0); r++)
						{
							IHTMLTableCell c = map[r, left];
							if (c != null && !cells.Contains((IHTMLElement)c)) cells.Add((IHTMLElement)c);
						}
						htmlEditor.StartUndoUnit("columncelltype");
						try { foreach (var c in cells) ChangeTdToThAndViceVersa(c, action == "table_column_cells_th"); }
						finally { htmlEditor.EndUndoUnit(); }
					}
					break;
				case "table_cells_merge_left":
					MergeWithSibling(table, cell, MergeTableCellTypes.Left);
					break;
				case "table_cells_merge_up":
					MergeWithSibling(table, cell, MergeTableCellTypes.Top);
					break;
				case "table_cells_merge_right":
					MergeWithSibling(table, cell, MergeTableCellTypes.Right);
					break;
				case "table_cells_merge_down":
					MergeWithSibling(table, cell, MergeTableCellTypes.Bottom);
					break;
				case "table_cell_split_left":
					SplitCell(table, cell, SplitTableCellTypes.Left);
					break;
				case "table_cell_split_right":
					SplitCell(table, cell, SplitTableCellTypes.Right);
					break;
				case "table_cell_split_top":
					SplitCell(table, cell, SplitTableCellTypes.Top);
					break;
				case "table_cell_split_bottom":
					SplitCell(table, cell, SplitTableCellTypes.Bottom);
					break;
				case "table_cell_change_type":
					ChangeTdToThAndViceVersa(cell as IHTMLElement);
					break;
				case "table_cell_insert_before":
				case "table_cell_insert_after":
					if (cell != null && row != null)
					{
						htmlEditor.StartUndoUnit("insertcell");
						try
						{
							var newCell = row.insertCell(action == "table_cell_insert_before" ? cell.cellIndex : cell.cellIndex + 1) as IHTMLTableCell;
							if (newCell != null) HighlightHtmlTableElementsCurrentlyInserted(new List<IHTMLTableCell> { newCell });
						}
						finally { htmlEditor.EndUndoUnit(); }
					}
					break;
				case "table_cell_remove":
					if (cell != null && row != null)
					{
						htmlEditor.StartUndoUnit("removecell");
						try { row.deleteCell(cell.cellIndex); }
						finally { htmlEditor.EndUndoUnit(); }
					}
					break;
				default:
					return;
			}

			SelectionChanged();
			DoContentChanged();
		}

		/// <summary>
		/// Inserts a row before the row of the selection (or at the top).
		/// </summary>
		private void SelectionTableRowInsertBefore()
		{
			IHTMLTable table;
			IHTMLTableRow row;
			IHTMLElement familyEl = GetTableFamilyElement(htmlEditor.GetAllAncestors(), out table, out row);
			if (table == null) table = familyEl as IHTMLTable;
			if (table == null) return;
			CreateTableRow(table, row == null ? 0 : row.rowIndex);
		}

		/// <summary>
		/// Appends a row as wide as the table; cells spanning rows end above it.
		/// </summary>
		private IHTMLTableRow CreateTableRow(IHTMLTable aTable)
		{
			htmlEditor.StartUndoUnit("addtablerow");
			bool needsToUndo = false;
			IHTMLTableRow newRow = null;
			try
			{
				int maxCols = Math.Max(1, GetColumnCount(aTable));
				newRow = aTable.insertRow(-1) as IHTMLTableRow;
				IHTMLTableCell[] cells = newRow == null ? null : CreateTableColumns(newRow, maxCols);
				if (cells == null || cells.Length < maxCols) needsToUndo = true;
				else HighlightHtmlTableElementsCurrentlyInserted(cells);
			}
			catch
			{
				needsToUndo = true;
			}
			finally
			{
				htmlEditor.EndUndoUnit();
			}
			if (needsToUndo)
			{
				newRow = null;
				htmlEditor.Undo();
			}
			return newRow;
		}

		/// <summary>
		/// The cells of the selected row, when the row has at least two and none of them spans rows
		/// (merging them then keeps the table rectangular); otherwise null.
		/// </summary>
		private IList<IHTMLTableCell> GetRowCellsToMerge(IHTMLElement[] aAncestors)
		{
			IHTMLTable table;
			IHTMLTableRow row;
			GetTableFamilyElement(aAncestors, out table, out row);
			if (row == null)
				row = aAncestors == null ? null : aAncestors.LastOrDefault(el => el is IHTMLTableRow) as IHTMLTableRow;
			if (row == null) return null;

			var cells = new List<IHTMLTableCell>();
			foreach (IHTMLTableCell c in row.cells)
			{
				if (c.rowSpan > 1) return null;
				cells.Add(c);
			}
			return cells.Count > 1 ? cells : null;
		}

		/// <summary>
		/// Merges the cells into the first: it spans all their columns and holds all their content.
		/// </summary>
		private void MergeCells(IList<IHTMLTableCell> aCells)
		{
			if (aCells == null || aCells.Count < 2) return;
			IHTMLTableCell first = aCells[0];
			IHTMLTableRow row = (IHTMLTableRow)((IHTMLElement)first).parentElement;
			htmlEditor.StartUndoUnit("mergecells");
			try
			{
				int colSpan = 0;
				var content = new List<string>();
				foreach (IHTMLTableCell c in aCells)
				{
					colSpan += Math.Max(1, c.colSpan);
					string inner = ((IHTMLElement)c).innerHTML;
					if (!string.IsNullOrEmpty(inner) && inner.Trim().Length > 0) content.Add(inner);
				}
				for (int i = aCells.Count - 1; i > 0; i--)
					row.deleteCell(aCells[i].cellIndex);
				first.colSpan = colSpan;
				((IHTMLElement)first).innerHTML = string.Join(" ", content);
			}
			finally
			{
				htmlEditor.EndUndoUnit();
			}
		}

		/// <summary>
		/// The neighbour in the direction that covers exactly the same rows (left, right) or
		/// columns (top, bottom) as the cell, or null.
		/// </summary>
		private IHTMLTableCell GetMergeSibling(IHTMLTableCell[,] aMap, IHTMLTableCell aCell, MergeTableCellTypes aDirection,
			out int aLeft, out int aTop, out int aRight, out int aBottom)
		{
			aLeft = aTop = aRight = aBottom = -1;
			int l, t, r, b;
			if (FindCellInTableMap(aMap, aCell, out l, out t, out r, out b) == null) return null;
			int row = t, col = l;
			switch (aDirection)
			{
				case MergeTableCellTypes.Left: col = l - 1; break;
				case MergeTableCellTypes.Right: col = r + 1; break;
				case MergeTableCellTypes.Top: row = t - 1; break;
				case MergeTableCellTypes.Bottom: row = b + 1; break;
			}
			if (row < 0 || col < 0 || row >= aMap.GetLength(0) || col >= aMap.GetLength(1)) return null;
			IHTMLTableCell sibling = aMap[row, col];
			if (sibling == null || FindCellInTableMap(aMap, sibling, out aLeft, out aTop, out aRight, out aBottom) == null) return null;
			bool horizontal = aDirection == MergeTableCellTypes.Left || aDirection == MergeTableCellTypes.Right;
			if (horizontal ? (aTop != t || aBottom != b) : (aLeft != l || aRight != r)) return null;
			return sibling;
		}

		private MergeTableCellTypes CanMergeWithSiblings(IHTMLTableCell aCell, IHTMLTable aTable)
		{
			MergeTableCellTypes result = MergeTableCellTypes.None;
			if (aCell == null || aTable == null) return result;
			IHTMLTableCell[,] map = GetTableMap(aTable);
			int l, t, r, b;
			foreach (MergeTableCellTypes direction in new[] { MergeTableCellTypes.Left, MergeTableCellTypes.Top, MergeTableCellTypes.Right, MergeTableCellTypes.Bottom })
			{
				if (GetMergeSibling(map, aCell, direction, out l, out t, out r, out b) != null)
					result |= direction;
			}
			return result;
		}

		/// <summary>
		/// Merges the cell with its neighbour; the upper or left one of the two stays and takes the
		/// span and content of the other.
		/// </summary>
		private void MergeWithSibling(IHTMLTable aTable, IHTMLTableCell aCell, MergeTableCellTypes aDirection)
		{
			if (aCell == null) return;
			IHTMLTableCell[,] map = GetTableMap(aTable);
			int sl, st, sr, sb, l, t, r, b;
			IHTMLTableCell sibling = GetMergeSibling(map, aCell, aDirection, out sl, out st, out sr, out sb);
			if (sibling == null) return;
			FindCellInTableMap(map, aCell, out l, out t, out r, out b);

			bool cellStays = aDirection == MergeTableCellTypes.Right || aDirection == MergeTableCellTypes.Bottom;
			IHTMLTableCell keep = cellStays ? aCell : sibling;
			IHTMLTableCell drop = cellStays ? sibling : aCell;
			int dropRow = cellStays ? st : t;

			htmlEditor.StartUndoUnit("mergecell");
			try
			{
				string dropContent = ((IHTMLElement)drop).innerHTML;
				if (aDirection == MergeTableCellTypes.Left || aDirection == MergeTableCellTypes.Right)
					keep.colSpan = keep.colSpan + drop.colSpan;
				else
					keep.rowSpan = keep.rowSpan + drop.rowSpan;
				((IHTMLTableRow)aTable.rows.item(dropRow)).deleteCell(drop.cellIndex);
				if (!string.IsNullOrEmpty(dropContent) && dropContent.Trim().Length > 0)
					((IHTMLElement)keep).innerHTML = ((IHTMLElement)keep).innerHTML + " " + dropContent;
			}
			finally
			{
				htmlEditor.EndUndoUnit();
			}
		}

		private SplitTableCellTypes GetSplitModeAlowed(IHTMLTableCell aCell, IHTMLTable aTable)
		{
			SplitTableCellTypes result = SplitTableCellTypes.None;
			if (aCell == null || aTable == null) return result;
			if (aCell.colSpan > 1) result |= SplitTableCellTypes.Vertically;
			if (aCell.rowSpan > 1) result |= SplitTableCellTypes.Horizontally;
			return result;
		}

		/// <summary>
		/// Gives one column (left, right) or one row (top, bottom) of a spanning cell to a new empty
		/// cell on that side; the content stays in the other part.
		/// </summary>
		private void SplitCell(IHTMLTable aTable, IHTMLTableCell aCell, SplitTableCellTypes aSide)
		{
			if (aCell == null) return;
			IHTMLTableCell[,] map = GetTableMap(aTable);
			int l, t, r, b;
			if (FindCellInTableMap(map, aCell, out l, out t, out r, out b) == null) return;

			htmlEditor.StartUndoUnit("splitcell");
			try
			{
				IHTMLTableCell newCell = null;
				if (aSide == SplitTableCellTypes.Left || aSide == SplitTableCellTypes.Right)
				{
					if (aCell.colSpan < 2) return;
					IHTMLTableRow row = (IHTMLTableRow)aTable.rows.item(t);
					aCell.colSpan = aCell.colSpan - 1;
					newCell = row.insertCell(aSide == SplitTableCellTypes.Left ? aCell.cellIndex : aCell.cellIndex + 1) as IHTMLTableCell;
					if (newCell != null) newCell.rowSpan = aCell.rowSpan;
				}
				else
				{
					if (aCell.rowSpan < 2) return;
					// The freed row is the last one of the span; the new cell goes there before the
					// first cell that starts in that row to the right of the split cell.
					IHTMLTableRow row = (IHTMLTableRow)aTable.rows.item(b);
					int position = 0;
					for (int c = 0; c < l; c++)
					{
						IHTMLTableCell other = map[b, c];
						int ol, ot, or, ob;
						if (other != null && (c == 0 || !other.Equals(map[b, c - 1]))
						    && FindCellInTableMap(map, other, out ol, out ot, out or, out ob) != null && ot == b)
							position++;
					}
					aCell.rowSpan = aCell.rowSpan - 1;
					newCell = row.insertCell(position) as IHTMLTableCell;
					if (newCell != null)
					{
						newCell.colSpan = aCell.colSpan;
						if (aSide == SplitTableCellTypes.Top)
						{
							// The empty part is wanted on top: the content moves to the lower cell.
							((IHTMLElement)newCell).innerHTML = ((IHTMLElement)aCell).innerHTML;
							((IHTMLElement)aCell).innerHTML = string.Empty;
						}
					}
				}
				if (newCell != null)
					HighlightHtmlTableElementsCurrentlyInserted(new List<IHTMLTableCell> { newCell });
			}
			finally
			{
				htmlEditor.EndUndoUnit();
			}
		}

		#endregion
	}
}
