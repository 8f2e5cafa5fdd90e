using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using Zenrilin.Windows.Forms.DevExpress;

namespace EasyWeb.Client.Components.MenuEditor {
  partial class MenuEditorControl {
    /// <summary>
    /// Variabile di progettazione necessaria.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// Pulire le risorse in uso.
    /// </summary>
    /// <param name="disposing">ha valore true se le risorse gestite devono essere eliminate, false in caso contrario.</param>
    protected override void Dispose(bool disposing) {
      if(disposing && (components != null)) {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Codice generato da Progettazione componenti

    /// <summary>
    /// Metodo necessario per il supporto della finestra di progettazione. Non modificare
    /// il contenuto del metodo con l'editor di codice.
    /// </summary>
    private void InitializeComponent() {
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MenuEditorControl));
      this.treeListMenu = new DevExpress.XtraTreeList.TreeList();
      this.colName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
      this.colDescription = new DevExpress.XtraTreeList.Columns.TreeListColumn();
      this.colEnabled = new DevExpress.XtraTreeList.Columns.TreeListColumn();
      this.checkVisible = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
      this.colLink = new DevExpress.XtraTreeList.Columns.TreeListColumn();
      this.edit_Url = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
      this.colTarget = new DevExpress.XtraTreeList.Columns.TreeListColumn();
      this.barManager = new Zenrilin.Windows.Forms.DevExpress.BarManager(this.components);
      this.bar1 = new DevExpress.XtraBars.Bar();
      this.btn_Add = new DevExpress.XtraBars.BarSubItem();
      this.btn_CreateSubNode = new DevExpress.XtraBars.BarButtonItem();
      this.btn_CreateRootNode = new DevExpress.XtraBars.BarButtonItem();
      this.btn_Edit = new DevExpress.XtraBars.BarButtonItem();
      this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
      this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
      this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
      this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
      this.btn_Delete = new DevExpress.XtraBars.BarButtonItem();
      this.check_IsActive = new DevExpress.XtraBars.BarCheckItem();
      this.popupMenu = new DevExpress.XtraBars.PopupMenu(this.components);
      this.btn_RefreshLinks = new DevExpress.XtraBars.BarButtonItem();
      this.moduleIndex = new EasyWeb.Client.ModuleIndex();
      ((System.ComponentModel.ISupportInitialize)(this.treeListMenu)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.checkVisible)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.edit_Url)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.barManager)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.popupMenu)).BeginInit();
      this.SuspendLayout();
      // 
      // treeListMenu
      // 
      this.treeListMenu.AllowDrop = true;
      this.treeListMenu.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.colName,
            this.colDescription,
            this.colEnabled,
            this.colLink,
            this.colTarget});
      resources.ApplyResources(this.treeListMenu, "treeListMenu");
      this.treeListMenu.LookAndFeel.SkinName = "Black";
      this.treeListMenu.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
      this.treeListMenu.LookAndFeel.UseDefaultLookAndFeel = false;
      this.treeListMenu.Name = "treeListMenu";
      this.treeListMenu.OptionsBehavior.AllowIncrementalSearch = true;
      this.treeListMenu.OptionsBehavior.DragNodes = true;
      this.treeListMenu.OptionsBehavior.Editable = false;
      this.treeListMenu.OptionsBehavior.ImmediateEditor = false;
      this.treeListMenu.OptionsFilter.AllowFilterEditor = false;
      this.treeListMenu.OptionsMenu.EnableColumnMenu = false;
      this.treeListMenu.OptionsMenu.EnableFooterMenu = false;
      this.treeListMenu.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.checkVisible,
            this.edit_Url});
      this.treeListMenu.AfterDragNode += new DevExpress.XtraTreeList.NodeEventHandler(this.treeListMenu_AfterDragNode);
      this.treeListMenu.FocusedNodeChanged += new DevExpress.XtraTreeList.FocusedNodeChangedEventHandler(this.treeListMenu_FocusedNodeChanged);
      this.treeListMenu.DragDrop += new System.Windows.Forms.DragEventHandler(this.treeListMenu_DragDrop);
      this.treeListMenu.DragOver += new System.Windows.Forms.DragEventHandler(this.treeListMenu_DragOver);
      this.treeListMenu.DoubleClick += new System.EventHandler(this.treeListMenu_DoubleClick);
      this.treeListMenu.KeyDown += new System.Windows.Forms.KeyEventHandler(this.treeListMenu_KeyDown);
      this.treeListMenu.MouseUp += new System.Windows.Forms.MouseEventHandler(this.treeListMenu_MouseUp);
      // 
      // colName
      // 
      resources.ApplyResources(this.colName, "colName");
      this.colName.FieldName = "Title";
      this.colName.Name = "colName";
      this.colName.OptionsColumn.AllowEdit = false;
      this.colName.OptionsColumn.AllowMove = false;
      this.colName.OptionsColumn.AllowMoveToCustomizationForm = false;
      this.colName.OptionsColumn.AllowSort = false;
      this.colName.OptionsColumn.ReadOnly = true;
      this.colName.OptionsColumn.ShowInCustomizationForm = false;
      this.colName.OptionsFilter.AllowAutoFilter = false;
      this.colName.OptionsFilter.AllowFilter = false;
      this.colName.UnboundType = DevExpress.XtraTreeList.Data.UnboundColumnType.String;
      // 
      // colDescription
      // 
      resources.ApplyResources(this.colDescription, "colDescription");
      this.colDescription.FieldName = "Description";
      this.colDescription.Name = "colDescription";
      this.colDescription.OptionsColumn.AllowEdit = false;
      this.colDescription.OptionsColumn.AllowMove = false;
      this.colDescription.OptionsColumn.AllowMoveToCustomizationForm = false;
      this.colDescription.OptionsColumn.AllowSort = false;
      this.colDescription.OptionsColumn.ReadOnly = true;
      this.colDescription.OptionsColumn.ShowInCustomizationForm = false;
      this.colDescription.OptionsFilter.AllowAutoFilter = false;
      this.colDescription.OptionsFilter.AllowFilter = false;
      this.colDescription.UnboundType = DevExpress.XtraTreeList.Data.UnboundColumnType.String;
      // 
      // colEnabled
      // 
      resources.ApplyResources(this.colEnabled, "colEnabled");
      this.colEnabled.ColumnEdit = this.checkVisible;
      this.colEnabled.FieldName = "Enabled";
      this.colEnabled.Name = "colEnabled";
      this.colEnabled.OptionsColumn.AllowEdit = false;
      this.colEnabled.OptionsColumn.AllowMove = false;
      this.colEnabled.OptionsColumn.AllowMoveToCustomizationForm = false;
      this.colEnabled.OptionsColumn.AllowSort = false;
      this.colEnabled.OptionsColumn.ReadOnly = true;
      this.colEnabled.OptionsColumn.ShowInCustomizationForm = false;
      this.colEnabled.OptionsFilter.AllowAutoFilter = false;
      this.colEnabled.OptionsFilter.AllowFilter = false;
      this.colEnabled.UnboundType = DevExpress.XtraTreeList.Data.UnboundColumnType.Boolean;
      // 
      // checkVisible
      // 
      resources.ApplyResources(this.checkVisible, "checkVisible");
      this.checkVisible.Name = "checkVisible";
      // 
      // colLink
      // 
      resources.ApplyResources(this.colLink, "colLink");
      this.colLink.ColumnEdit = this.edit_Url;
      this.colLink.FieldName = "Url";
      this.colLink.Name = "colLink";
      this.colLink.OptionsColumn.AllowEdit = false;
      this.colLink.OptionsColumn.AllowMove = false;
      this.colLink.OptionsColumn.AllowMoveToCustomizationForm = false;
      this.colLink.OptionsColumn.AllowSort = false;
      this.colLink.OptionsColumn.ReadOnly = true;
      this.colLink.OptionsColumn.ShowInCustomizationForm = false;
      this.colLink.OptionsFilter.AllowAutoFilter = false;
      this.colLink.OptionsFilter.AllowFilter = false;
      this.colLink.UnboundType = DevExpress.XtraTreeList.Data.UnboundColumnType.String;
      // 
      // edit_Url
      // 
      resources.ApplyResources(this.edit_Url, "edit_Url");
      this.edit_Url.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
      this.edit_Url.Name = "edit_Url";
      this.edit_Url.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.edit_Url_ButtonClick);
      // 
      // colTarget
      // 
      resources.ApplyResources(this.colTarget, "colTarget");
      this.colTarget.FieldName = "Target";
      this.colTarget.Name = "colTarget";
      this.colTarget.OptionsColumn.AllowEdit = false;
      this.colTarget.OptionsColumn.AllowMove = false;
      this.colTarget.OptionsColumn.AllowMoveToCustomizationForm = false;
      this.colTarget.OptionsColumn.AllowSort = false;
      this.colTarget.OptionsColumn.ReadOnly = true;
      this.colTarget.OptionsColumn.ShowInCustomizationForm = false;
      this.colTarget.OptionsFilter.AllowAutoFilter = false;
      this.colTarget.OptionsFilter.AllowFilter = false;
      // 
      // barManager
      // 
      this.barManager.AllowCustomization = false;
      this.barManager.AllowMoveBarOnToolbar = false;
      this.barManager.AllowQuickCustomization = false;
      this.barManager.AllowShowToolbarsPopup = false;
      this.barManager.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.bar1});
      this.barManager.Controller = this.moduleIndex.SharedResources.BarAndDockingControllerMain;
      this.barManager.DockControls.Add(this.barDockControlTop);
      this.barManager.DockControls.Add(this.barDockControlBottom);
      this.barManager.DockControls.Add(this.barDockControlLeft);
      this.barManager.DockControls.Add(this.barDockControlRight);
      this.barManager.Form = this;
      this.barManager.HideBarsWhenMerging = false;
      this.barManager.Images = this.moduleIndex.SharedResources.SharedImages;
      this.barManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.btn_CreateRootNode,
            this.btn_CreateSubNode,
            this.btn_Edit,
            this.btn_Delete,
            this.btn_Add,
            this.check_IsActive,
            this.btn_RefreshLinks});
      this.barManager.MaxItemId = 10;
      // 
      // bar1
      // 
      this.bar1.BarName = "Top";
      this.bar1.CanDockStyle = DevExpress.XtraBars.BarCanDockStyle.Top;
      this.bar1.DockCol = 0;
      this.bar1.DockRow = 0;
      this.bar1.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
      this.bar1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.btn_RefreshLinks),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.btn_Add, "", true, true, true, 0, null, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(this.btn_Edit)});
      this.bar1.OptionsBar.AllowQuickCustomization = false;
      this.bar1.OptionsBar.DisableClose = true;
      this.bar1.OptionsBar.DisableCustomization = true;
      resources.ApplyResources(this.bar1, "bar1");
      // 
      // btn_Add
      // 
      resources.ApplyResources(this.btn_Add, "btn_Add");
      this.btn_Add.Id = 4;
      this.btn_Add.ImageIndex = 1;
      this.btn_Add.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.btn_CreateSubNode),
            new DevExpress.XtraBars.LinkPersistInfo(this.btn_CreateRootNode)});
      this.btn_Add.Name = "btn_Add";
      // 
      // btn_CreateSubNode
      // 
      resources.ApplyResources(this.btn_CreateSubNode, "btn_CreateSubNode");
      this.btn_CreateSubNode.Id = 1;
      this.btn_CreateSubNode.Name = "btn_CreateSubNode";
      this.btn_CreateSubNode.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btn_AddItem_ItemClick);
      // 
      // btn_CreateRootNode
      // 
      resources.ApplyResources(this.btn_CreateRootNode, "btn_CreateRootNode");
      this.btn_CreateRootNode.Id = 0;
      this.btn_CreateRootNode.Name = "btn_CreateRootNode";
      this.btn_CreateRootNode.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnCreateRootNode_ItemClick);
      // 
      // btn_Edit
      // 
      resources.ApplyResources(this.btn_Edit, "btn_Edit");
      this.btn_Edit.Id = 2;
      this.btn_Edit.ImageIndex = 2;
      this.btn_Edit.Name = "btn_Edit";
      this.btn_Edit.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btn_Edit_ItemClick);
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
      // btn_Delete
      // 
      resources.ApplyResources(this.btn_Delete, "btn_Delete");
      this.btn_Delete.Id = 3;
      this.btn_Delete.ImageIndex = 4;
      this.btn_Delete.Name = "btn_Delete";
      this.btn_Delete.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btn_Delete_ItemClick);
      // 
      // check_IsActive
      // 
      resources.ApplyResources(this.check_IsActive, "check_IsActive");
      this.check_IsActive.Id = 8;
      this.check_IsActive.Name = "check_IsActive";
      this.check_IsActive.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.check_IsActive_CheckedChanged);
      // 
      // popupMenu
      // 
      this.popupMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.check_IsActive, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.btn_CreateSubNode, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.btn_CreateRootNode),
            new DevExpress.XtraBars.LinkPersistInfo(this.btn_Edit, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.btn_Delete, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.btn_RefreshLinks, true)});
      this.popupMenu.Manager = this.barManager;
      this.popupMenu.Name = "popupMenu";
      // 
      // btn_RefreshLinks
      // 
      resources.ApplyResources(this.btn_RefreshLinks, "btn_RefreshLinks");
      this.btn_RefreshLinks.Id = 9;
      this.btn_RefreshLinks.ImageIndex = 0;
      this.btn_RefreshLinks.Name = "btn_RefreshLinks";
      this.btn_RefreshLinks.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btn_RefreshLinks_ItemClick);
      // 
      // MenuEditorControl
      // 
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
      this.Controls.Add(this.treeListMenu);
      this.Controls.Add(this.barDockControlLeft);
      this.Controls.Add(this.barDockControlRight);
      this.Controls.Add(this.barDockControlBottom);
      this.Controls.Add(this.barDockControlTop);
      this.Name = "MenuEditorControl";
      this.Load += new System.EventHandler(this.MenuEditorControl_Load);
      ((System.ComponentModel.ISupportInitialize)(this.treeListMenu)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.checkVisible)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.edit_Url)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.barManager)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.popupMenu)).EndInit();
      this.ResumeLayout(false);

    }

    #endregion

    private TreeList treeListMenu;
    private TreeListColumn colName;
    private TreeListColumn colEnabled;
    private RepositoryItemCheckEdit checkVisible;
    private TreeListColumn colLink;
    private BarManager barManager;
    private DevExpress.XtraBars.Bar bar1;
    private DevExpress.XtraBars.BarButtonItem btn_CreateRootNode;
    private DevExpress.XtraBars.BarDockControl barDockControlTop;
    private DevExpress.XtraBars.BarDockControl barDockControlBottom;
    private DevExpress.XtraBars.BarDockControl barDockControlLeft;
    private DevExpress.XtraBars.BarDockControl barDockControlRight;
    private TreeListColumn colDescription;
    private RepositoryItemButtonEdit edit_Url;
    private DevExpress.XtraBars.BarButtonItem btn_CreateSubNode;
    private DevExpress.XtraBars.BarButtonItem btn_Edit;
    private DevExpress.XtraBars.BarButtonItem btn_Delete;
    private DevExpress.XtraBars.PopupMenu popupMenu;
    private DevExpress.XtraBars.BarSubItem btn_Add;
    private ModuleIndex moduleIndex;
    private TreeListColumn colTarget;
    private DevExpress.XtraBars.BarCheckItem check_IsActive;
    private DevExpress.XtraBars.BarButtonItem btn_RefreshLinks;
  }
}
