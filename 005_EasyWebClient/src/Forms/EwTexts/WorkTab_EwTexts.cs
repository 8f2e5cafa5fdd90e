/*
 * Loads text metadata XML from the server, builds a tree of texts from it, and shows the focused
 * text item's values as one tab per language, with the context language first. The metadata is
 * cached in _XDocTextsMeta so the module filter can rebuild the tree without another server call.
 * Focusing a node sets _ActiveNode, and the edit, reset and copy handlers all act on that node.
 * Edits go through a dialog and are saved with ew_texts:set_text_value for one language at a time.
 * The text list is refetched on load, on refresh and when the header's language context changes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Zenrilin.Windows.Forms;
using Zenrilin.Data;
using Zenrilin.Windows.Forms.Html;
using Centaur.Client;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using Zenrilin;
using Tortadex.Application;
using Centaur.Client.Qx;
using Tortadex.CentaurClient;
using EasyWeb.Client.Icons;
using System.Xml.Linq;
using DevExpress.XtraBars;
using Centaur.Data;
using System.Xml.XPath;
using EasyWeb.Client.Components;
using EasyWeb.Client.Components.HtmlEditor;
using EasyWeb.Client.Components.Shared;
using EasyWeb.Interfaces;

namespace EasyWeb.Client.Forms.EwTexts
{
	[PluginActionServer("{E705FF0F-02CD-44F3-9BB2-19F391D9FE8E}")]
	[PluginActionIcon("icon_ew_texts", typeof(ResourceIcons), MainIcon = true)]
	[PluginActionIcon("png48_ew_texts", typeof(ResourceIcons))]
	[PluginForm(Singleton = true)]
	public class WorkTab_EwTexts : ExecuteWorkTab
	{
		/// <summary>
		/// Set from the focused tree node's Tag, including category nodes, and null when nothing is
		/// focused. Every edit, reset and copy handler reads it.
		/// </summary>
		private TextNode _ActiveNode = null;
		/// <summary>
		/// The context language: it picks the value fetched on double-click and the tab placed
		/// first. LoadTree replaces the header's "any language" value with the project default.
		/// </summary>
		private string _SelectedLanguage;
		/// <summary>
		/// The metadata document from the last LoadTree, reused by the module filter.
		/// </summary>
		private XDocument _XDocTextsMeta = null;
		/// <summary>
		/// Given a timestamp at construction; FormatToDisplay sets its language context before each
		/// translation.
		/// </summary>
		private EditLinksTranslator _editLinksTranslator = new EditLinksTranslator();

		#region "Constructors"

		public WorkTab_EwTexts()
		{
			InitializeComponent();

			_editLinksTranslator.TimeStamp = DateTime.Now;			
		}

		#endregion

		#region "Event handlers - Main"

		void WorkTab_EwTexts_Load(object sender, EventArgs e)
		{
			// LoadTree derives the language from the header again, so this value is only the
			// starting state.
			_SelectedLanguage = Project.Instance.LangDefault;
			LoadTree();
		}

		#endregion

		#region "Event handlers - Toolbars"

		void btnExpandAll_ItemClick(object sender, ItemClickEventArgs e)
		{
			treeListTexts.ExpandAll();
		}

		void btnCollapse_ItemClick(object sender, ItemClickEventArgs e)
		{
			treeListTexts.CollapseAll();
		}

		void repositoryComboModules_EditValueChanged(object sender, EventArgs e)
		{
			// Rebuilds the tree from the cached XML using the module ids checked in the combo.
			LoadTreeListFromXml(_XDocTextsMeta, GetCheckedComboItems());
		}

		private string[] GetCheckedComboItems()
		{
			List<string> checkedModuleIds = new List<string>();

			foreach (DevExpress.XtraEditors.Controls.CheckedListBoxItem item in repositoryComboModules.Items)
			{
				if (item.CheckState == CheckState.Checked)
				{
					// Each checked item's Value must be a ModuleItemData, otherwise this cast
					// throws.
					ModuleItemData mid = (ModuleItemData)((DevExpress.XtraEditors.Controls.ListBoxItem)item).Value;
					checkedModuleIds.Add(mid.Id);
				}
			}

			return checkedModuleIds.ToArray();
		}

		# endregion
		
		#region "Event Handlers - State Read/Write"

		void WorkTab_EwTexts_OnStateRead(StateReadWriteEventArgs e)
		{
			// The current sizes act as defaults when no saved value exists.
			panelTree.Width = e.StateReadWrite.ReadInt("WorkTabSizes", "PanelTreeWidth", panelTree.Width);
			memoTextDescription.Height = e.StateReadWrite.ReadInt("WorkTabSizes", "TextDescriptionHeight", memoTextDescription.Height);
		}

		void WorkTab_EwTexts_OnStateWrite(StateReadWriteEventArgs e)
		{
			e.StateReadWrite.Write("WorkTabSizes", "PanelTreeWidth", panelTree.Width);
			e.StateReadWrite.Write("WorkTabSizes", "TextDescriptionHeight", memoTextDescription.Height);

			// Also saves the state of the language tab currently shown.
			TextPreviewWriteState();
		}

		#endregion

		#region "Event Handlers - Popup Menu Items"

		void btnCopyGuidToClipboard_ItemClick(object sender, ItemClickEventArgs e)
		{
			if (_ActiveNode == null)
				return;

			// Copies "ModuleId:TxtId"; for module CoreMeta and item 1 the result is "CoreMeta:1".
			Clipboard.SetText(_ActiveNode.ModuleId + ":" + _ActiveNode.TxtId);
		}

		# endregion

		#region "Event handlers - TreeList"
		
		void treeListTexts_DoubleClick(object sender, EventArgs e)
		{
			// Only leaf text items are editable; category and module nodes are ignored.
			if (_ActiveNode == null || !_ActiveNode.IsItemText)
				return;

			ParamsCallResponse presponse = GetTextValue(_ActiveNode);
			// The custom value wins; the default value is used only when the server returns no
			// custom entry.
			string textWithMetaData = (string)presponse.Params.GetNullable("TextValueCustom", false);
			if (textWithMetaData == null)
				textWithMetaData = Convert.ToString(presponse.Params["TextValueDefault"]);

			// After a confirmed edit, the whole preview is rebuilt so every language tab shows the
			// saved value.
			if (EditCustomText(_SelectedLanguage, ref textWithMetaData))
			{
				GeneratePreview(_ActiveNode);
			}
		}

		void treeListTexts_MouseDown(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Right)
				popupGrid.ShowPopup(MousePosition);
		}

		# endregion

		#region "Event handlers - Text Preview"

		void tabLangContent_OnBtnSetBackToDefault(object sender, EventArgs e)
		{
			// Sends null as the value for this tab's language, then clears the tab's custom
			// content locally.
			SetTextValue(_ActiveNode, null, ((UcTabContent)sender).Language);
			((UcTabContent)sender).ContentCustom = null;
		}

		void tabLangContent_OnBtnEditClick(object sender, EventArgs e)
		{
			UcTabContent tab = (UcTabContent)sender;
			// Editing starts from the custom text, or from the default when no custom text exists.
			string textWithMetaData = tab.ContentCustom ?? tab.ContentDefault;
			
			if (EditCustomText(tab.Language, ref textWithMetaData))
				((UcTabContent)sender).ContentCustom = textWithMetaData;
		}
		
		/// <summary>
		/// Opens the dialog for _ActiveNode's text type. Only on confirm does it save the text for
		/// aLang and write it back through aContent, so it returns true only then. _ActiveNode must
		/// be set before the call.
		/// </summary>
		private bool EditCustomText(string aLang, ref string aContent)
		{
			bool textUpdatedInRepository = false;
			
			using (DialogTextContent dialog = new DialogTextContent())
			{
				string textWithMetaData = aContent;
				if (dialog.Execute(_ActiveNode.TxtType, ref textWithMetaData))
				{
					SetTextValue(_ActiveNode, textWithMetaData, aLang);
					aContent = textWithMetaData;
					textUpdatedInRepository = true;
				}
			}

			return textUpdatedInRepository;
		}

		# endregion

		#region "Helper methods"

		// ReSharper disable once UnusedParameter.Local
		// ReSharper disable once UnusedMember.Local
		[Obsolete("AbCd - commented out due to EwTextsManager parser error when content is corrected/unified by FormatToDisplay method", true)]
		// ReSharper disable once UnusedParameter.Local
		private string FormatToDisplay(string inp, string lang)
		{
			// Whitespace-only or null input is returned unchanged. Any failure in the translation
			// step is swallowed, and inp is returned as far as it had been changed.
			if (!string.IsNullOrWhiteSpace(inp))
			{
				try
				{
					// sanitize unclosed tags (<p>) and unencapsulated text
					// ReSharper disable once EmptyGeneralCatchClause
					try
					{
						// Wrapping in a root element lets a fragment with several top-level nodes
						// parse. For example, "<p>a</p>b" becomes the nodes "<p>a</p>" and "b",
						// which are joined again. A parse failure keeps the input as it was.
						inp = XElement.Parse("<root>" + inp + "</root>").Nodes().Select(it => it.ToString()).Aggregate(string.Concat);
					}
					catch
					{
						// ignored
					}

					// change content to contain display specific functions code
					_editLinksTranslator.LanugageContext = lang;
					inp = IeHtmlEditFormatter.FormatFromHtmlEdit(_editLinksTranslator.TranslateHtmlFromGuiEdit(inp));

				}
				catch
				{
				}
			}
			return inp;
		}

		private void GeneratePreview(TextNode aTextNode)
		{
			SuspendLayout();

			try
			{
				// The shown tab's state must be written before its page is disposed below.
				TextPreviewWriteState();

				// The pages are copied first because clearing the collection does not dispose
				// them.
				var oldPages = tabTexts.TabPages.Cast<DevExpress.XtraTab.XtraTabPage>().ToList();
				tabTexts.TabPages.Clear();
				foreach (var oldPage in oldPages)
					oldPage.Dispose();
				ParamsCallResponse presponse = GetTextValues(aTextNode);

				labelTextTitle.Text = aTextNode.DisplayTitle;
				memoTextDescription.Text = aTextNode.TxtDescription;

				// Without a language list, the title and description are updated but no tabs are
				// created.
				if (presponse.Params["Langs"] == null)
					return;

				List<string> langCultures = new List<string>();

				// Two passes put the context language first, then the rest in server order. For
				// Langs ["en","cs","de"] with context "cs", the result is cs, en, de. A context
				// language missing from the list just yields the others.
				foreach (string langsInDatabase in (string[])presponse.Params["Langs"])
				{
					if (langsInDatabase != _SelectedLanguage)
						continue;

					langCultures.Add(langsInDatabase);
				}

				foreach (string langsInDatabase in (string[])presponse.Params["Langs"])
				{
					if (langsInDatabase != _SelectedLanguage)
						langCultures.Add(langsInDatabase);
				}

				foreach (string lang in langCultures)
				{
					string tabCaption = SharedDataSelectLanguage.GetLangName(lang) + " (" + lang + ")";
					var tabPage = tabTexts.TabPages.Add(tabCaption);

					// The content height is the detail panel's height minus the title, the
					// description and the splitter.
					var tab = new UcTabContent
						{
							VisibleHeight = panelDetail.Height - memoTextDescription.Height - labelTextTitle.Height - splitterAboveDescription.Height
						};

					// A missing custom value stays null, which the tab treats as "not customised".
					// A missing default becomes an empty string.
					var textValueCustom = presponse.Params.IsNotNull(lang + "TextValueCustom") ? presponse.Params[lang + "TextValueCustom"].ToString() : null;
					string textValueDefault = presponse.Params[lang + "TextValueDefault"] != null ? presponse.Params[lang + "TextValueDefault"].ToString() : "";

					tab.SetContent(aTextNode.TxtType, textValueCustom, textValueDefault);
					
					tab.Language = lang;
					tab.OnBtnEditClick += tabLangContent_OnBtnEditClick;
					tab.OnBtnSetBackToDefault += tabLangContent_OnBtnSetBackToDefault;
					tab.Dock = DockStyle.Fill;
					tabPage.Controls.Add(tab);
				}
			}
			finally
			{
				ResumeLayout();
			}
		}

		private void TextPreviewWriteState()
		{
			// Assumes the selected page's first control is a UcTabContent, as GeneratePreview adds
			// it.
			if (tabTexts.TabPages.Count > 0)
				((UcTabContent)tabTexts.SelectedTabPage.Controls[0]).StateWrite();
		}

		void treeListTexts_FocusedNodeChanged(object sender, FocusedNodeChangedEventArgs e)
		{
			// Cleared first, so a missing focus or a node without a Tag leaves no stale active
			// node.
			_ActiveNode = null;

			if (treeListTexts.FocusedNode != null)
			{
				TextNode treeListNodeData = (TextNode)treeListTexts.FocusedNode.Tag;
				if (treeListNodeData != null) TreeListNodeChanged(treeListNodeData);
			}
		}

		private void TreeListNodeChanged(TextNode aTextNode)
		{
			_ActiveNode = aTextNode;

			// These two branches are exclusive: non-text nodes show the info label, text items
			// show the detail panel.
			if (!aTextNode.IsItemText)
			{
				btnCopyIdToClipboard.Enabled = false;
				panelDetail.Visible = false;
				labelInfo.Visible = true;
				labelInfo.Text = Lang_CannotBeEdited;
			}

			if (aTextNode.IsItemText)
			{
				btnCopyIdToClipboard.Enabled = true;

				if (labelInfo.Visible)
				{
					labelInfo.Visible = false;
				}

				panelDetail.Visible = true;
				GeneratePreview(aTextNode);
			}
		}

		private void LoadTree()
		{
			string lang = workTabHeader.Lang;
			// The header's "any language" choice cannot be edited or listed first, so the project
			// default is used instead.
			_SelectedLanguage = EwUtils.IsLangAny(lang) ? Project.Instance.LangDefault : lang;

			// Without admin_content permission the copy-id button is hidden for the rest of the
			// tab's life.
			if (!Project.Instance.CheckEasyWebPermSystem("admin_content"))
				btnCopyIdToClipboard.Visibility = BarItemVisibility.Never;

			// 1. get texts table to DataTable
			ParamsCallResponse presponse = moduleIndex.QxModule.ExecuteParams("ew_texts:get_texts_xml_meta");
			// The response's xml parameter must be well-formed, or XDocument.Parse throws.
			_XDocTextsMeta = XDocument.Parse(Convert.ToString(presponse.Params["xml"]));

			// 2. load treeview from DataTable
			LoadTreeListFromXml(_XDocTextsMeta, new string[] { });
		}

		/// <summary>
		/// Loads the tree list from XML
		/// </summary>
		/// <param name="aXDoc">The XML document.</param>
		/// <param name="aModules">The modules to display</param>
		private void LoadTreeListFromXml(XDocument aXDoc, string[] aModules)
		{
			/*
			 * Structure of XML document:
			 * 
			 * xml
			 * 
			 *		module[Id=CoreMeta, MenuTitle=Metadata modulů]
			 *			category[Id=general, MenuTitle=Obecné, MenuDescription=..]
			 *				item[Id=1, DisplayTitle=Nevyplněný název projektu, Type=Line]
			 *			category
			 *		module
			 *		
			 *	Values of attributes:
			 *		- Type - enum - Line, Box
			 * 
			 */

			treeListTexts.BeginUnboundLoad();
			// Both batch modes are closed in finally, so a throwing loader does not leave the tree
			// locked.
			treeListTexts.BeginUpdate();

			try
			{
				TextNodeUtils.LoadTreeListFromXml(aXDoc, treeListTexts.Nodes, aModules, repositoryComboModules);
			}
			finally
			{
				treeListTexts.EndUpdate();
				treeListTexts.EndUnboundLoad();
			}

			treeListTexts.ForceInitialize();
			// Called directly to resync _ActiveNode and the detail panel with whatever node is
			// focused after reloading; the arguments are not used.
			treeListTexts_FocusedNodeChanged(null, null);

			// An empty tree is reported as missing permission rather than left blank.
			if (treeListTexts.Nodes.Count == 0)
			{
				panelDetail.Visible = false;
				labelInfo.Visible = true;
				labelInfo.Text = Lang_NoPermission;
			}
		}

		/// <summary>
		/// Gets the node for selected language and set values to parsed.
		/// </summary>
		/// <param name="aTextNode">The text node.</param>
		private ParamsCallResponse GetTextValue(TextNode aTextNode)
		{
			Params parameters = new Params();
			parameters.Add("TextsModuleIdentifier", aTextNode.ModuleId);
			parameters.Add("TextIdentifier", aTextNode.TxtId);
			parameters.Add("Lang", _SelectedLanguage);

			// Returns the values for the context language only, under the keys TextValueCustom and
			// TextValueDefault.
			return moduleIndex.QxModule.ExecuteParams("ew_texts:get_text_value", parameters);
		}

		/// <summary>
		/// Gets the node for all languages and set values to parsed.
		/// </summary>
		/// <param name="aTextNode">The text node.</param>
		private ParamsCallResponse GetTextValues(TextNode aTextNode)
		{
			Params parameters = new Params();
			parameters.Add("TextsModuleIdentifier", aTextNode.ModuleId);
			parameters.Add("TextIdentifier", aTextNode.TxtId);
			
			// Returns Langs plus keys prefixed by each language code, such as "enTextValueCustom",
			// which GeneratePreview reads.
			return moduleIndex.QxModule.ExecuteParams("ew_texts:get_text_values_for_all_languages", parameters);
		}

		/// <summary>
		/// Sets the values of node to database.
		/// </summary>
		/// <param name="aTextNode">The text node which langs and values are to be saved.</param>
		/// <param name="aTextValue">Value as Text with metadata.</param>
		/// <param name="aLang">The selected lang.</param>
		private void SetTextValue(TextNode aTextNode, string aTextValue, string aLang)
		{
			// The guard tests the context language, not aLang. When the context is LANG_ANY,
			// nothing is sent and an error box is shown.
			if (_SelectedLanguage == Project.LANG_ANY)
			{
				MessageBoxQx.Error("Nastavení \"implicitní jazyk\" se nesmí použít pro ukládání textů.");
			}
			else
			{
				Params parameters = new Params();
				parameters.Add("TextsModuleIdentifier", aTextNode.ModuleId);
				parameters.Add("TextIdentifier", aTextNode.TxtId);
				parameters.Add("Lang", aLang);
				parameters.Add("TextValue", aTextValue);

				moduleIndex.QxModule.ExecuteParams("ew_texts:set_text_value", parameters);
			}
		}
		# endregion

		/// <summary>
		/// Event triggered when current context language is changed in <see cref="WorkTabHeader"/> 
		/// </summary>
		/// <param name="aLang"></param>
		private void workTabHeader_LanguageCtxChanged(string aLang)
		{
			_SelectedLanguage = aLang;

			// LoadTree re-reads the language from the header and refetches the metadata.
			LoadTree();
		}

		private void btnRefresh_ItemClick(object sender, ItemClickEventArgs e)
		{
			// Refetches the metadata and rebuilds the tree with an empty module list.
			LoadTree();
		}

		#region "Component Designer generated code"

		private System.ComponentModel.IContainer components;
		private ModuleIndex moduleIndex;
		private Zenrilin.Windows.Forms.DevExpress.BarManager barManager;
		private Bar toolBarLeft;
		private BarButtonItem btnRefresh;
		private BarDockControl barDockControl1;
		private BarDockControl barDockControl2;
		private BarDockControl barDockControl3;
		private BarDockControl barDockControl4;
		private PopupMenu popupGrid;
		private ImageList imageList;
		private Panel panelContent;
		private WorkTabHeader workTabHeader;
		private Panel panelDetail;
		private Panel panelTree;
		private TreeList treeListTexts;
		private DevExpress.XtraTreeList.Columns.TreeListColumn colName;
		private StandaloneBarDockControl standaloneBarDockControlLeft;
		private Splitter splitter;
		private Panel panelBottomLine;
		private BarButtonItem btnExpandAll;
		private BarButtonItem btnCollapseAll;
		private BarEditItem comboModules;
		private DevExpress.XtraEditors.Repository.RepositoryItemCheckedComboBoxEdit repositoryComboModules;
		private DevExpress.XtraTab.XtraTabControl tabTexts;
		private DevExpress.XtraEditors.MemoEdit memoTextDescription;
		private Label labelTextTitle;
		private Panel panelTopLine;
		private Splitter splitterAboveDescription;
		private Label labelInfo;
		private BarButtonItem btnCopyIdToClipboard;
		private LocalizableStringsControl localizable;
		private LocalizableString Lang_NoPermission;
		private LocalizableString Lang_CannotBeEdited;

		protected override void Dispose(bool disposing)
		{
			// Disposes the components container, which owns the bar manager, popup menu and image
			// list created with it.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds the layout and wires the toolbar, popup, tree, header, state and Load events to
		/// the handlers above.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WorkTab_EwTexts));
			this.moduleIndex = new ModuleIndex();
			this.barManager = new Zenrilin.Windows.Forms.DevExpress.BarManager(this.components);
			this.toolBarLeft = new Bar();
			this.btnRefresh = new BarButtonItem();
			this.btnExpandAll = new BarButtonItem();
			this.btnCollapseAll = new BarButtonItem();
			this.comboModules = new BarEditItem();
			this.repositoryComboModules = new DevExpress.XtraEditors.Repository.RepositoryItemCheckedComboBoxEdit();
			this.standaloneBarDockControlLeft = new StandaloneBarDockControl();
			this.barDockControl1 = new BarDockControl();
			this.barDockControl2 = new BarDockControl();
			this.barDockControl3 = new BarDockControl();
			this.barDockControl4 = new BarDockControl();
			this.btnCopyIdToClipboard = new BarButtonItem();
			this.popupGrid = new PopupMenu(this.components);
			this.imageList = new ImageList(this.components);
			this.panelContent = new Panel();
			this.panelTopLine = new Panel();
			this.panelDetail = new Panel();
			this.tabTexts = new DevExpress.XtraTab.XtraTabControl();
			this.splitterAboveDescription = new Splitter();
			this.memoTextDescription = new DevExpress.XtraEditors.MemoEdit();
			this.labelTextTitle = new Label();
			this.labelInfo = new Label();
			this.workTabHeader = new WorkTabHeader();
			this.panelTree = new Panel();
			this.treeListTexts = new TreeList();
			this.colName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.splitter = new Splitter();
			this.panelBottomLine = new Panel();
			this.localizable = new LocalizableStringsControl();
			this.Lang_NoPermission = new LocalizableString();
			this.Lang_CannotBeEdited = new LocalizableString();
			((System.ComponentModel.ISupportInitialize)(this.barManager)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryComboModules)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.popupGrid)).BeginInit();
			this.panelContent.SuspendLayout();
			this.panelDetail.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.tabTexts)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.memoTextDescription.Properties)).BeginInit();
			this.panelTree.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.treeListTexts)).BeginInit();
			this.SuspendLayout();
			// 
			// barManager
			// 
			this.barManager.AllowCustomization = false;
			this.barManager.AllowMoveBarOnToolbar = false;
			this.barManager.AllowQuickCustomization = false;
			this.barManager.AllowShowToolbarsPopup = false;
			this.barManager.Bars.AddRange(new Bar[] {
            this.toolBarLeft});
			this.barManager.Controller = this.moduleIndex.SharedResources.BarAndDockingControllerMain;
			this.barManager.DockControls.Add(this.barDockControl1);
			this.barManager.DockControls.Add(this.barDockControl2);
			this.barManager.DockControls.Add(this.barDockControl3);
			this.barManager.DockControls.Add(this.barDockControl4);
			this.barManager.DockControls.Add(this.standaloneBarDockControlLeft);
			this.barManager.Form = this;
			this.barManager.HideBarsWhenMerging = false;
			this.barManager.Images = this.moduleIndex.SharedResources.SharedImages;
			this.barManager.Items.AddRange(new BarItem[] {
            this.btnRefresh,
            this.btnExpandAll,
            this.btnCollapseAll,
            this.comboModules,
            this.btnCopyIdToClipboard});
			this.barManager.MaxItemId = 21;
			this.barManager.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryComboModules});
			// 
			// toolBarLeft
			// 
			this.toolBarLeft.BarAppearance.Normal.BackColor = ((System.Drawing.Color)(resources.GetObject("toolBarLeft.BarAppearance.Normal.BackColor")));
			this.toolBarLeft.BarName = "toolBarLeft";
			this.toolBarLeft.CanDockStyle = BarCanDockStyle.Standalone;
			this.toolBarLeft.DockCol = 0;
			this.toolBarLeft.DockRow = 0;
			this.toolBarLeft.DockStyle = BarDockStyle.Standalone;
			this.toolBarLeft.LinksPersistInfo.AddRange(new LinkPersistInfo[] {
            new LinkPersistInfo(this.btnRefresh),
            new LinkPersistInfo(BarLinkUserDefines.PaintStyle, this.btnExpandAll, "", true, true, true, 0, null, BarItemPaintStyle.Standard),
            new LinkPersistInfo(BarLinkUserDefines.PaintStyle, this.btnCollapseAll, BarItemPaintStyle.Standard),
            new LinkPersistInfo(((BarLinkUserDefines)((BarLinkUserDefines.PaintStyle | BarLinkUserDefines.Width))), this.comboModules, "", true, true, true, 198, null, BarItemPaintStyle.CaptionGlyph)});
			this.toolBarLeft.OptionsBar.AllowDelete = true;
			this.toolBarLeft.OptionsBar.AllowQuickCustomization = false;
			this.toolBarLeft.OptionsBar.UseWholeRow = true;
			this.toolBarLeft.StandaloneBarDockControl = this.standaloneBarDockControlLeft;
			resources.ApplyResources(this.toolBarLeft, "toolBarLeft");
			// 
			// btnRefresh
			// 
			resources.ApplyResources(this.btnRefresh, "btnRefresh");
			this.btnRefresh.Id = 2;
			this.btnRefresh.ImageIndex = 0;
			this.btnRefresh.Name = "btnRefresh";
			this.btnRefresh.Tag = "reload";
			this.btnRefresh.ItemClick += new ItemClickEventHandler(this.btnRefresh_ItemClick);
			// 
			// btnExpandAll
			// 
			resources.ApplyResources(this.btnExpandAll, "btnExpandAll");
			this.btnExpandAll.Glyph = EasyWeb.Client.Icons.ActionImages.ExpandAll;
			this.btnExpandAll.Id = 10;
			this.btnExpandAll.Name = "btnExpandAll";
			this.btnExpandAll.ItemClick += new ItemClickEventHandler(this.btnExpandAll_ItemClick);
			// 
			// btnCollapseAll
			// 
			resources.ApplyResources(this.btnCollapseAll, "btnCollapseAll");
			this.btnCollapseAll.Glyph = EasyWeb.Client.Icons.ActionImages.CollapseAll;
			this.btnCollapseAll.Id = 11;
			this.btnCollapseAll.Name = "btnCollapseAll";
			this.btnCollapseAll.ItemClick += new ItemClickEventHandler(this.btnCollapse_ItemClick);
			// 
			// comboModules
			// 
			resources.ApplyResources(this.comboModules, "comboModules");
			this.comboModules.Edit = this.repositoryComboModules;
			this.comboModules.Id = 17;
			this.comboModules.Name = "comboModules";
			// 
			// repositoryComboModules
			// 
			resources.ApplyResources(this.repositoryComboModules, "repositoryComboModules");
			this.repositoryComboModules.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repositoryComboModules.Buttons"))))});
			this.repositoryComboModules.Name = "repositoryComboModules";
			this.repositoryComboModules.EditValueChanged += new EventHandler(this.repositoryComboModules_EditValueChanged);
			// 
			// standaloneBarDockControlLeft
			// 
			this.standaloneBarDockControlLeft.CausesValidation = false;
			resources.ApplyResources(this.standaloneBarDockControlLeft, "standaloneBarDockControlLeft");
			this.standaloneBarDockControlLeft.Name = "standaloneBarDockControlLeft";
			// 
			// barDockControl1
			// 
			this.barDockControl1.CausesValidation = false;
			resources.ApplyResources(this.barDockControl1, "barDockControl1");
			// 
			// barDockControl2
			// 
			this.barDockControl2.CausesValidation = false;
			resources.ApplyResources(this.barDockControl2, "barDockControl2");
			// 
			// barDockControl3
			// 
			this.barDockControl3.CausesValidation = false;
			resources.ApplyResources(this.barDockControl3, "barDockControl3");
			// 
			// barDockControl4
			// 
			this.barDockControl4.CausesValidation = false;
			resources.ApplyResources(this.barDockControl4, "barDockControl4");
			// 
			// btnCopyIdToClipboard
			// 
			resources.ApplyResources(this.btnCopyIdToClipboard, "btnCopyIdToClipboard");
			this.btnCopyIdToClipboard.Id = 20;
			this.btnCopyIdToClipboard.Name = "btnCopyIdToClipboard";
			this.btnCopyIdToClipboard.ItemClick += new ItemClickEventHandler(this.btnCopyGuidToClipboard_ItemClick);
			// 
			// popupGrid
			// 
			this.popupGrid.LinksPersistInfo.AddRange(new LinkPersistInfo[] {
            new LinkPersistInfo(this.btnRefresh, true),
            new LinkPersistInfo(this.btnExpandAll),
            new LinkPersistInfo(this.btnCollapseAll),
            new LinkPersistInfo(this.btnCopyIdToClipboard)});
			this.popupGrid.Manager = this.barManager;
			this.popupGrid.Name = "popupGrid";
			// 
			// imageList
			// 
			this.imageList.ImageStream = ((ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
			this.imageList.TransparentColor = System.Drawing.Color.Magenta;
			this.imageList.Images.SetKeyName(0, "category.bmp");
			this.imageList.Images.SetKeyName(1, "root.bmp");
			this.imageList.Images.SetKeyName(2, "uncategorized.bmp");
			this.imageList.Images.SetKeyName(3, "icon_news.ico");
			// 
			// panelContent
			// 
			this.panelContent.BackColor = System.Drawing.Color.DimGray;
			this.panelContent.Controls.Add(this.panelTopLine);
			this.panelContent.Controls.Add(this.panelDetail);
			this.panelContent.Controls.Add(this.labelInfo);
			resources.ApplyResources(this.panelContent, "panelContent");
			this.panelContent.Name = "panelContent";
			// 
			// panelTopLine
			// 
			this.panelTopLine.BackColor = System.Drawing.Color.DimGray;
			resources.ApplyResources(this.panelTopLine, "panelTopLine");
			this.panelTopLine.Name = "panelTopLine";
			// 
			// panelDetail
			// 
			this.panelDetail.BackColor = System.Drawing.Color.DimGray;
			this.panelDetail.Controls.Add(this.tabTexts);
			this.panelDetail.Controls.Add(this.splitterAboveDescription);
			this.panelDetail.Controls.Add(this.memoTextDescription);
			this.panelDetail.Controls.Add(this.labelTextTitle);
			resources.ApplyResources(this.panelDetail, "panelDetail");
			this.panelDetail.ForeColor = System.Drawing.Color.White;
			this.panelDetail.Name = "panelDetail";
			// 
			// tabTexts
			// 
			resources.ApplyResources(this.tabTexts, "tabTexts");
			this.tabTexts.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
			this.tabTexts.LookAndFeel.UseDefaultLookAndFeel = false;
			this.tabTexts.Name = "tabTexts";
			// 
			// splitterAboveDescription
			// 
			resources.ApplyResources(this.splitterAboveDescription, "splitterAboveDescription");
			this.splitterAboveDescription.Name = "splitterAboveDescription";
			this.splitterAboveDescription.TabStop = false;
			// 
			// memoTextDescription
			// 
			resources.ApplyResources(this.memoTextDescription, "memoTextDescription");
			this.memoTextDescription.MenuManager = this.barManager;
			this.memoTextDescription.Name = "memoTextDescription";
			this.memoTextDescription.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("memoTextDescription.Properties.Appearance.BackColor")));
			this.memoTextDescription.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("memoTextDescription.Properties.Appearance.Font")));
			this.memoTextDescription.Properties.Appearance.Options.UseBackColor = true;
			this.memoTextDescription.Properties.Appearance.Options.UseFont = true;
			this.memoTextDescription.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
			this.memoTextDescription.Properties.ReadOnly = true;
			this.memoTextDescription.StyleController = this.moduleIndex.SharedResources.StyleControllerEdits;
			// 
			// labelTextTitle
			// 
			this.labelTextTitle.BackColor = System.Drawing.Color.White;
			resources.ApplyResources(this.labelTextTitle, "labelTextTitle");
			this.labelTextTitle.ForeColor = System.Drawing.Color.Black;
			this.labelTextTitle.Name = "labelTextTitle";
			// 
			// labelInfo
			// 
			resources.ApplyResources(this.labelInfo, "labelInfo");
			this.labelInfo.ForeColor = System.Drawing.Color.White;
			this.labelInfo.Name = "labelInfo";
			// 
			// workTabHeader
			// 
			resources.ApplyResources(this.workTabHeader, "workTabHeader");
			this.workTabHeader.Image = ResourceIcons.png48_ew_texts;
			this.workTabHeader.LanguageSelectionEnabled = true;
			this.workTabHeader.Name = "workTabHeader";
			this.workTabHeader.LanguageCtxChanged += new EasyWeb.Client.Components.Edits.LangContextChangedHandler(this.workTabHeader_LanguageCtxChanged);
			// 
			// panelTree
			// 
			this.panelTree.Controls.Add(this.treeListTexts);
			resources.ApplyResources(this.panelTree, "panelTree");
			this.panelTree.Name = "panelTree";
			// 
			// treeListTexts
			// 
			this.treeListTexts.Appearance.FocusedCell.BackColor = ((System.Drawing.Color)(resources.GetObject("treeListTexts.Appearance.FocusedCell.BackColor")));
			this.treeListTexts.Appearance.FocusedCell.ForeColor = ((System.Drawing.Color)(resources.GetObject("treeListTexts.Appearance.FocusedCell.ForeColor")));
			this.treeListTexts.Appearance.FocusedCell.Options.UseBackColor = true;
			this.treeListTexts.Appearance.FocusedCell.Options.UseForeColor = true;
			this.treeListTexts.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
			this.treeListTexts.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.colName});
			resources.ApplyResources(this.treeListTexts, "treeListTexts");
			this.treeListTexts.KeyFieldName = "Id";
			this.treeListTexts.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
			this.treeListTexts.LookAndFeel.UseDefaultLookAndFeel = false;
			this.treeListTexts.Name = "treeListTexts";
			this.treeListTexts.OptionsBehavior.Editable = false;
			this.treeListTexts.OptionsMenu.EnableColumnMenu = false;
			this.treeListTexts.OptionsMenu.EnableFooterMenu = false;
			this.treeListTexts.OptionsPrint.PrintHorzLines = false;
			this.treeListTexts.OptionsPrint.PrintVertLines = false;
			this.treeListTexts.OptionsSelection.MultiSelect = true;
			this.treeListTexts.OptionsView.ShowColumns = false;
			this.treeListTexts.OptionsView.ShowFocusedFrame = false;
			this.treeListTexts.OptionsView.ShowHorzLines = false;
			this.treeListTexts.OptionsView.ShowIndicator = false;
			this.treeListTexts.OptionsView.ShowVertLines = false;
			this.treeListTexts.ParentFieldName = "Parent";
			this.treeListTexts.SelectImageList = this.imageList;
			this.treeListTexts.FocusedNodeChanged += new FocusedNodeChangedEventHandler(this.treeListTexts_FocusedNodeChanged);
			this.treeListTexts.DoubleClick += new EventHandler(this.treeListTexts_DoubleClick);
			this.treeListTexts.MouseDown += new MouseEventHandler(this.treeListTexts_MouseDown);
			// 
			// colName
			// 
			resources.ApplyResources(this.colName, "colName");
			this.colName.FieldName = "treeListColumn1";
			this.colName.Name = "colName";
			// 
			// splitter
			// 
			this.splitter.BackColor = System.Drawing.Color.DimGray;
			resources.ApplyResources(this.splitter, "splitter");
			this.splitter.Name = "splitter";
			this.splitter.TabStop = false;
			// 
			// panelBottomLine
			// 
			this.panelBottomLine.BackColor = System.Drawing.Color.DimGray;
			resources.ApplyResources(this.panelBottomLine, "panelBottomLine");
			this.panelBottomLine.Name = "panelBottomLine";
			// 
			// localizable
			// 
			this.localizable.Strings.Add(this.Lang_NoPermission);
			this.localizable.Strings.Add(this.Lang_CannotBeEdited);
			// 
			// Lang_NoPermission
			// 
			resources.ApplyResources(this.Lang_NoPermission, "Lang_NoPermission");
			// 
			// Lang_CannotBeEdited
			// 
			resources.ApplyResources(this.Lang_CannotBeEdited, "Lang_CannotBeEdited");
			// 
			// WorkTab_EwTexts
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = AutoScaleMode.Dpi;
			this.Controls.Add(this.splitter);
			this.Controls.Add(this.panelContent);
			this.Controls.Add(this.panelTree);
			this.Controls.Add(this.panelBottomLine);
			this.Controls.Add(this.standaloneBarDockControlLeft);
			this.Controls.Add(this.workTabHeader);
			this.Controls.Add(this.barDockControl3);
			this.Controls.Add(this.barDockControl4);
			this.Controls.Add(this.barDockControl2);
			this.Controls.Add(this.barDockControl1);
			this.Name = "WorkTab_EwTexts";
			this.TabName = "Editor textů";
			this.TabNameFull = "Editor vlastních textů použitých pro komunikaci s uživatelem webu";
			this.OnStateRead += new OnStateReadHandler(this.WorkTab_EwTexts_OnStateRead);
			this.OnStateWrite += new OnStateWriteHandler(this.WorkTab_EwTexts_OnStateWrite);
			this.Load += new EventHandler(this.WorkTab_EwTexts_Load);
			((System.ComponentModel.ISupportInitialize)(this.barManager)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryComboModules)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.popupGrid)).EndInit();
			this.panelContent.ResumeLayout(false);
			this.panelDetail.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.tabTexts)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.memoTextDescription.Properties)).EndInit();
			this.panelTree.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.treeListTexts)).EndInit();
			this.ResumeLayout(false);
		}

		#endregion
	}
}
