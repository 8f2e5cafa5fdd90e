using Zenrilin.Windows.Forms;

namespace EasyWeb.Client.Components.HtmlEditor
{
    partial class HtmlEditorExplorerControl
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HtmlEditorExplorerControl));
            this.barManager = new Zenrilin.Windows.Forms.DevExpress.BarManager(this.components);
            this.toolBar_formatText = new DevExpress.XtraBars.Bar();
            this.btn_Undo = new DevExpress.XtraBars.BarButtonItem();
            this.btn_Redo = new DevExpress.XtraBars.BarButtonItem();
            this.btn_Copy = new DevExpress.XtraBars.BarButtonItem();
            this.btn_Cut = new DevExpress.XtraBars.BarButtonItem();
            this.btn_Paste = new DevExpress.XtraBars.BarButtonItem();
            this.btn_Anchor = new DevExpress.XtraBars.BarButtonItem();
            this.btn_YTVideo = new DevExpress.XtraBars.BarButtonItem();
            this.btn_Bold = new DevExpress.XtraBars.BarButtonItem();
            this.btn_Italic = new DevExpress.XtraBars.BarButtonItem();
            this.btn_Underline = new DevExpress.XtraBars.BarButtonItem();
            this.btn_StrikeThrough = new DevExpress.XtraBars.BarButtonItem();
            this.btn_SuperScript = new DevExpress.XtraBars.BarButtonItem();
            this.btn_SubScript = new DevExpress.XtraBars.BarButtonItem();
            this.btn_Nbsp = new DevExpress.XtraBars.BarButtonItem();
            this.btn_InsertLineBreak = new DevExpress.XtraBars.BarButtonItem();
            this.btn_HtmlClean = new DevExpress.XtraBars.BarButtonItem();
            this.btn_Borders = new DevExpress.XtraBars.BarButtonItem();
            this.toolBar_formatParagraph = new DevExpress.XtraBars.Bar();
            this.edit_BlockFormatType = new DevExpress.XtraBars.BarEditItem();
            this.combo_BlockFormatType = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.btn_JustifyLeft = new DevExpress.XtraBars.BarButtonItem();
            this.btn_JustifyRight = new DevExpress.XtraBars.BarButtonItem();
            this.btn_JustifyCenter = new DevExpress.XtraBars.BarButtonItem();
            this.btn_JustifyFull = new DevExpress.XtraBars.BarButtonItem();
            this.btn_Indent = new DevExpress.XtraBars.BarButtonItem();
            this.btn_Outdent = new DevExpress.XtraBars.BarButtonItem();
            this.btn_UnorderedList = new DevExpress.XtraBars.BarButtonItem();
            this.btn_OrderedList = new DevExpress.XtraBars.BarButtonItem();
            this.btn_HorLine = new DevExpress.XtraBars.BarButtonItem();
            this.toolBar_modeSwitch = new DevExpress.XtraBars.Bar();
            this.btn_EditorType = new DevExpress.XtraBars.BarButtonItem();
            this.toolBar_htmlElements = new DevExpress.XtraBars.Bar();
            this.toolBar_Tables = new DevExpress.XtraBars.Bar();
            this.btn_TableCreate = new DevExpress.XtraBars.BarButtonItem();
            this.btn_TableModify = new DevExpress.XtraBars.BarButtonItem();
            this.btn_TableRowInsert = new DevExpress.XtraBars.BarButtonItem();
            this.btn_TableRowAdd = new DevExpress.XtraBars.BarButtonItem();
            this.btn_TableRowDelete = new DevExpress.XtraBars.BarButtonItem();
            this.btn_TableColumnInsert = new DevExpress.XtraBars.BarButtonItem();
            this.btn_TableColumnAdd = new DevExpress.XtraBars.BarButtonItem();
            this.btn_TableColumnDelete = new DevExpress.XtraBars.BarButtonItem();
            this.toolBar_NewObjectsComplex = new DevExpress.XtraBars.Bar();
            this.btnNewEwComponent = new DevExpress.XtraBars.BarButtonItem();
            this.barAndDockingController = new DevExpress.XtraBars.BarAndDockingController(this.components);
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.btn_InsertParagraph = new DevExpress.XtraBars.BarButtonItem();
            this.btn_Details = new DevExpress.XtraBars.BarButtonItem();
            this.edit_ClassTopElement = new DevExpress.XtraBars.BarEditItem();
            this.classTopElementCombo = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.repositoryItemTextEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.repositoryItemPopupContainerEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemPopupContainerEdit();
            this.htmlEditor = new Zenrilin.Windows.Forms.Html.HtmlEditor.HtmlEditor();
            this.panelHtmlElementPath = new System.Windows.Forms.Panel();
            this.htmlElementPath = new System.Windows.Forms.ToolStrip();
            this.btn_ShowDetailsInPath = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.popupMenu = new DevExpress.XtraBars.PopupMenu(this.components);
            this.localizable = new Zenrilin.Windows.Forms.LocalizableStringsControl();
            this.Lang_InvalidRowCount = new Zenrilin.Windows.Forms.LocalizableString();
            this.Lang_InvalidColumnCount = new Zenrilin.Windows.Forms.LocalizableString();
            this.Lang_Table_Edit = new Zenrilin.Windows.Forms.LocalizableString();
            this.Lang_Table_Remove = new Zenrilin.Windows.Forms.LocalizableString();
            this.Lang_Table_CellMerge = new Zenrilin.Windows.Forms.LocalizableString();
            this.Lang_Table_RowAddBefore = new Zenrilin.Windows.Forms.LocalizableString();
            this.Lang_Table_RowAddAfter = new Zenrilin.Windows.Forms.LocalizableString();
            this.Lang_Table_RowRemove = new Zenrilin.Windows.Forms.LocalizableString();
            this.Lang_Table_RowTh = new Zenrilin.Windows.Forms.LocalizableString();
            this.Lang_Table_RowTd = new Zenrilin.Windows.Forms.LocalizableString();
            this.Lang_Table_ColumnAddBefore = new Zenrilin.Windows.Forms.LocalizableString();
            this.Lang_Table_ColumnAddAfter = new Zenrilin.Windows.Forms.LocalizableString();
            this.Lang_Table_ColumnRemove = new Zenrilin.Windows.Forms.LocalizableString();
            this.Lang_Table_ColumnTh = new Zenrilin.Windows.Forms.LocalizableString();
            this.Lang_Table_ColumnTd = new Zenrilin.Windows.Forms.LocalizableString();
            this.Lang_Table_CellMergeRow = new Zenrilin.Windows.Forms.LocalizableString();
            this.Lang_Table_CellMergeLeft = new Zenrilin.Windows.Forms.LocalizableString();
            this.Lang_Table_CellMergeUp = new Zenrilin.Windows.Forms.LocalizableString();
            this.Lang_Table_CellMergeRight = new Zenrilin.Windows.Forms.LocalizableString();
            this.Lang_Table_CellMergeDown = new Zenrilin.Windows.Forms.LocalizableString();
            this.Lang_Table_CellSplitLeft = new Zenrilin.Windows.Forms.LocalizableString();
            this.Lang_Table_CellSplitRight = new Zenrilin.Windows.Forms.LocalizableString();
            this.Lang_Table_CellSplitHorizontal = new Zenrilin.Windows.Forms.LocalizableString();
            this.Lang_Table_CellSplitUp = new Zenrilin.Windows.Forms.LocalizableString();
            this.Lang_Table_CellSplitDown = new Zenrilin.Windows.Forms.LocalizableString();
            this.Lang_Table_CellSplitVertical = new Zenrilin.Windows.Forms.LocalizableString();
            this.Lang_Table_CellFlipThTd = new Zenrilin.Windows.Forms.LocalizableString();
            this.Lang_Table_CellInsertBefore = new Zenrilin.Windows.Forms.LocalizableString();
            this.Lang_Table_CellInsertAfter = new Zenrilin.Windows.Forms.LocalizableString();
            this.Lang_Table_CellRemove = new Zenrilin.Windows.Forms.LocalizableString();
            this.Lang_SwitchToSource = new Zenrilin.Windows.Forms.LocalizableString();
            this.Lang_SwitchToEditSource = new Zenrilin.Windows.Forms.LocalizableString();
            this.Exception_PopupTargetSelected = new Zenrilin.Windows.Forms.LocalizableString();
            this.Exception_CantFindResource = new Zenrilin.Windows.Forms.LocalizableString();
            this.Exception_LoadTimeout = new Zenrilin.Windows.Forms.LocalizableString();
            this.Lang_Link_Edit = new Zenrilin.Windows.Forms.LocalizableString();
            this.Lang_Link_Delete = new Zenrilin.Windows.Forms.LocalizableString();
            this.Lang_Link_Create = new Zenrilin.Windows.Forms.LocalizableString();
            this.Lang_YouTube_Edit = new Zenrilin.Windows.Forms.LocalizableString();
            this.Lang_YouTube_Delete = new Zenrilin.Windows.Forms.LocalizableString();
            this.Lang_YouTube_Create = new Zenrilin.Windows.Forms.LocalizableString();
            this.Lang_Delete = new Zenrilin.Windows.Forms.LocalizableString();
            this.Exception_CreateInstance = new Zenrilin.Windows.Forms.LocalizableString();
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.combo_BlockFormatType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barAndDockingController)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.classTopElementCombo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemPopupContainerEdit1)).BeginInit();
            this.panelHtmlElementPath.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu)).BeginInit();
            this.SuspendLayout();
            // 
            // barManager
            // 
            this.barManager.AllowCustomization = false;
            this.barManager.AllowMoveBarOnToolbar = false;
            this.barManager.AllowQuickCustomization = false;
            this.barManager.AllowShowToolbarsPopup = false;
            this.barManager.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.toolBar_formatText,
            this.toolBar_formatParagraph,
            this.toolBar_modeSwitch,
            this.toolBar_htmlElements,
            this.toolBar_Tables,
            this.toolBar_NewObjectsComplex});
            this.barManager.Categories.AddRange(new DevExpress.XtraBars.BarManagerCategory[] {
            ((DevExpress.XtraBars.BarManagerCategory)(resources.GetObject("barManager.Categories"))),
            ((DevExpress.XtraBars.BarManagerCategory)(resources.GetObject("barManager.Categories1")))});
            this.barManager.Controller = this.barAndDockingController;
            this.barManager.DockControls.Add(this.barDockControlTop);
            this.barManager.DockControls.Add(this.barDockControlBottom);
            this.barManager.DockControls.Add(this.barDockControlLeft);
            this.barManager.DockControls.Add(this.barDockControlRight);
            this.barManager.Form = this;
            this.barManager.HideBarsWhenMerging = false;
            this.barManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.btn_Bold,
            this.btn_Italic,
            this.btn_Underline,
            this.btn_Undo,
            this.btn_Redo,
            this.btn_JustifyLeft,
            this.btn_JustifyRight,
            this.btn_JustifyCenter,
            this.btn_JustifyFull,
            this.btn_Cut,
            this.btn_Copy,
            this.btn_Paste,
            this.btn_Indent,
            this.btn_Outdent,
            this.btn_EditorType,
            this.btn_UnorderedList,
            this.btn_OrderedList,
            this.btn_SuperScript,
            this.btn_SubScript,
            this.btn_InsertLineBreak,
            this.btn_InsertParagraph,
            this.btn_Nbsp,
            this.btn_HorLine,
            this.btn_HtmlClean,
            this.btn_StrikeThrough,
            this.btn_Details,
            this.btn_Borders,
            this.btn_Anchor,
            this.edit_ClassTopElement,
            this.btn_TableRowInsert,
            this.btn_TableRowAdd,
            this.btn_TableColumnInsert,
            this.btn_TableColumnAdd,
            this.btn_TableRowDelete,
            this.btn_TableColumnDelete,
            this.btn_TableCreate,
            this.btn_TableModify,
            this.edit_BlockFormatType,
            this.btnNewEwComponent,
            this.btn_YTVideo});
            this.barManager.MaxItemId = 47;
            this.barManager.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemTextEdit1,
            this.classTopElementCombo,
            this.combo_BlockFormatType,
            this.repositoryItemPopupContainerEdit1});
            // 
            // toolBar_formatText
            // 
            this.toolBar_formatText.BarName = "formatText";
            this.toolBar_formatText.CanDockStyle = DevExpress.XtraBars.BarCanDockStyle.Top;
            this.toolBar_formatText.DockCol = 1;
            this.toolBar_formatText.DockRow = 0;
            this.toolBar_formatText.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.toolBar_formatText.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.btn_Undo),
            new DevExpress.XtraBars.LinkPersistInfo(this.btn_Redo),
            new DevExpress.XtraBars.LinkPersistInfo(this.btn_Copy, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.btn_Cut),
            new DevExpress.XtraBars.LinkPersistInfo(this.btn_Paste),
            new DevExpress.XtraBars.LinkPersistInfo(this.btn_Anchor, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.btn_YTVideo),
            new DevExpress.XtraBars.LinkPersistInfo(this.btn_Bold, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.btn_Italic),
            new DevExpress.XtraBars.LinkPersistInfo(this.btn_Underline),
            new DevExpress.XtraBars.LinkPersistInfo(this.btn_StrikeThrough),
            new DevExpress.XtraBars.LinkPersistInfo(this.btn_SuperScript, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.btn_SubScript),
            new DevExpress.XtraBars.LinkPersistInfo(this.btn_Nbsp, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.btn_InsertLineBreak),
            new DevExpress.XtraBars.LinkPersistInfo(this.btn_HtmlClean, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.btn_Borders, true)});
            this.toolBar_formatText.OptionsBar.AllowQuickCustomization = false;
            this.toolBar_formatText.OptionsBar.DisableClose = true;
            this.toolBar_formatText.OptionsBar.DisableCustomization = true;
            resources.ApplyResources(this.toolBar_formatText, "toolBar_formatText");
            // 
            // btn_Undo
            // 
            resources.ApplyResources(this.btn_Undo, "btn_Undo");
            this.btn_Undo.Glyph = global::EasyWeb.Client.Properties.Resources.undo;
            this.btn_Undo.Id = 3;
            this.btn_Undo.Name = "btn_Undo";
            this.btn_Undo.Tag = "html_command:Undo";
            // 
            // btn_Redo
            // 
            resources.ApplyResources(this.btn_Redo, "btn_Redo");
            this.btn_Redo.Glyph = global::EasyWeb.Client.Properties.Resources.redo;
            this.btn_Redo.Id = 4;
            this.btn_Redo.Name = "btn_Redo";
            this.btn_Redo.Tag = "html_command:Redo";
            // 
            // btn_Copy
            // 
            resources.ApplyResources(this.btn_Copy, "btn_Copy");
            this.btn_Copy.Glyph = global::EasyWeb.Client.Properties.Resources.copy;
            this.btn_Copy.Id = 10;
            this.btn_Copy.Name = "btn_Copy";
            this.btn_Copy.Tag = "";
            this.btn_Copy.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btn_Copy_ItemClick);
            // 
            // btn_Cut
            // 
            resources.ApplyResources(this.btn_Cut, "btn_Cut");
            this.btn_Cut.Glyph = global::EasyWeb.Client.Properties.Resources.cut;
            this.btn_Cut.Id = 9;
            this.btn_Cut.Name = "btn_Cut";
            this.btn_Cut.Tag = "";
            this.btn_Cut.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btn_Cut_ItemClick);
            // 
            // btn_Paste
            // 
            resources.ApplyResources(this.btn_Paste, "btn_Paste");
            this.btn_Paste.Glyph = global::EasyWeb.Client.Properties.Resources.paste;
            this.btn_Paste.Id = 11;
            this.btn_Paste.Name = "btn_Paste";
            this.btn_Paste.Tag = "";
            this.btn_Paste.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btn_Paste_ItemClick);
            // 
            // btn_Anchor
            // 
            resources.ApplyResources(this.btn_Anchor, "btn_Anchor");
            this.btn_Anchor.Glyph = global::EasyWeb.Client.Properties.Resources.link;
            this.btn_Anchor.Id = 27;
            this.btn_Anchor.Name = "btn_Anchor";
            this.btn_Anchor.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btn_Anchor_ItemClick);
            // 
            // btn_YTVideo
            // 
            resources.ApplyResources(this.btn_YTVideo, "btn_YTVideo");
            this.btn_YTVideo.Glyph = global::EasyWeb.Client.Properties.Resources.youtube;
            this.btn_YTVideo.Id = 44;
            this.btn_YTVideo.Name = "btn_YTVideo";
            this.btn_YTVideo.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btn_YTVideo_ItemClick);
            // 
            // btn_Bold
            // 
            this.btn_Bold.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            resources.ApplyResources(this.btn_Bold, "btn_Bold");
            this.btn_Bold.Glyph = global::EasyWeb.Client.Properties.Resources.bold;
            this.btn_Bold.Id = 0;
            this.btn_Bold.Name = "btn_Bold";
            this.btn_Bold.Tag = "html_command:Bold";
            // 
            // btn_Italic
            // 
            this.btn_Italic.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            resources.ApplyResources(this.btn_Italic, "btn_Italic");
            this.btn_Italic.Glyph = global::EasyWeb.Client.Properties.Resources.italic;
            this.btn_Italic.Id = 1;
            this.btn_Italic.Name = "btn_Italic";
            this.btn_Italic.Tag = "html_command:Italic";
            // 
            // btn_Underline
            // 
            this.btn_Underline.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            resources.ApplyResources(this.btn_Underline, "btn_Underline");
            this.btn_Underline.Glyph = global::EasyWeb.Client.Properties.Resources.underline;
            this.btn_Underline.Id = 2;
            this.btn_Underline.Name = "btn_Underline";
            this.btn_Underline.Tag = "html_command:Underline";
            // 
            // btn_StrikeThrough
            // 
            this.btn_StrikeThrough.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            resources.ApplyResources(this.btn_StrikeThrough, "btn_StrikeThrough");
            this.btn_StrikeThrough.Glyph = global::EasyWeb.Client.Properties.Resources.strikeout;
            this.btn_StrikeThrough.Id = 24;
            this.btn_StrikeThrough.Name = "btn_StrikeThrough";
            this.btn_StrikeThrough.Tag = "html_command:StrikeThrough";
            // 
            // btn_SuperScript
            // 
            this.btn_SuperScript.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            resources.ApplyResources(this.btn_SuperScript, "btn_SuperScript");
            this.btn_SuperScript.Glyph = global::EasyWeb.Client.Properties.Resources.superscript;
            this.btn_SuperScript.Id = 17;
            this.btn_SuperScript.Name = "btn_SuperScript";
            this.btn_SuperScript.Tag = "html_command:Superscript";
            // 
            // btn_SubScript
            // 
            this.btn_SubScript.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            resources.ApplyResources(this.btn_SubScript, "btn_SubScript");
            this.btn_SubScript.Glyph = global::EasyWeb.Client.Properties.Resources.subscript;
            this.btn_SubScript.Id = 18;
            this.btn_SubScript.Name = "btn_SubScript";
            this.btn_SubScript.Tag = "html_command:Subscript";
            // 
            // btn_Nbsp
            // 
            resources.ApplyResources(this.btn_Nbsp, "btn_Nbsp");
            this.btn_Nbsp.Glyph = global::EasyWeb.Client.Properties.Resources.nbsp;
            this.btn_Nbsp.Id = 21;
            this.btn_Nbsp.Name = "btn_Nbsp";
            this.btn_Nbsp.Tag = "html_text_insert:&nbsp";
            // 
            // btn_InsertLineBreak
            // 
            resources.ApplyResources(this.btn_InsertLineBreak, "btn_InsertLineBreak");
            this.btn_InsertLineBreak.Glyph = global::EasyWeb.Client.Properties.Resources._break;
            this.btn_InsertLineBreak.Id = 19;
            this.btn_InsertLineBreak.Name = "btn_InsertLineBreak";
            this.btn_InsertLineBreak.Tag = "html_text_insert:<br />";
            // 
            // btn_HtmlClean
            // 
            resources.ApplyResources(this.btn_HtmlClean, "btn_HtmlClean");
            this.btn_HtmlClean.Glyph = global::EasyWeb.Client.Properties.Resources.htmlclean;
            this.btn_HtmlClean.Id = 23;
            this.btn_HtmlClean.Name = "btn_HtmlClean";
            this.btn_HtmlClean.Tag = "";
            this.btn_HtmlClean.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btn_HtmlClean_ItemClick);
            // 
            // btn_Borders
            // 
            this.btn_Borders.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            resources.ApplyResources(this.btn_Borders, "btn_Borders");
            this.btn_Borders.Glyph = global::EasyWeb.Client.Properties.Resources.borders;
            this.btn_Borders.Id = 26;
            this.btn_Borders.Name = "btn_Borders";
            this.btn_Borders.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btn_Borders_ItemClick);
            // 
            // toolBar_formatParagraph
            // 
            this.toolBar_formatParagraph.BarName = "formatParagraph";
            this.toolBar_formatParagraph.CanDockStyle = DevExpress.XtraBars.BarCanDockStyle.Top;
            this.toolBar_formatParagraph.DockCol = 0;
            this.toolBar_formatParagraph.DockRow = 1;
            this.toolBar_formatParagraph.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.toolBar_formatParagraph.FloatLocation = new System.Drawing.Point(638, 177);
            this.toolBar_formatParagraph.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.Width, this.edit_BlockFormatType, "", true, true, true, 123),
            new DevExpress.XtraBars.LinkPersistInfo(this.btn_JustifyLeft),
            new DevExpress.XtraBars.LinkPersistInfo(this.btn_JustifyRight),
            new DevExpress.XtraBars.LinkPersistInfo(this.btn_JustifyCenter),
            new DevExpress.XtraBars.LinkPersistInfo(this.btn_JustifyFull),
            new DevExpress.XtraBars.LinkPersistInfo(this.btn_Indent, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.btn_Outdent),
            new DevExpress.XtraBars.LinkPersistInfo(this.btn_UnorderedList, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.btn_OrderedList),
            new DevExpress.XtraBars.LinkPersistInfo(this.btn_HorLine, true)});
            this.toolBar_formatParagraph.OptionsBar.AllowQuickCustomization = false;
            this.toolBar_formatParagraph.OptionsBar.DisableClose = true;
            this.toolBar_formatParagraph.OptionsBar.DisableCustomization = true;
            resources.ApplyResources(this.toolBar_formatParagraph, "toolBar_formatParagraph");
            // 
            // edit_BlockFormatType
            // 
            resources.ApplyResources(this.edit_BlockFormatType, "edit_BlockFormatType");
            this.edit_BlockFormatType.CategoryGuid = new System.Guid("c5f73617-259f-4f3c-8ec7-f3a22176a539");
            this.edit_BlockFormatType.Edit = this.combo_BlockFormatType;
            this.edit_BlockFormatType.Id = 35;
            this.edit_BlockFormatType.Name = "edit_BlockFormatType";
            this.edit_BlockFormatType.EditValueChanged += new System.EventHandler(this.edit_BlockFormatType_EditValueChanged);
            // 
            // combo_BlockFormatType
            // 
            resources.ApplyResources(this.combo_BlockFormatType, "combo_BlockFormatType");
            this.combo_BlockFormatType.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("combo_BlockFormatType.Buttons"))))});
            this.combo_BlockFormatType.Name = "combo_BlockFormatType";
            this.combo_BlockFormatType.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // btn_JustifyLeft
            // 
            this.btn_JustifyLeft.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            resources.ApplyResources(this.btn_JustifyLeft, "btn_JustifyLeft");
            this.btn_JustifyLeft.CategoryGuid = new System.Guid("c5f73617-259f-4f3c-8ec7-f3a22176a539");
            this.btn_JustifyLeft.Glyph = global::EasyWeb.Client.Properties.Resources.align_left;
            this.btn_JustifyLeft.Id = 5;
            this.btn_JustifyLeft.Name = "btn_JustifyLeft";
            this.btn_JustifyLeft.Tag = "html_command:JustifyLeft";
            // 
            // btn_JustifyRight
            // 
            this.btn_JustifyRight.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            resources.ApplyResources(this.btn_JustifyRight, "btn_JustifyRight");
            this.btn_JustifyRight.CategoryGuid = new System.Guid("c5f73617-259f-4f3c-8ec7-f3a22176a539");
            this.btn_JustifyRight.Glyph = global::EasyWeb.Client.Properties.Resources.align_right;
            this.btn_JustifyRight.Id = 6;
            this.btn_JustifyRight.Name = "btn_JustifyRight";
            this.btn_JustifyRight.Tag = "html_command:JustifyRight";
            // 
            // btn_JustifyCenter
            // 
            this.btn_JustifyCenter.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            resources.ApplyResources(this.btn_JustifyCenter, "btn_JustifyCenter");
            this.btn_JustifyCenter.CategoryGuid = new System.Guid("c5f73617-259f-4f3c-8ec7-f3a22176a539");
            this.btn_JustifyCenter.Glyph = global::EasyWeb.Client.Properties.Resources.align_center;
            this.btn_JustifyCenter.Id = 7;
            this.btn_JustifyCenter.Name = "btn_JustifyCenter";
            this.btn_JustifyCenter.Tag = "html_command:JustifyCenter";
            // 
            // btn_JustifyFull
            // 
            this.btn_JustifyFull.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            resources.ApplyResources(this.btn_JustifyFull, "btn_JustifyFull");
            this.btn_JustifyFull.CategoryGuid = new System.Guid("c5f73617-259f-4f3c-8ec7-f3a22176a539");
            this.btn_JustifyFull.Glyph = global::EasyWeb.Client.Properties.Resources.align_full;
            this.btn_JustifyFull.Id = 8;
            this.btn_JustifyFull.Name = "btn_JustifyFull";
            this.btn_JustifyFull.Tag = "html_command:JustifyFull";
            // 
            // btn_Indent
            // 
            resources.ApplyResources(this.btn_Indent, "btn_Indent");
            this.btn_Indent.CategoryGuid = new System.Guid("c5f73617-259f-4f3c-8ec7-f3a22176a539");
            this.btn_Indent.Glyph = global::EasyWeb.Client.Properties.Resources.indent_increase;
            this.btn_Indent.Id = 12;
            this.btn_Indent.Name = "btn_Indent";
            this.btn_Indent.Tag = "html_command:Indent";
            // 
            // btn_Outdent
            // 
            resources.ApplyResources(this.btn_Outdent, "btn_Outdent");
            this.btn_Outdent.Glyph = global::EasyWeb.Client.Properties.Resources.indent_decrease;
            this.btn_Outdent.Id = 13;
            this.btn_Outdent.Name = "btn_Outdent";
            this.btn_Outdent.Tag = "html_command:Outdent";
            // 
            // btn_UnorderedList
            // 
            resources.ApplyResources(this.btn_UnorderedList, "btn_UnorderedList");
            this.btn_UnorderedList.CategoryGuid = new System.Guid("c5f73617-259f-4f3c-8ec7-f3a22176a539");
            this.btn_UnorderedList.Glyph = global::EasyWeb.Client.Properties.Resources.bullist;
            this.btn_UnorderedList.Id = 15;
            this.btn_UnorderedList.Name = "btn_UnorderedList";
            this.btn_UnorderedList.Tag = "html_command:InsertUnorderedList";
            // 
            // btn_OrderedList
            // 
            resources.ApplyResources(this.btn_OrderedList, "btn_OrderedList");
            this.btn_OrderedList.CategoryGuid = new System.Guid("c5f73617-259f-4f3c-8ec7-f3a22176a539");
            this.btn_OrderedList.Glyph = global::EasyWeb.Client.Properties.Resources.numlist;
            this.btn_OrderedList.Id = 16;
            this.btn_OrderedList.Name = "btn_OrderedList";
            this.btn_OrderedList.Tag = "html_command:InsertOrderedList";
            // 
            // btn_HorLine
            // 
            resources.ApplyResources(this.btn_HorLine, "btn_HorLine");
            this.btn_HorLine.Glyph = global::EasyWeb.Client.Properties.Resources.hline;
            this.btn_HorLine.Id = 22;
            this.btn_HorLine.Name = "btn_HorLine";
            this.btn_HorLine.Tag = "html_command:InsertHorizontalRule";
            // 
            // toolBar_modeSwitch
            // 
            this.toolBar_modeSwitch.BarName = "modeSwitch";
            this.toolBar_modeSwitch.CanDockStyle = DevExpress.XtraBars.BarCanDockStyle.Top;
            this.toolBar_modeSwitch.DockCol = 0;
            this.toolBar_modeSwitch.DockRow = 0;
            this.toolBar_modeSwitch.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.toolBar_modeSwitch.FloatLocation = new System.Drawing.Point(253, 119);
            this.toolBar_modeSwitch.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.btn_EditorType)});
            this.toolBar_modeSwitch.OptionsBar.AllowQuickCustomization = false;
            this.toolBar_modeSwitch.OptionsBar.DisableClose = true;
            this.toolBar_modeSwitch.OptionsBar.DisableCustomization = true;
            resources.ApplyResources(this.toolBar_modeSwitch, "toolBar_modeSwitch");
            // 
            // btn_EditorType
            // 
            resources.ApplyResources(this.btn_EditorType, "btn_EditorType");
            this.btn_EditorType.Glyph = ((System.Drawing.Image)(resources.GetObject("btn_EditorType.Glyph")));
            this.btn_EditorType.Id = 14;
            this.btn_EditorType.Name = "btn_EditorType";
            this.btn_EditorType.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btn_SwitchMode_ItemClick);
            // 
            // toolBar_htmlElements
            // 
            this.toolBar_htmlElements.BarName = "htmlElements";
            this.toolBar_htmlElements.CanDockStyle = DevExpress.XtraBars.BarCanDockStyle.Top;
            this.toolBar_htmlElements.DockCol = 0;
            this.toolBar_htmlElements.DockRow = 2;
            this.toolBar_htmlElements.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.toolBar_htmlElements.FloatLocation = new System.Drawing.Point(414, 304);
            this.toolBar_htmlElements.OptionsBar.AllowQuickCustomization = false;
            this.toolBar_htmlElements.OptionsBar.DisableClose = true;
            this.toolBar_htmlElements.OptionsBar.DisableCustomization = true;
            this.toolBar_htmlElements.OptionsBar.DrawDragBorder = false;
            resources.ApplyResources(this.toolBar_htmlElements, "toolBar_htmlElements");
            this.toolBar_htmlElements.Visible = false;
            
            // 
            // toolBar_Tables
            // 
            this.toolBar_Tables.BarName = "Tabulky";
            this.toolBar_Tables.CanDockStyle = DevExpress.XtraBars.BarCanDockStyle.Top;
            this.toolBar_Tables.DockCol = 2;
            this.toolBar_Tables.DockRow = 1;
            this.toolBar_Tables.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.toolBar_Tables.FloatLocation = new System.Drawing.Point(643, 197);
            this.toolBar_Tables.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.btn_TableCreate, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.btn_TableModify),
            new DevExpress.XtraBars.LinkPersistInfo(this.btn_TableRowInsert, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.btn_TableRowAdd),
            new DevExpress.XtraBars.LinkPersistInfo(this.btn_TableRowDelete),
            new DevExpress.XtraBars.LinkPersistInfo(this.btn_TableColumnInsert, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.btn_TableColumnAdd),
            new DevExpress.XtraBars.LinkPersistInfo(this.btn_TableColumnDelete)});
            this.toolBar_Tables.OptionsBar.AllowQuickCustomization = false;
            this.toolBar_Tables.OptionsBar.DisableClose = true;
            this.toolBar_Tables.OptionsBar.DisableCustomization = true;
            resources.ApplyResources(this.toolBar_Tables, "toolBar_Tables");
            // 
            // btn_TableCreate
            // 
            resources.ApplyResources(this.btn_TableCreate, "btn_TableCreate");
            this.btn_TableCreate.CategoryGuid = new System.Guid("4f083d36-bcef-4c21-b812-46a80d45ef09");
            this.btn_TableCreate.Glyph = global::EasyWeb.Client.Properties.Resources.table_insert;
            this.btn_TableCreate.Id = 34;
            this.btn_TableCreate.Name = "btn_TableCreate";
            this.btn_TableCreate.Tag = "table_command:CreateTable";
            // 
            // btn_TableModify
            // 
            resources.ApplyResources(this.btn_TableModify, "btn_TableModify");
            this.btn_TableModify.CategoryGuid = new System.Guid("4f083d36-bcef-4c21-b812-46a80d45ef09");
            this.btn_TableModify.Glyph = global::EasyWeb.Client.Properties.Resources.table_modify;
            this.btn_TableModify.Id = 34;
            this.btn_TableModify.Name = "btn_TableModify";
            this.btn_TableModify.Tag = "table_command:ModifyTable";
            // 
            // btn_TableRowInsert
            // 
            resources.ApplyResources(this.btn_TableRowInsert, "btn_TableRowInsert");
            this.btn_TableRowInsert.CategoryGuid = new System.Guid("4f083d36-bcef-4c21-b812-46a80d45ef09");
            this.btn_TableRowInsert.Glyph = global::EasyWeb.Client.Properties.Resources.table_insrow_before;
            this.btn_TableRowInsert.Id = 30;
            this.btn_TableRowInsert.Name = "btn_TableRowInsert";
            this.btn_TableRowInsert.Tag = "table_command:InsertRow";
            // 
            // btn_TableRowAdd
            // 
            resources.ApplyResources(this.btn_TableRowAdd, "btn_TableRowAdd");
            this.btn_TableRowAdd.CategoryGuid = new System.Guid("4f083d36-bcef-4c21-b812-46a80d45ef09");
            this.btn_TableRowAdd.Glyph = global::EasyWeb.Client.Properties.Resources.table_addrow;
            this.btn_TableRowAdd.Id = 30;
            this.btn_TableRowAdd.Name = "btn_TableRowAdd";
            this.btn_TableRowAdd.Tag = "table_command:AddRow";
            // 
            // btn_TableRowDelete
            // 
            resources.ApplyResources(this.btn_TableRowDelete, "btn_TableRowDelete");
            this.btn_TableRowDelete.CategoryGuid = new System.Guid("4f083d36-bcef-4c21-b812-46a80d45ef09");
            this.btn_TableRowDelete.Glyph = global::EasyWeb.Client.Properties.Resources.table_delrow;
            this.btn_TableRowDelete.Id = 32;
            this.btn_TableRowDelete.Name = "btn_TableRowDelete";
            this.btn_TableRowDelete.Tag = "table_command:DeleteRow";
            // 
            // btn_TableColumnInsert
            // 
            resources.ApplyResources(this.btn_TableColumnInsert, "btn_TableColumnInsert");
            this.btn_TableColumnInsert.CategoryGuid = new System.Guid("4f083d36-bcef-4c21-b812-46a80d45ef09");
            this.btn_TableColumnInsert.Glyph = global::EasyWeb.Client.Properties.Resources.table_inscol_before;
            this.btn_TableColumnInsert.Id = 31;
            this.btn_TableColumnInsert.Name = "btn_TableColumnInsert";
            this.btn_TableColumnInsert.Tag = "table_command:InsertColumn";
            // 
            // btn_TableColumnAdd
            // 
            resources.ApplyResources(this.btn_TableColumnAdd, "btn_TableColumnAdd");
            this.btn_TableColumnAdd.CategoryGuid = new System.Guid("4f083d36-bcef-4c21-b812-46a80d45ef09");
            this.btn_TableColumnAdd.Glyph = global::EasyWeb.Client.Properties.Resources.table_addcol;
            this.btn_TableColumnAdd.Id = 31;
            this.btn_TableColumnAdd.Name = "btn_TableColumnAdd";
            this.btn_TableColumnAdd.Tag = "table_command:AddColumn";
            // 
            // btn_TableColumnDelete
            // 
            resources.ApplyResources(this.btn_TableColumnDelete, "btn_TableColumnDelete");
            this.btn_TableColumnDelete.CategoryGuid = new System.Guid("4f083d36-bcef-4c21-b812-46a80d45ef09");
            this.btn_TableColumnDelete.Glyph = global::EasyWeb.Client.Properties.Resources.table_delcol;
            this.btn_TableColumnDelete.Id = 33;
            this.btn_TableColumnDelete.Name = "btn_TableColumnDelete";
            this.btn_TableColumnDelete.Tag = "table_command:DeleteColumn";
            // 
            // toolBar_NewObjectsComplex
            // 
            this.toolBar_NewObjectsComplex.BarName = "newObjectComplex";
            this.toolBar_NewObjectsComplex.CanDockStyle = DevExpress.XtraBars.BarCanDockStyle.Top;
            this.toolBar_NewObjectsComplex.DockCol = 1;
            this.toolBar_NewObjectsComplex.DockRow = 1;
            this.toolBar_NewObjectsComplex.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.toolBar_NewObjectsComplex.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.btnNewEwComponent)});
            this.toolBar_NewObjectsComplex.OptionsBar.AllowCollapse = true;
            this.toolBar_NewObjectsComplex.OptionsBar.AllowDelete = true;
            this.toolBar_NewObjectsComplex.OptionsBar.AllowQuickCustomization = false;
            resources.ApplyResources(this.toolBar_NewObjectsComplex, "toolBar_NewObjectsComplex");
            // 
            // btnNewEwComponent
            // 
            resources.ApplyResources(this.btnNewEwComponent, "btnNewEwComponent");
            this.btnNewEwComponent.Glyph = global::EasyWeb.Client.Properties.Resources.create_component;
            this.btnNewEwComponent.Id = 40;
            this.btnNewEwComponent.Name = "btnNewEwComponent";
            this.btnNewEwComponent.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnNewEwComponent_ItemClick);
            // 
            // barAndDockingController
            // 
            this.barAndDockingController.PropertiesBar.AllowLinkLighting = false;
            this.barAndDockingController.PropertiesBar.DefaultGlyphSize = new System.Drawing.Size(16, 16);
            this.barAndDockingController.PropertiesBar.DefaultLargeGlyphSize = new System.Drawing.Size(32, 32);
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            resources.ApplyResources(this.barDockControlTop, "barDockControlTop");
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            resources.ApplyResources(this.barDockControlBottom, "barDockControlBottom");
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            resources.ApplyResources(this.barDockControlLeft, "barDockControlLeft");
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            resources.ApplyResources(this.barDockControlRight, "barDockControlRight");
            // 
            // btn_InsertParagraph
            // 
            resources.ApplyResources(this.btn_InsertParagraph, "btn_InsertParagraph");
            this.btn_InsertParagraph.Glyph = global::EasyWeb.Client.Properties.Resources.pharagraph;
            this.btn_InsertParagraph.Id = 20;
            this.btn_InsertParagraph.Name = "btn_InsertParagraph";
            this.btn_InsertParagraph.Tag = "html_text_insert:<p>:</p>";
            // 
            // btn_Details
            // 
            resources.ApplyResources(this.btn_Details, "btn_Details");
            this.btn_Details.Glyph = ((System.Drawing.Image)(resources.GetObject("btn_Details.Glyph")));
            this.btn_Details.Id = 25;
            this.btn_Details.Name = "btn_Details";
            this.btn_Details.Visibility = DevExpress.XtraBars.BarItemVisibility.OnlyInCustomizing;
            // 
            // edit_ClassTopElement
            // 
            resources.ApplyResources(this.edit_ClassTopElement, "edit_ClassTopElement");
            this.edit_ClassTopElement.Edit = this.classTopElementCombo;
            this.edit_ClassTopElement.Id = 29;
            this.edit_ClassTopElement.Name = "edit_ClassTopElement";
            this.edit_ClassTopElement.Visibility = DevExpress.XtraBars.BarItemVisibility.OnlyInCustomizing;
            // 
            // classTopElementCombo
            // 
            resources.ApplyResources(this.classTopElementCombo, "classTopElementCombo");
            this.classTopElementCombo.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("classTopElementCombo.Buttons"))))});
            this.classTopElementCombo.Name = "classTopElementCombo";
            // 
            // repositoryItemTextEdit1
            // 
            resources.ApplyResources(this.repositoryItemTextEdit1, "repositoryItemTextEdit1");
            this.repositoryItemTextEdit1.Name = "repositoryItemTextEdit1";
            // 
            // repositoryItemPopupContainerEdit1
            // 
            resources.ApplyResources(this.repositoryItemPopupContainerEdit1, "repositoryItemPopupContainerEdit1");
            this.repositoryItemPopupContainerEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repositoryItemPopupContainerEdit1.Buttons"))))});
            this.repositoryItemPopupContainerEdit1.Name = "repositoryItemPopupContainerEdit1";
            // 
            // htmlEditor
            // 
            this.htmlEditor.AllowDrop = true;
            this.htmlEditor.DefaultComposeSettings.BackColor = System.Drawing.Color.White;
            this.htmlEditor.DefaultComposeSettings.DefaultFont = new System.Drawing.Font("Arial", 10F);
            this.htmlEditor.DefaultComposeSettings.Enabled = false;
            this.htmlEditor.DefaultComposeSettings.ForeColor = System.Drawing.Color.Black;
            this.htmlEditor.DefaultPreamble = Zenrilin.Windows.Forms.Html.HtmlEditor.EncodingType.Unicode;
            resources.ApplyResources(this.htmlEditor, "htmlEditor");
            this.htmlEditor.DocumentEncoding = Zenrilin.Windows.Forms.Html.HtmlEditor.EncodingType.Utf8;
            this.htmlEditor.IsContextMenuEnabled = false;
            this.htmlEditor.IsDesignMode = true;
            this.htmlEditor.Name = "htmlEditor";
            this.htmlEditor.OpenLinksInNewWindow = true;
            this.htmlEditor.SelectionAlignment = System.Windows.Forms.HorizontalAlignment.Left;
            this.htmlEditor.SelectionBackColor = System.Drawing.Color.Empty;
            this.htmlEditor.SelectionBullets = false;
            this.htmlEditor.SelectionFont = null;
            this.htmlEditor.SelectionForeColor = System.Drawing.Color.Empty;
            this.htmlEditor.SelectionNumbering = false;
            this.htmlEditor.ReadyStateChanged += new Zenrilin.Windows.Forms.Html.HtmlEditor.ReadyStateChangedHandler(this.htmlEditor_ReadyStateChanged);
            this.htmlEditor.BeforeShortcut += new Zenrilin.Windows.Forms.Html.HtmlEditor.BeforeShortcutEventHandler(this.htmlEditor_BeforeShortcut);
            this.htmlEditor.ContentChanged += new System.EventHandler(this.htmlEditor_ContentChanged);
            this.htmlEditor.EditorDragOver += new System.Windows.Forms.DragEventHandler(this.htmlEditor_EditorDragOver);
            this.htmlEditor.EditorDragDrop += new System.Windows.Forms.DragEventHandler(this.htmlEditor_EditorDragDrop);
            this.htmlEditor.DoubleClick += new System.EventHandler(this.htmlEditor_DoubleClick);
            this.htmlEditor.MouseDown += new System.Windows.Forms.MouseEventHandler(this.htmlEditor_MouseDown);
            this.htmlEditor.MouseUp += new System.Windows.Forms.MouseEventHandler(this.htmlEditor_MouseUp);
            // 
            // panelHtmlElementPath
            // 
            this.panelHtmlElementPath.Controls.Add(this.htmlElementPath);
            resources.ApplyResources(this.panelHtmlElementPath, "panelHtmlElementPath");
            this.panelHtmlElementPath.Name = "panelHtmlElementPath";
            // 
            // htmlElementPath
            // 
            resources.ApplyResources(this.htmlElementPath, "htmlElementPath");
            this.htmlElementPath.BackColor = System.Drawing.SystemColors.Control;
            this.htmlElementPath.GripMargin = new System.Windows.Forms.Padding(0);
            this.htmlElementPath.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.htmlElementPath.Name = "htmlElementPath";
            // 
            // btn_ShowDetailsInPath
            // 
            this.btn_ShowDetailsInPath.Checked = true;
            this.btn_ShowDetailsInPath.CheckState = System.Windows.Forms.CheckState.Checked;
            this.btn_ShowDetailsInPath.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            resources.ApplyResources(this.btn_ShowDetailsInPath, "btn_ShowDetailsInPath");
            this.btn_ShowDetailsInPath.Name = "btn_ShowDetailsInPath";
            this.btn_ShowDetailsInPath.Click += new System.EventHandler(this.btn_ShowStylesInPath_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.Name = "toolStripLabel1";
            resources.ApplyResources(this.toolStripLabel1, "toolStripLabel1");
            // 
            // popupMenu
            // 
            this.popupMenu.Manager = this.barManager;
            this.popupMenu.Name = "popupMenu";
            // 
            // Language strings
            // 
            this.localizable.Strings.Add(this.Lang_InvalidRowCount);
            this.localizable.Strings.Add(this.Lang_InvalidColumnCount);
            this.localizable.Strings.Add(this.Lang_Table_Edit);
            this.localizable.Strings.Add(this.Lang_Table_Remove);
            this.localizable.Strings.Add(this.Lang_Table_CellMerge);
            this.localizable.Strings.Add(this.Lang_Table_RowAddBefore);
            this.localizable.Strings.Add(this.Lang_Table_RowAddAfter);
            this.localizable.Strings.Add(this.Lang_Table_RowRemove);
            this.localizable.Strings.Add(this.Lang_Table_RowTh);
            this.localizable.Strings.Add(this.Lang_Table_RowTd);
            this.localizable.Strings.Add(this.Lang_Table_ColumnAddBefore);
            this.localizable.Strings.Add(this.Lang_Table_ColumnAddAfter);
            this.localizable.Strings.Add(this.Lang_Table_ColumnRemove);
            this.localizable.Strings.Add(this.Lang_Table_ColumnTh);
            this.localizable.Strings.Add(this.Lang_Table_ColumnTd);
            this.localizable.Strings.Add(this.Lang_Table_CellMergeRow);
            this.localizable.Strings.Add(this.Lang_Table_CellMergeLeft);
            this.localizable.Strings.Add(this.Lang_Table_CellMergeUp);
            this.localizable.Strings.Add(this.Lang_Table_CellMergeRight);
            this.localizable.Strings.Add(this.Lang_Table_CellMergeDown);
            this.localizable.Strings.Add(this.Lang_Table_CellSplitLeft);
            this.localizable.Strings.Add(this.Lang_Table_CellSplitRight);
            this.localizable.Strings.Add(this.Lang_Table_CellSplitHorizontal);
            this.localizable.Strings.Add(this.Lang_Table_CellSplitUp);
            this.localizable.Strings.Add(this.Lang_Table_CellSplitDown);
            this.localizable.Strings.Add(this.Lang_Table_CellSplitVertical);
            this.localizable.Strings.Add(this.Lang_Table_CellFlipThTd);
            this.localizable.Strings.Add(this.Lang_Table_CellInsertBefore);
            this.localizable.Strings.Add(this.Lang_Table_CellInsertAfter);
            this.localizable.Strings.Add(this.Lang_Table_CellRemove);
            this.localizable.Strings.Add(this.Lang_SwitchToSource);
            this.localizable.Strings.Add(this.Lang_SwitchToEditSource);
            this.localizable.Strings.Add(this.Exception_PopupTargetSelected);
            this.localizable.Strings.Add(this.Exception_CantFindResource);
            this.localizable.Strings.Add(this.Exception_LoadTimeout);
            this.localizable.Strings.Add(this.Lang_Link_Edit);
            this.localizable.Strings.Add(this.Lang_Link_Delete);
            this.localizable.Strings.Add(this.Lang_Link_Create);
            this.localizable.Strings.Add(this.Lang_YouTube_Edit);
            this.localizable.Strings.Add(this.Lang_YouTube_Delete);
            this.localizable.Strings.Add(this.Lang_YouTube_Create);
            this.localizable.Strings.Add(this.Lang_Delete);
            this.localizable.Strings.Add(this.Exception_CreateInstance);
            resources.ApplyResources(this.Lang_InvalidRowCount, "Lang_InvalidRowCount");
            resources.ApplyResources(this.Lang_InvalidColumnCount, "Lang_InvalidColumnCount");
            resources.ApplyResources(this.Lang_Table_Edit, "Lang_Table_Edit");
            resources.ApplyResources(this.Lang_Table_Remove, "Lang_Table_Remove");
            resources.ApplyResources(this.Lang_Table_CellMerge, "Lang_Table_CellMerge");
            resources.ApplyResources(this.Lang_Table_RowAddBefore, "Lang_Table_RowAddBefore");
            resources.ApplyResources(this.Lang_Table_RowAddAfter, "Lang_Table_RowAddAfter");
            resources.ApplyResources(this.Lang_Table_RowRemove, "Lang_Table_RowRemove");
            resources.ApplyResources(this.Lang_Table_RowTh, "Lang_Table_RowTh");
            resources.ApplyResources(this.Lang_Table_RowTd, "Lang_Table_RowTd");
            resources.ApplyResources(this.Lang_Table_ColumnAddBefore, "Lang_Table_ColumnAddBefore");
            resources.ApplyResources(this.Lang_Table_ColumnAddAfter, "Lang_Table_ColumnAddAfter");
            resources.ApplyResources(this.Lang_Table_ColumnRemove, "Lang_Table_ColumnRemove");
            resources.ApplyResources(this.Lang_Table_ColumnTh, "Lang_Table_ColumnTh");
            resources.ApplyResources(this.Lang_Table_ColumnTd, "Lang_Table_ColumnTd");
            resources.ApplyResources(this.Lang_Table_CellMergeRow, "Lang_Table_CellMergeRow");
            resources.ApplyResources(this.Lang_Table_CellMergeLeft, "Lang_Table_CellMergeLeft");
            resources.ApplyResources(this.Lang_Table_CellMergeUp, "Lang_Table_CellMergeUp");
            resources.ApplyResources(this.Lang_Table_CellMergeRight, "Lang_Table_CellMergeRight");
            resources.ApplyResources(this.Lang_Table_CellMergeDown, "Lang_Table_CellMergeDown");
            resources.ApplyResources(this.Lang_Table_CellSplitLeft, "Lang_Table_CellSplitLeft");
            resources.ApplyResources(this.Lang_Table_CellSplitRight, "Lang_Table_CellSplitRight");
            resources.ApplyResources(this.Lang_Table_CellSplitHorizontal, "Lang_Table_CellSplitHorizontal");
            resources.ApplyResources(this.Lang_Table_CellSplitUp, "Lang_Table_CellSplitUp");
            resources.ApplyResources(this.Lang_Table_CellSplitDown, "Lang_Table_CellSplitDown");
            resources.ApplyResources(this.Lang_Table_CellSplitVertical, "Lang_Table_CellSplitVertical");
            resources.ApplyResources(this.Lang_Table_CellFlipThTd, "Lang_Table_CellFlipThTd");
            resources.ApplyResources(this.Lang_Table_CellInsertBefore, "Lang_Table_CellInsertBefore");
            resources.ApplyResources(this.Lang_Table_CellInsertAfter, "Lang_Table_CellInsertAfter");
            resources.ApplyResources(this.Lang_Table_CellRemove, "Lang_Table_CellRemove");
            resources.ApplyResources(this.Lang_SwitchToSource, "Lang_SwitchToSource");
            resources.ApplyResources(this.Lang_SwitchToEditSource, "Lang_SwitchToEditSource");
            resources.ApplyResources(this.Exception_PopupTargetSelected, "Exception_PopupTargetSelected");
            resources.ApplyResources(this.Exception_CantFindResource, "Exception_CantFindResource");
            resources.ApplyResources(this.Exception_LoadTimeout, "Exception_LoadTimeout");
            resources.ApplyResources(this.Lang_Link_Edit, "Lang_Link_Edit");
            resources.ApplyResources(this.Lang_Link_Delete, "Lang_Link_Delete");
            resources.ApplyResources(this.Lang_Link_Create, "Lang_Link_Create");
            resources.ApplyResources(this.Lang_YouTube_Edit, "Lang_YouTube_Edit");
            resources.ApplyResources(this.Lang_YouTube_Delete, "Lang_YouTube_Delete");
            resources.ApplyResources(this.Lang_YouTube_Create, "Lang_YouTube_Create");
            resources.ApplyResources(this.Lang_Delete, "Lang_Delete");
            resources.ApplyResources(this.Exception_CreateInstance, "Exception_CreateInstance");
            // 
            // HtmlEditorExplorerControl
            // 
            this.Controls.Add(this.htmlEditor);
            this.Controls.Add(this.panelHtmlElementPath);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "HtmlEditorExplorerControl";
            resources.ApplyResources(this, "$this");
            this.OnStateRead += new Tortadex.Application.OnStateReadHandler(this.HtmlEditorExplorerControl_OnStateRead);
            this.OnStateWrite += new Tortadex.Application.OnStateWriteHandler(this.HtmlEditorExplorerControl_OnStateWrite);
            this.Load += new System.EventHandler(this.HtmlEditorExplorer_Load);

            ((System.ComponentModel.ISupportInitialize)(this.barManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.combo_BlockFormatType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barAndDockingController)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.classTopElementCombo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemPopupContainerEdit1)).EndInit();
            this.panelHtmlElementPath.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
