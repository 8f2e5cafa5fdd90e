/*
 * A WinForms user control that wraps an HtmlEditor with DevExpress toolbars, a popup menu and a
 * ToolStrip path of the selection's ancestor elements. Toolbar items are wired by their Tag,
 * written as "kind:payload" (for example "html_command:Bold"): InitActions hooks handlers for each
 * kind, and clicks dispatch on the same prefixes. Whenever the editor raises UpdateUI,
 * RefreshActions re-reads command state and selection to enable buttons, set check states and sync
 * the block-format combo. During that refresh it raises a counter that makes combo-change handlers
 * ignore the programmatic updates. Registered IHtmlEditorInteraction objects can take over
 * double-clicks and the path items, chosen by priority. Two border flags are persisted through the
 * control's state read/write events.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;
using DevExpress.XtraBars;
using Zenrilin;
using Zenrilin.Windows.Forms;
using Zenrilin.Windows.Forms.Html.HtmlEditor;
using Tortadex.Application;

using EasyWeb.Client.EwComponents;


namespace EasyWeb.Client.Components.HtmlEditor
{
	public partial class HtmlEditorExplorerControl : UserControlWithState, IHtmlContentEditor, ITextContentEditor, ITextContentEditorModeSwitch, IItemComplexDataMember, ISupportInitialize
	{
		#region consts & constructor


		/// <summary>
		/// Interactions in registration order; the order decides ties in the double-click and
		/// path-item priority choices. Duplicates are allowed, and Remove drops only the first
		/// match.
		/// </summary>
		private readonly List<IHtmlEditorInteraction> _HtmlInteractions = new List<IHtmlEditorInteraction>();
		private readonly EditLinksTranslator _EditLinksTranslator = new EditLinksTranslator();
		
		private bool _EditorIsInited;

		private string _LanguageContext = string.Empty;

		private string _ContentCached = string.Empty;

		private string _DataName = string.Empty;

		/// <summary>
		/// Counts pending ContentChanged events to swallow; each event while positive decrements it
		/// instead of being processed.
		/// </summary>
		private int _SkipEditorChanges;

		/// <summary>
		/// Nesting counter for BeginDisableUserInteractions/EndDisableUserInteractions;
		/// user-interaction handlers bail out while it is above zero.
		/// </summary>
		private int _DisableUserInteractions;

		private bool _ReadOnly;

		private HtmlEditorKind _EditorKind;

		[Category("Behavior")]
		[Description("Suppresses displaying script error message box of inner html editor.")]
		[DefaultValue(true)]
		private bool _ScriptErrorsSuppressed;

		private readonly StringComparer _SCo = StringComparer.InvariantCultureIgnoreCase;

		private bool _ShowModeSwitchIcon;

		private bool _InlineStylesOnly;

		private EditHtmlStyles _EditHtmlStyles;

		private int _TableRowsOneStepLimit = 1000;
		private int _TableColumnsOneStepLimit = 20;

		private bool _ShowBordersOnTables;

		private bool _ShowBordersOnDivs;
		private EwComponentsManager _EwComponentsManager;

		private bool _CurrentlyInsertedCellsHighlighted;

		private System.ComponentModel.IContainer components;
		private Zenrilin.Windows.Forms.DevExpress.BarManager barManager;
		private DevExpress.XtraBars.BarDockControl barDockControlTop;
		private DevExpress.XtraBars.BarDockControl barDockControlBottom;
		private DevExpress.XtraBars.BarDockControl barDockControlLeft;
		private DevExpress.XtraBars.BarDockControl barDockControlRight;
		private DevExpress.XtraBars.BarButtonItem btn_Bold;
		private DevExpress.XtraBars.BarButtonItem btn_Italic;
		private DevExpress.XtraBars.BarButtonItem btn_Underline;
		private Zenrilin.Windows.Forms.Html.HtmlEditor.HtmlEditor htmlEditor;
		private DevExpress.XtraBars.BarButtonItem btn_Undo;
		private DevExpress.XtraBars.BarButtonItem btn_Redo;
		private DevExpress.XtraBars.BarButtonItem btn_JustifyLeft;
		private DevExpress.XtraBars.BarButtonItem btn_JustifyRight;
		private DevExpress.XtraBars.BarButtonItem btn_JustifyCenter;
		private DevExpress.XtraBars.BarButtonItem btn_JustifyFull;
		private DevExpress.XtraBars.BarButtonItem btn_Cut;
		private DevExpress.XtraBars.BarButtonItem btn_Copy;
		private DevExpress.XtraBars.BarButtonItem btn_Paste;
		private DevExpress.XtraBars.BarButtonItem btn_Indent;
		private DevExpress.XtraBars.BarButtonItem btn_Outdent;
		private DevExpress.XtraBars.BarButtonItem btn_EditorType;
		private DevExpress.XtraBars.BarButtonItem btn_UnorderedList;
		private DevExpress.XtraBars.BarButtonItem btn_OrderedList;
		private DevExpress.XtraBars.BarButtonItem btn_SuperScript;
		private DevExpress.XtraBars.BarButtonItem btn_SubScript;
		private DevExpress.XtraBars.BarButtonItem btn_InsertLineBreak;
		private DevExpress.XtraBars.BarButtonItem btn_InsertParagraph;
		private DevExpress.XtraBars.BarButtonItem btn_Nbsp;
		private DevExpress.XtraBars.BarButtonItem btn_HorLine;
		private DevExpress.XtraBars.BarButtonItem btn_HtmlClean;
		private DevExpress.XtraBars.BarButtonItem btn_StrikeThrough;
		private DevExpress.XtraBars.BarButtonItem btn_Details;
		private DevExpress.XtraBars.BarButtonItem btn_Borders;
		private DevExpress.XtraBars.Bar toolBar_formatText;
		private DevExpress.XtraBars.Bar toolBar_formatParagraph;
		private DevExpress.XtraBars.Bar toolBar_htmlElements;
		private DevExpress.XtraBars.Bar toolBar_modeSwitch;
		private System.Windows.Forms.Panel panelHtmlElementPath;
		private System.Windows.Forms.ToolStrip htmlElementPath;
		private DevExpress.XtraBars.PopupMenu popupMenu;
		private System.Windows.Forms.ToolStripLabel toolStripLabel1;
		private System.Windows.Forms.ToolStripButton btn_ShowDetailsInPath;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private DevExpress.XtraBars.BarButtonItem btn_Anchor;
		private DevExpress.XtraBars.BarEditItem edit_ClassTopElement;
		private DevExpress.XtraBars.BarAndDockingController barAndDockingController;
		private DevExpress.XtraEditors.Repository.RepositoryItemComboBox classTopElementCombo;
		private DevExpress.XtraBars.Bar toolBar_Tables;
		private DevExpress.XtraBars.BarButtonItem btn_TableRowInsert;
		private DevExpress.XtraBars.BarButtonItem btn_TableRowAdd;
		private DevExpress.XtraBars.BarButtonItem btn_TableColumnInsert;
		private DevExpress.XtraBars.BarButtonItem btn_TableColumnAdd;
		private DevExpress.XtraBars.BarButtonItem btn_TableRowDelete;
		private DevExpress.XtraBars.BarButtonItem btn_TableColumnDelete;
		private DevExpress.XtraBars.BarButtonItem btn_TableCreate;
		private DevExpress.XtraBars.BarButtonItem btn_TableModify;
		private DevExpress.XtraBars.BarEditItem edit_BlockFormatType;
		private DevExpress.XtraEditors.Repository.RepositoryItemComboBox combo_BlockFormatType;
		private DevExpress.XtraEditors.Repository.RepositoryItemPopupContainerEdit repositoryItemPopupContainerEdit1;
		private DevExpress.XtraBars.Bar toolBar_NewObjectsComplex;
		private DevExpress.XtraBars.BarButtonItem btnNewEwComponent;
		private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit1;
		private Zenrilin.Windows.Forms.LocalizableStringsControl localizable;
		private Zenrilin.Windows.Forms.LocalizableString Lang_InvalidRowCount;
		private Zenrilin.Windows.Forms.LocalizableString Lang_InvalidColumnCount;
		private Zenrilin.Windows.Forms.LocalizableString Lang_Table_Edit;
		private Zenrilin.Windows.Forms.LocalizableString Lang_Table_Remove;
		private Zenrilin.Windows.Forms.LocalizableString Lang_Table_CellMerge;
		private Zenrilin.Windows.Forms.LocalizableString Lang_Table_RowAddBefore;
		private Zenrilin.Windows.Forms.LocalizableString Lang_Table_RowAddAfter;
		private Zenrilin.Windows.Forms.LocalizableString Lang_Table_RowRemove;
		private Zenrilin.Windows.Forms.LocalizableString Lang_Table_RowTh;
		private Zenrilin.Windows.Forms.LocalizableString Lang_Table_RowTd;
		private Zenrilin.Windows.Forms.LocalizableString Lang_Table_ColumnAddBefore;
		private Zenrilin.Windows.Forms.LocalizableString Lang_Table_ColumnAddAfter;
		private Zenrilin.Windows.Forms.LocalizableString Lang_Table_ColumnRemove;
		private Zenrilin.Windows.Forms.LocalizableString Lang_Table_ColumnTh;
		private Zenrilin.Windows.Forms.LocalizableString Lang_Table_ColumnTd;
		private Zenrilin.Windows.Forms.LocalizableString Lang_Table_CellMergeRow;
		private Zenrilin.Windows.Forms.LocalizableString Lang_Table_CellMergeLeft;
		private Zenrilin.Windows.Forms.LocalizableString Lang_Table_CellMergeUp;
		private Zenrilin.Windows.Forms.LocalizableString Lang_Table_CellMergeRight;
		private Zenrilin.Windows.Forms.LocalizableString Lang_Table_CellMergeDown;
		private Zenrilin.Windows.Forms.LocalizableString Lang_Table_CellSplitLeft;
		private Zenrilin.Windows.Forms.LocalizableString Lang_Table_CellSplitRight;
		private Zenrilin.Windows.Forms.LocalizableString Lang_Table_CellSplitHorizontal;
		private Zenrilin.Windows.Forms.LocalizableString Lang_Table_CellSplitUp;
		private Zenrilin.Windows.Forms.LocalizableString Lang_Table_CellSplitDown;
		private Zenrilin.Windows.Forms.LocalizableString Lang_Table_CellSplitVertical;
		private Zenrilin.Windows.Forms.LocalizableString Lang_Table_CellFlipThTd;
		private Zenrilin.Windows.Forms.LocalizableString Lang_Table_CellInsertBefore;
		private Zenrilin.Windows.Forms.LocalizableString Lang_Table_CellInsertAfter;
		private Zenrilin.Windows.Forms.LocalizableString Lang_Table_CellRemove;
		private Zenrilin.Windows.Forms.LocalizableString Lang_SwitchToSource;
		private Zenrilin.Windows.Forms.LocalizableString Lang_SwitchToEditSource;
		private Zenrilin.Windows.Forms.LocalizableString Exception_PopupTargetSelected;
		private Zenrilin.Windows.Forms.LocalizableString Exception_CantFindResource;
		private Zenrilin.Windows.Forms.LocalizableString Exception_LoadTimeout;
		private Zenrilin.Windows.Forms.LocalizableString Lang_Link_Edit;
		private Zenrilin.Windows.Forms.LocalizableString Lang_Link_Delete;
		private Zenrilin.Windows.Forms.LocalizableString Lang_Link_Create;
		private Zenrilin.Windows.Forms.LocalizableString Lang_YouTube_Edit;
		private Zenrilin.Windows.Forms.LocalizableString Lang_YouTube_Delete;
		private Zenrilin.Windows.Forms.LocalizableString Lang_YouTube_Create;
		private Zenrilin.Windows.Forms.LocalizableString Lang_Delete;
		private Zenrilin.Windows.Forms.LocalizableString Exception_CreateInstance;
		private DevExpress.XtraBars.BarButtonItem btn_YTVideo;

		public HtmlEditorExplorerControl()
		{
			InitializeComponent();

			// Set after InitializeComponent, so any designer-assigned value is overridden to true.
			_ScriptErrorsSuppressed = true;
		}
		#endregion

		#region properties
		protected HTMLDocument HtmlDocument
		{
			get
			{
				return htmlEditor.Document;
			}
		}	
		
		protected IHTMLDocument2 HtmlDocument2
		{
			get
			{
				return htmlEditor.HtmlDocument2;
			}
		}
		#endregion properties

		#region events
		private void HtmlEditorExplorer_Load(object sender, System.EventArgs e)
		{
			// Editor wiring and the shared bar controller are skipped in the designer, where the
			// application's shared resources are not used.
			if (!TortadexApplication.DesignMode)
			{
				barManager.Controller = Tortadex.SharedItems.SharedResources.Instance.BarAndDockingControllerMain;
				
				InitHtmlEditor();
			}
		}

		void HtmlEditorExplorerControl_OnStateRead(StateReadWriteEventArgs e)
		{
			if (!TortadexApplication.DesignMode)
			{
				// Border flags are read from section "main", defaulting to false when missing.
				_ShowBordersOnDivs = e.StateReadWrite.ReadBool("main", "ShowBordersOnDivs", false);
				_ShowBordersOnTables = e.StateReadWrite.ReadBool("main", "ShowBordersOnTables", false);
			}
		}

		void HtmlEditorExplorerControl_OnStateWrite(StateReadWriteEventArgs e)
		{
			if (!TortadexApplication.DesignMode)
			{
				e.StateReadWrite.Write("main", "ShowBordersOnDivs", _ShowBordersOnDivs);
				e.StateReadWrite.Write("main", "ShowBordersOnTables", _ShowBordersOnTables);
			}
		}

		/// <summary>
		/// The order matters: events are hooked and the Tag-based actions wired before the first
		/// RefreshActions. The inited flag is set before DoEditorKindChanged, so it is already true
		/// during that call.
		/// </summary>
		public void InitHtmlEditor()
		{
			htmlEditor.OpenLinksInNewWindow = false;
			htmlEditor.UpdateUI += htmlEditor_UpdateUI;
			htmlEditor.HtmlEvent += htmlEditor_HtmlEvent;
			htmlEditor.HtmlKeyPress += htmlEditor_HtmlKeyPress;
			InitActions();
			RefreshActions();

			_EditorIsInited = true;
			DoEditorKindChanged();
		}

		private void htmlEditor_ContentChanged(object sender, EventArgs e)
		{
			// With the counter at zero the change is processed and the look validated. With 2
			// pending, the next two events are consumed and the third processed. A negative
			// counter matches neither branch, so the event is dropped.
			if (_SkipEditorChanges == 0)
			{
				DoContentChanged();
				ValidateEditorLook();
			}
			else 
				if (_SkipEditorChanges > 0)
			{
				_SkipEditorChanges--;
			}
		}

		protected void BeginDisableUserInteractions()
		{
			_DisableUserInteractions++;
		}

		protected void EndDisableUserInteractions()
		{
			EndDisableUserInteractions(true);
		}

		/// <summary>
		/// Refreshes only when the last nesting level is released and the caller asks for it;
		/// RefreshActions itself passes false, so closing its own guard does not re-enter it.
		/// </summary>
		protected void EndDisableUserInteractions(bool aWithRefreshActions)
		{
			_DisableUserInteractions--;

			if (!DisableUserInteractions & aWithRefreshActions) 
				RefreshActions();
		}

		public bool DisableUserInteractions
		{
			get { return _DisableUserInteractions > 0; }
		}

		private void edit_BlockFormatType_EditValueChanged(object sender, EventArgs e)
		{
			// Ignored while RefreshActions is writing the combo programmatically, so syncing the
			// combo to the selection never reformats the document.
			if (DisableUserInteractions) return;

			var b = edit_BlockFormatType.EditValue as  ComboItemBlockFormatInfo;

			if (b != null)
			{
				// The combo value is wrapped in angle brackets for formatblock, e.g. "h2" becomes
				// "<h2>".
				string tag = "<" + b.Value + ">";
				htmlEditor.HtmlDocument2.ExecCommand("formatblock", false, tag);
				DoContentChanged();
			}
		}

		private void ComboBlockFormatTypeSetValue(string aValue)
		{
			// Case-insensitive match on the block tag; when no item matches (e.g. "div"), the
			// combo is cleared to null.
			foreach (var item in combo_BlockFormatType.Items)
			{
				if (item is ComboItemBlockFormatInfo && StringComparer.OrdinalIgnoreCase.Compare(((ComboItemBlockFormatInfo)item).Value, aValue) == 0)
				{
					edit_BlockFormatType.EditValue = item;
					return;
				}
			}

			edit_BlockFormatType.EditValue = null;
		}

		private void InitActions()
		{
			InitBaseStyleItems();

			foreach (DevExpress.XtraBars.BarItem item in barManager.Items)
			{
				// Convert.ToString turns a null Tag into an empty string. "html_command:Bold"
				// splits at index 12 into kind "html_command"; a tag with no colon gives an empty
				// kind and is left unwired.
				string tag = Convert.ToString(item.Tag);
				int i = tag.IndexOf(':');

				string tagtype = String.Empty;
				if (i != -1) tagtype = tag.Substring(0, i);

				switch (tagtype)
				{
					// These three kinds all share btn_ItemClick, which tells them apart again by
					// prefix.
					case "html_command":
					case "html_command_format_block":
					case "table_command":
						var button = item as BarButtonItem;
						if (button != null)
							button.ItemClick += btn_ItemClick;
						break;

					case "html_text_insert":
						var htmlInsertbutton = item as BarButtonItem;
						if (htmlInsertbutton != null)
							htmlInsertbutton.ItemClick += btn_ItemHtmlInsertClick;
						break;
				}
			}
		}

		private void InitBaseStyleItems()
		{
			combo_BlockFormatType.Items.Clear();
			combo_BlockFormatType.Items.Add(new ComboItemBlockFormatInfo("p"));
			combo_BlockFormatType.Items.Add(new ComboItemBlockFormatInfo("h2"));
			combo_BlockFormatType.Items.Add(new ComboItemBlockFormatInfo("h3"));
			combo_BlockFormatType.Items.Add(new ComboItemBlockFormatInfo("h4"));
			combo_BlockFormatType.Items.Add(new ComboItemBlockFormatInfo("h5"));
			combo_BlockFormatType.Items.Add(new ComboItemBlockFormatInfo("h6"));
			combo_BlockFormatType.Items.Add(new ComboItemBlockFormatInfo("pre"));
		}
		#endregion

		#region functions
		/// <summary>
		/// Runs the command with the user-interface flag set, then refreshes selection-dependent UI
		/// and raises the content change.
		/// </summary>
		private void DoHtmlCommand(string aCommand)
		{
			htmlEditor.HtmlDocument2.ExecCommand(aCommand, true);
			SelectionChanged();
			DoContentChanged();
		}

		private void btn_ItemClick(object sender, ItemClickEventArgs e)
		{
			string tag = Convert.ToString(e.Item.Tag);

			// "html_command_format_block:" does not start with "html_command:" (the character
			// after html_command differs), so it reaches the third branch. That branch passes its
			// payload to formatblock as-is, without the angle brackets the combo adds.
			if (tag.StartsWith("html_command:"))
			{
				DoHtmlCommand(tag.Substring("html_command:".Length));
			}
			else
				if (tag.StartsWith("table_command:"))
			{
				DoTableCommand(tag.Substring("table_command:".Length));
			}
				else 
					if (tag.StartsWith("html_command_format_block:"))
			{
				string command = tag.Substring("html_command_format_block:".Length);
				htmlEditor.HtmlDocument2.ExecCommand("formatblock", false, command);
			}

		}

		private void btn_ItemHtmlInsertClick(object sender, ItemClickEventArgs e)
		{
			string tag = Convert.ToString(e.Item.Tag);

			if (tag.StartsWith("html_text_insert:"))
			{
				// One part is passed as the first InsertText argument with an empty second one,
				// and two parts fill both. A payload with more colons inserts nothing but still
				// raises a content change.
				var parts = tag.Substring("html_text_insert:".Length).Split(':');

				if (parts.Length == 1)
					htmlEditor.InsertText(parts[0], string.Empty, true);

				if (parts.Length == 2)
					htmlEditor.InsertText(parts[0], parts[1], true);

				DoContentChanged();
			}			
		}

		private void RefreshActions()
		{
			// Bar updates are batched and user-interaction handlers blocked for the whole refresh;
			// the finally block releases both, even on the early null-document return or an
			// exception, which is swallowed.
			barManager.BeginUpdate();
			BeginDisableUserInteractions();

			try
			{
				if (HtmlDocument == null) return;

				var aTagsDict = GetLastElementsByTagType(); 
				var ancestors = htmlEditor.GetAllAncestors();
				var sel = htmlEditor.GetTextRange();
				var selHtml = htmlEditor.SelectedHtml;

				bool btn_Anchor_IsVisibleLink;
				// Anchor and YouTube button availability depend on the ancestor tags and the text
				// range; the out visibility flags are not used here.
				btn_Anchor.Enabled = AnchorEnabled(aTagsDict, sel, out btn_Anchor_IsVisibleLink);

				bool btn_Ytvideo_IsVisibleLink;
				btn_YTVideo.Enabled = YTVideoEnabled(aTagsDict, sel, out btn_Ytvideo_IsVisibleLink);
				btn_Borders.Down = _ShowBordersOnTables;

				foreach (DevExpress.XtraBars.BarItem item in barManager.Items)
				{
					string tag = Convert.ToString(item.Tag);

					if (tag.StartsWith("html_command:"))
					{
						string command = tag.Substring("html_command:".Length);
						var button = item as BarButtonItem;
						if (button != null)
						{
							// The button is written only when its current Enabled differs from the
							// queried value, and the written value also requires the editor to be
							// in design mode.
							bool enabled = HtmlDocument2.QueryCommandEnabled(command);
							if (button.Enabled != enabled)
								button.Enabled = enabled && htmlEditor.IsDesignMode;

							// Check-style buttons mirror the document's command state, e.g. Bold
							// shows down inside bold text.
							if (button.ButtonStyle == BarButtonStyle.Check)
							{
								bool down = HtmlDocument2.QueryCommandState(command);
								if (button.Down != down)
									button.Down = down;
							}
						}
					}

					if (tag.StartsWith("html_text_insert:"))
					{
						var button = item as BarButtonItem;
						if (button != null)
							button.Enabled = htmlEditor.IsDesignMode;
					}

					if (tag.StartsWith ("table_command:"))
					{
						var button = item as BarButtonItem;
						if (button != null)
							HandleEnableTableCommand(button, tag, aTagsDict, ancestors, selHtml, sel);
					}
				}
                
				// Clean, copy and cut need a non-empty selection; paste is enabled only while the
				// clipboard holds text.
				btn_HtmlClean.Enabled = !string.IsNullOrEmpty(selHtml);
				btn_Copy.Enabled = !string.IsNullOrEmpty(selHtml);
				btn_Cut.Enabled = !string.IsNullOrEmpty(selHtml);
				btn_Paste.Enabled = Clipboard.ContainsText();
				// The combo write happens under the disable guard, so its EditValueChanged handler
				// returns early.
				ComboBlockFormatTypeSetValue(htmlEditor.GetActiveSelectionBlockTag());
			}
			catch
			{
			}
			finally
			{
				barManager.EndUpdate();
				EndDisableUserInteractions(false);
			}
		}
		#endregion

		#region Public iface
		internal void  FocusEditor()
		{
			htmlEditor.FocusHtmlDocument();
		}

		#region IHtmlContentEditor Members

		public void AddHtmlInteraction(IHtmlEditorInteraction aInteraction)
		{
			// Null is ignored, so callers may pass an optional interaction directly.
			if (aInteraction == null) return;

			_HtmlInteractions.Add(aInteraction);
		}

		public void RemoveHtmlInteraction(IHtmlEditorInteraction aInteraction)
		{
			if (aInteraction == null) return;

			_HtmlInteractions.Remove(aInteraction);
		}

		#endregion

		#endregion

		private void htmlEditor_UpdateUI(object sender, HtmlUpdateUIEventArgs e)
		{
			// Each editor UI update rebuilds the toolbar state, the ancestor path and the class
			// combo, in that order.
			RefreshActions();
			HtmlElementPathBuild();
			StyleControlsRefocus();
		}

		private void htmlEditor_HtmlEvent(object s, HtmlEventArgs e)
		{
			if (e.Event.EventType == "selectionchange")
			{
				// On a selection change, a span or img that is the first control element is
				// selected as a whole before selection-dependent UI is refreshed.
				var cont = htmlEditor.GetFirstControl();

				if (cont != null)
				{
					string s_tagName = cont.tagName.ToLowerInvariant();

					if (s_tagName == "span" || s_tagName == "img")
						htmlEditor.SelectElementContents(cont, true);
				}

				SelectionChanged();
			}
		}

		private void htmlEditor_HtmlKeyPress(object sender, HtmlKeyPressEventArgs e)
		{
			if (!e.HtmlEventObject.AltKey && !e.HtmlEventObject.ShiftKey && e.HtmlEventObject.CtrlKey)
			{
				switch (e.HtmlEventObject.keyCode)
				{
					case (int)('x'):
					case (int)('X'):
					{
					}
					break;

					default:
					{
					}
					break;
				}
			}
		}

		private void htmlEditor_DoubleClick(object sender, EventArgs e)
		{
			HtmlSelectionInfo aSel = CreateSelectionInfo();
			int anMaxPriority = 0;

			IHtmlEditorInteraction aMaxInteraction = null;

			// Only positive priorities compete and the strict comparison keeps the first of
			// equals: priorities 0, 5, 5, 3 select the second interaction. With no positive
			// priority, nothing happens.
			foreach (IHtmlEditorInteraction aInteraction in _HtmlInteractions)
			{
				int aInteractionPriority = aInteraction.GetDoubleClickPriority(aSel);
				if (aInteractionPriority > 0)
				{
					if (aMaxInteraction == null || aInteractionPriority > anMaxPriority)
					{					
						aMaxInteraction = aInteraction;
						anMaxPriority = aInteractionPriority;
					}
				}
			}

			if (aMaxInteraction != null)
			{
				aMaxInteraction.DoDoubleClick(aSel);
			}
		}

		private void btnNewEwComponent_ItemClick(object sender, ItemClickEventArgs e)
		{
			CreateNewEwComponent();
		}
		#region HtmlElementPath
		/// <summary>
		/// Build ToolStrip items with links to the nodes of document
		/// </summary>
		private void HtmlElementPathBuild()
		{
			try
			{
				// Old path items are removed first, so each build starts from only the strip's
				// other items.
				this.HtmlElementPathClear();

				HtmlSelectionInfo aSel = this.CreateSelectionInfo();
				IHTMLElement[] aAncestorsElems = htmlEditor.GetAllAncestors();

				if (aAncestorsElems != null && aAncestorsElems.Length > 0)
				{
					int aElemCount = 0;
					foreach(IHTMLElement aElem in aAncestorsElems)
					{
						bool aInteracionOk = true;
						HtmlElementPathItemInfo aMaxPriorityInfo = null;

						// The highest Priority among the interactions wins for this element, with
						// earlier registrations winning ties. With no interactions registered, the
						// element falls back to the TagFunctions branch below.
						foreach(IHtmlEditorInteraction aInteraction in _HtmlInteractions)
						{	
							HtmlElementPathItemInfo aPathItem = aInteraction.GetHtmlElementPathItem(aElem, aSel);
							if (aMaxPriorityInfo == null || aMaxPriorityInfo.Priority < aPathItem.Priority)
							{
								aMaxPriorityInfo = aPathItem;
							}
						}

						ToolStripItem aToolStripElem;

						if (aMaxPriorityInfo != null)
						{
							// Items with commands become split buttons whose drop-down builds a
							// context menu, and plain buttons only select. Either kind's Tag is
							// later used to find the element again.
							if (aMaxPriorityInfo.HasCommands)
							{
								aToolStripElem = new ToolStripSplitButton();
								((ToolStripSplitButton)aToolStripElem).DropDownOpening += this.HtmlElementItemDropDownOpening;
								((ToolStripSplitButton)aToolStripElem).ButtonClick += this.HtmlElementItmClick;
							}
							else
							{
								aToolStripElem = new ToolStripButton();
								((ToolStripButton)aToolStripElem).Click += this.HtmlElementItmClick;
							}

							aToolStripElem.ToolTipText = aMaxPriorityInfo.ToolTip;
							aToolStripElem.Text = aMaxPriorityInfo.NameDisplay;
							if (btn_ShowDetailsInPath.Checked  && !string.IsNullOrEmpty(aMaxPriorityInfo.DetailDisplay))
							{
								aToolStripElem.Text = aToolStripElem.Text + ":" + aMaxPriorityInfo.DetailDisplay; 
							}
							aToolStripElem.Tag = aMaxPriorityInfo;
							// An interaction can end the path here: the item is still added, then
							// the loop stops.
							aInteracionOk = aMaxPriorityInfo.ContinuePath;
						}
						else
						{
							if (TagFunctions.TagFunctions.TagHasCommands(aElem.tagName))
							{
								aToolStripElem = new ToolStripSplitButton();
								((ToolStripSplitButton)aToolStripElem).DropDownOpening += HtmlElementItemDropDownOpening;
								((ToolStripSplitButton)aToolStripElem).ButtonClick += HtmlElementItmClick;
							}
							else
							{
								aToolStripElem = new ToolStripButton();
								((ToolStripButton)aToolStripElem).Click += HtmlElementItmClick;
							}

							aToolStripElem.ToolTipText = TagFunctions.TagFunctions.GetToolTipOfTag(aElem);
							aToolStripElem.Text = aElem.tagName.ToLowerInvariant();
							if (btn_ShowDetailsInPath.Checked  && !String.IsNullOrEmpty(aElem.className))
							{
								aToolStripElem.Text = aToolStripElem.Text + ":" + aElem.className; 
							}
							// The fallback Tag is the element's index in GetAllAncestors; click
							// and drop-down handlers re-fetch the ancestors and check the index is
							// still in range.
							aToolStripElem.Tag = aElemCount;
						}

						htmlElementPath.Items.Add(aToolStripElem);

						aElemCount++;

						//Refine continue path
						if (!aInteracionOk)
						{
							//Break path if explicitly restricted
							break;
						}
					}
				}
			}
			catch
			{
				// Any failure while building leaves an empty path rather than a partial one.
				this.HtmlElementPathClear();
			}
		}
		
		/// <summary>
		/// Handle dropdown opener for click on item in HtmlElementPath
		/// </summary>
		private void HtmlElementItemDropDownOpening(Object sender, EventArgs e)
		{
			ToolStripSplitButton splitBtn = sender as ToolStripSplitButton;
			if (splitBtn != null)
			{
				//Link action
				if (splitBtn.Tag is int || splitBtn.Tag is HtmlElementPathItemInfo)
				{
					// A fresh DevExpress popup is built on every opening from either the tag's
					// default commands (int Tag) or the interaction's menu (path info Tag).
					DevExpress.XtraBars.PopupMenu devPopup = new DevExpress.XtraBars.PopupMenu();
					devPopup.Manager = barManager;
					PopupMenuDevExpress popupMenu = new PopupMenuDevExpress();
					if (splitBtn.Tag is int)
					{
						int index = (int)splitBtn.Tag;
						IHTMLElement[] ancestors = htmlEditor.GetAllAncestors();
						if (ancestors.Length > index)
						{
							IHTMLElement elem = ancestors[index];
							TagFunctions.TagFunctions.BuildTagMenuItems(popupMenu, elem, this);
						}
					}
					HtmlElementPathItemInfo pathInfo = splitBtn.Tag as HtmlElementPathItemInfo;
					if (pathInfo != null)
					{
						pathInfo.ConstructPopupMenu(popupMenu);
					}
					popupMenu.ConstructMenuIntoDevExpress(devPopup.ItemLinks);
					// Shown just below the button: its top-left point in screen coordinates, moved
					// down by its height. A button at strip y=2 with height 22 opens at screen y
					// of 2 plus 22.
					Point where = htmlElementPath.PointToScreen(splitBtn.Bounds.Location);
					where.Y = where.Y + splitBtn.Height;
					devPopup.ShowPopup(where);
				}
			}
		}

		/// <summary>
		/// Remove all link items for the nodes from HtmlElementPath
		/// </summary>
		private void HtmlElementPathClear()
		{
			// Items are collected first and removed afterwards, so the collection is not changed
			// while being enumerated. Only items whose Tag is an int or path info are removed; the
			// strip's other items stay.
			List<ToolStripItem> aItemsToDelete = new List<ToolStripItem>();
			
			foreach(ToolStripItem aHtmlItem in htmlElementPath.Items)
			{
				if (aHtmlItem.Tag is int || aHtmlItem.Tag is HtmlElementPathItemInfo)
				{
					//Link to elements
					aItemsToDelete.Add(aHtmlItem);
				}
			}
			foreach(ToolStripItem aHtmlItem in aItemsToDelete)
			{
				htmlElementPath.Items.Remove(aHtmlItem);
			}
		}

		private void HtmlElementItmClick(Object sender, EventArgs e)
		{
			ToolStripItem aItem = sender as ToolStripItem;
			if (aItem != null)
			{
				//Link action
				if (aItem.Tag is int)
				{
					// The index refers to the ancestor list at build time; if the selection has
					// since shrunk the list, the click does nothing.
					int index = (int)aItem.Tag;
					IHTMLElement[] ancestors = htmlEditor.GetAllAncestors();
					if (ancestors.Length > index)
					{
						htmlEditor.SelectElementContents(ancestors[index]);
					}
				}

				HtmlElementPathItemInfo aPathInfo = aItem.Tag as HtmlElementPathItemInfo;
				if (aPathInfo != null)
				{
					//Other handling of actions on item
					IHTMLElement element = aPathInfo.Element;
					if (element != null)
					{
						htmlEditor.SelectElementContents(element);
					}
				}
			}
		}

		private void btn_ShowStylesInPath_Click(object sender, EventArgs e)
		{
			// Toggles whether path items append class names or detail text, then rebuilds the path
			// to show it.
			btn_ShowDetailsInPath.Checked = !btn_ShowDetailsInPath.Checked;
			HtmlElementPathBuild();
		}
		#endregion

		public void StyleControlsRefocus()
		{
			classTopElementCombo.BeginUpdate();
			try
			{
				classTopElementCombo.Items.Clear();
				IHTMLElement[] elems = htmlEditor.GetAllAncestors();

				if (elems != null && elems.Length > 0)
				{
					// Uses the last element returned by GetAllAncestors: its class fills the edit
					// value, and when EditHtmlStyles is set, the styles offered for its tag fill
					// the list.
					IHTMLElement elemTop = elems[elems.Length - 1];
					edit_ClassTopElement.EditValue = elemTop.className;

					classTopElementCombo.Items.Clear();
					if (EditHtmlStyles != null)
					{
						classTopElementCombo.Items.AddRange(EditHtmlStyles.GetStylesForTag(elemTop.tagName.ToLowerInvariant()));
					}
				}
			}
			finally
			{
				// EndUpdate runs in finally so the combo leaves update mode even if reading the
				// document throws.
				classTopElementCombo.EndUpdate();
			}
		}

		#region Properties
		[Category("WelvaVan")]
		[DefaultValue(false)]
		public bool ReadOnly
		{
			get { return _ReadOnly; }
			set 
			{ 
				// Forwards the flag to the inner editor, then updates the mode-switch tooltip and
				// reapplies the editor kind so the UI matches the new mode.
				_ReadOnly = value;
				htmlEditor.ReadOnly = _ReadOnly;
				SetBtnEditorTypeToolTip();

				DoEditorKindChanged();
			}
		}
		#endregion
	}
}
