namespace EasyWeb.Client
{
  partial class EditorControlContainer
  {
    private System.ComponentModel.IContainer components = null;

    #region Component Designer generated code

    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EditorControlContainer));
      this.barManager = new Zenrilin.Windows.Forms.DevExpress.BarManager(this.components);
      this.bar1 = new DevExpress.XtraBars.Bar();
      this.btn_Save = new DevExpress.XtraBars.BarButtonItem();
      this.btn_SaveAndClose = new DevExpress.XtraBars.BarButtonItem();
      this.btn_Close = new DevExpress.XtraBars.BarButtonItem();
      this.comboLanguageContext = new DevExpress.XtraBars.BarEditItem();
      this.repositoryItemLookUpEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
      this.sd_SelectLanguage = new SharedDataSelectLanguage(this.components);
      this.bar_FileText = new DevExpress.XtraBars.BarStaticItem();
      this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
      this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
      this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
      this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
      this.popupMenuTabs = new DevExpress.XtraBars.PopupMenu(this.components);
      this.panelEditor = new System.Windows.Forms.Panel();
      ((System.ComponentModel.ISupportInitialize)(this.barManager)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit1)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.popupMenuTabs)).BeginInit();
      this.SuspendLayout();
      // 
      // barManager
      // 
      this.barManager.AllowCustomization = false;
      this.barManager.AllowMoveBarOnToolbar = false;
      this.barManager.AllowQuickCustomization = false;
      this.barManager.AllowShowToolbarsPopup = false;
      this.barManager.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.bar1});
      this.barManager.DockControls.Add(this.barDockControlTop);
      this.barManager.DockControls.Add(this.barDockControlBottom);
      this.barManager.DockControls.Add(this.barDockControlLeft);
      this.barManager.DockControls.Add(this.barDockControlRight);
      this.barManager.Form = this;
      this.barManager.HideBarsWhenMerging = false;
      this.barManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.btn_Close,
            this.btn_Save,
            this.btn_SaveAndClose,
            this.bar_FileText,
            this.comboLanguageContext});
      this.barManager.MaxItemId = 6;
      this.barManager.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemLookUpEdit1});
      // 
      // bar1
      // 
      this.bar1.BarName = "topBar";
      this.bar1.CanDockStyle = DevExpress.XtraBars.BarCanDockStyle.Top;
      this.bar1.DockCol = 0;
      this.bar1.DockRow = 0;
      this.bar1.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
      this.bar1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.btn_Save, true),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.btn_SaveAndClose, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.btn_Close, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.comboLanguageContext, "", true, true, true, 0, null, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.bar_FileText, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph)});
      this.bar1.OptionsBar.AllowQuickCustomization = false;
      this.bar1.OptionsBar.DisableClose = true;
      this.bar1.OptionsBar.DisableCustomization = true;
      this.bar1.OptionsBar.UseWholeRow = true;
      resources.ApplyResources(this.bar1, "bar1");
      // 
      // btn_Save
      // 
      resources.ApplyResources(this.btn_Save, "btn_Save");
      this.btn_Save.Glyph = ((System.Drawing.Image)(resources.GetObject("btn_Save.Glyph")));
      this.btn_Save.Id = 1;
      this.btn_Save.ItemShortcut = new DevExpress.XtraBars.BarShortcut(System.Windows.Forms.Keys.F2);
      this.btn_Save.Name = "btn_Save";
      this.btn_Save.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btn_Save_ItemClick);
      // 
      // btn_SaveAndClose
      // 
      resources.ApplyResources(this.btn_SaveAndClose, "btn_SaveAndClose");
      this.btn_SaveAndClose.Glyph = ((System.Drawing.Image)(resources.GetObject("btn_SaveAndClose.Glyph")));
      this.btn_SaveAndClose.Id = 2;
      this.btn_SaveAndClose.Name = "btn_SaveAndClose";
      this.btn_SaveAndClose.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btn_SaveAndClose_ItemClick);
      // 
      // btn_Close
      // 
      resources.ApplyResources(this.btn_Close, "btn_Close");
      this.btn_Close.Glyph = ((System.Drawing.Image)(resources.GetObject("btn_Close.Glyph")));
      this.btn_Close.Id = 0;
      this.btn_Close.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.F4));
      this.btn_Close.Name = "btn_Close";
      this.btn_Close.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btn_Close_ItemClick);
      // 
      // comboLanguageContext
      // 
      resources.ApplyResources(this.comboLanguageContext, "comboLanguageContext");
      this.comboLanguageContext.Edit = this.repositoryItemLookUpEdit1;
      this.comboLanguageContext.Id = 4;
      this.comboLanguageContext.Name = "comboLanguageContext";
      this.comboLanguageContext.EditValueChanged += new System.EventHandler(this.comboLanguageContext_EditValueChanged);
      // 
      // repositoryItemLookUpEdit1
      // 
      resources.ApplyResources(this.repositoryItemLookUpEdit1, "repositoryItemLookUpEdit1");
      this.repositoryItemLookUpEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repositoryItemLookUpEdit1.Buttons"))))});
      this.repositoryItemLookUpEdit1.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("repositoryItemLookUpEdit1.Columns"), ((int)(resources.GetObject("repositoryItemLookUpEdit1.Columns1"))), resources.GetString("repositoryItemLookUpEdit1.Columns2")),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("repositoryItemLookUpEdit1.Columns3"), ((int)(resources.GetObject("repositoryItemLookUpEdit1.Columns4"))), resources.GetString("repositoryItemLookUpEdit1.Columns5"))});
      this.repositoryItemLookUpEdit1.DataSource = this.sd_SelectLanguage;
      this.repositoryItemLookUpEdit1.DisplayMember = "Lang";
      this.repositoryItemLookUpEdit1.Name = "repositoryItemLookUpEdit1";
      this.repositoryItemLookUpEdit1.ValueMember = "Lang";
      // 
      // bar_FileText
      // 
      this.bar_FileText.Border = DevExpress.XtraEditors.Controls.BorderStyles.Office2003;
      resources.ApplyResources(this.bar_FileText, "bar_FileText");
      this.bar_FileText.Id = 3;
      this.bar_FileText.Name = "bar_FileText";
      this.bar_FileText.TextAlignment = System.Drawing.StringAlignment.Near;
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
      // popupMenuTabs
      // 
      this.popupMenuTabs.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.btn_SaveAndClose),
            new DevExpress.XtraBars.LinkPersistInfo(this.btn_Save, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.btn_Close)});
      this.popupMenuTabs.Manager = this.barManager;
      this.popupMenuTabs.Name = "popupMenuTabs";
      // 
      // panelEditor
      // 
      resources.ApplyResources(this.panelEditor, "panelEditor");
      this.panelEditor.Name = "panelEditor";
      // 
      // EditorControlContainer
      // 
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
      this.Controls.Add(this.panelEditor);
      this.Controls.Add(this.barDockControlLeft);
      this.Controls.Add(this.barDockControlRight);
      this.Controls.Add(this.barDockControlBottom);
      this.Controls.Add(this.barDockControlTop);
      this.Name = "EditorControlContainer";
      this.Load += new System.EventHandler(this.EditorWorkTab_Container_Load);
      ((System.ComponentModel.ISupportInitialize)(this.barManager)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit1)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.popupMenuTabs)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();
    }

    #endregion

    private Zenrilin.Windows.Forms.DevExpress.BarManager barManager;
    private DevExpress.XtraBars.BarButtonItem btn_Close;
    private DevExpress.XtraBars.BarButtonItem btn_Save;
    private DevExpress.XtraBars.BarButtonItem btn_SaveAndClose;
    private DevExpress.XtraBars.PopupMenu popupMenuTabs;
    private DevExpress.XtraBars.Bar bar1;
    private DevExpress.XtraBars.BarStaticItem bar_FileText;
    private DevExpress.XtraBars.BarDockControl barDockControlTop;
    private DevExpress.XtraBars.BarDockControl barDockControlBottom;
    private DevExpress.XtraBars.BarDockControl barDockControlLeft;
    private DevExpress.XtraBars.BarDockControl barDockControlRight;
    private System.Windows.Forms.Panel panelEditor;
    private DevExpress.XtraBars.BarEditItem comboLanguageContext;
    private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit1;
    private SharedDataSelectLanguage sd_SelectLanguage;
  }
}
