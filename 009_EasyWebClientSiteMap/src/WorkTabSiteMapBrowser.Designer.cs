namespace EasyWeb.Client.SiteMap 
{
  partial class WorkTabSiteMapBrowser
  {
    /// <summary> 
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary> 
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (this.components != null))
      {
        this.components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Component Designer generated code

    /// <summary> 
    /// Required method for Designer support - do not modify 
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WorkTabSiteMapBrowser));
      this.moduleIndex = new EasyWeb.Client.SiteMap.ModuleIndex();
      this.splitterTreeContent = new System.Windows.Forms.Splitter();
      this.panelContent = new System.Windows.Forms.Panel();
      this.panelTree = new System.Windows.Forms.Panel();
      this.siteMapTree = new EasyWeb.Client.SiteMap.UcSiteMapTree();
      this.panelTopInfo = new System.Windows.Forms.Panel();
      this.btn_Functions = new Zenrilin.Windows.Forms.DevExpress.SimpleButton();
      this.edit_Lang = new DevExpress.XtraEditors.LookUpEdit();
      this.sd_SelectLang = new SharedDataSelectLanguage(this.components);
      this.label_InfoOneLine = new System.Windows.Forms.Label();
      this.label4 = new System.Windows.Forms.Label();
      this.label_SelectedType = new System.Windows.Forms.Label();
      this.barManager = new Zenrilin.Windows.Forms.DevExpress.BarManager(this.components);
      this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
      this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
      this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
      this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
      this.popupMenuTopInfo = new DevExpress.XtraBars.PopupMenu(this.components);
      this.panelTree.SuspendLayout();
      this.panelTopInfo.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.edit_Lang.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.barManager)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.popupMenuTopInfo)).BeginInit();
      this.SuspendLayout();
      // 
      // splitterTreeContent
      // 
      this.splitterTreeContent.BackColor = System.Drawing.SystemColors.AppWorkspace;
      resources.ApplyResources(this.splitterTreeContent, "splitterTreeContent");
      this.splitterTreeContent.Name = "splitterTreeContent";
      this.splitterTreeContent.TabStop = false;
      // 
      // panelContent
      // 
      this.panelContent.BackColor = System.Drawing.Color.DimGray;
      resources.ApplyResources(this.panelContent, "panelContent");
      this.panelContent.Name = "panelContent";
      // 
      // panelTree
      // 
      this.panelTree.Controls.Add(this.siteMapTree);
      this.panelTree.Controls.Add(this.panelTopInfo);
      resources.ApplyResources(this.panelTree, "panelTree");
      this.panelTree.Name = "panelTree";
      // 
      // siteMapTree
      // 
      resources.ApplyResources(this.siteMapTree, "siteMapTree");
      this.siteMapTree.DragingEnabled = true;
      this.siteMapTree.Name = "siteMapTree";
      this.siteMapTree.SiteMapTreeSelectionChanged += new SiteMapTreeSelectionChangedHandler(this.siteMapTree_SiteMapTreeSelectionChanged);
      // 
      // panelTopInfo
      // 
      this.panelTopInfo.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(23)))), ((int)(((byte)(54)))), ((int)(((byte)(113)))));
      this.panelTopInfo.Controls.Add(this.btn_Functions);
      this.panelTopInfo.Controls.Add(this.edit_Lang);
      this.panelTopInfo.Controls.Add(this.label_InfoOneLine);
      this.panelTopInfo.Controls.Add(this.label4);
      this.panelTopInfo.Controls.Add(this.label_SelectedType);
      resources.ApplyResources(this.panelTopInfo, "panelTopInfo");
      this.panelTopInfo.Name = "panelTopInfo";
      this.panelTopInfo.MouseUp += new System.Windows.Forms.MouseEventHandler(this.panelTopInfo_MouseUp);
      // 
      // btn_Functions
      // 
      resources.ApplyResources(this.btn_Functions, "btn_Functions");
      this.btn_Functions.Name = "btn_Functions";
      this.btn_Functions.StyleController = this.moduleIndex.SharedResources.StyleControllerButtons;
      this.btn_Functions.Click += new System.EventHandler(this.btn_Functions_Click);
      // 
      // edit_Lang
      // 
      resources.ApplyResources(this.edit_Lang, "edit_Lang");
      this.edit_Lang.Name = "edit_Lang";
      this.edit_Lang.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
      this.edit_Lang.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("edit_Lang.Properties.Buttons"))))});
      this.edit_Lang.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("edit_Lang.Properties.Columns"), ((int)(resources.GetObject("edit_Lang.Properties.Columns1"))), resources.GetString("edit_Lang.Properties.Columns2")),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("edit_Lang.Properties.Columns3"), ((int)(resources.GetObject("edit_Lang.Properties.Columns4"))), resources.GetString("edit_Lang.Properties.Columns5"))});
      this.edit_Lang.Properties.DataSource = this.sd_SelectLang;
      this.edit_Lang.Properties.DisplayMember = "Lang";
      this.edit_Lang.Properties.NullText = resources.GetString("edit_Lang.Properties.NullText");
      this.edit_Lang.Properties.ValueMember = "Lang";
      this.edit_Lang.StyleController = this.moduleIndex.SharedResources.StyleControllerEdits;
      this.edit_Lang.EditValueChanged += new System.EventHandler(this.edit_Lang_EditValueChanged);
      // 
      // label_InfoOneLine
      // 
      resources.ApplyResources(this.label_InfoOneLine, "label_InfoOneLine");
      this.label_InfoOneLine.ForeColor = System.Drawing.Color.White;
      this.label_InfoOneLine.Name = "label_InfoOneLine";
      this.label_InfoOneLine.MouseUp += new System.Windows.Forms.MouseEventHandler(this.panelTopInfo_MouseUp);
      // 
      // label4
      // 
      this.label4.ForeColor = System.Drawing.Color.White;
      resources.ApplyResources(this.label4, "label4");
      this.label4.Name = "label4";
      this.label4.MouseUp += new System.Windows.Forms.MouseEventHandler(this.panelTopInfo_MouseUp);
      // 
      // label_SelectedType
      // 
      resources.ApplyResources(this.label_SelectedType, "label_SelectedType");
      this.label_SelectedType.ForeColor = System.Drawing.Color.White;
      this.label_SelectedType.Name = "label_SelectedType";
      this.label_SelectedType.MouseUp += new System.Windows.Forms.MouseEventHandler(this.panelTopInfo_MouseUp);
      // 
      // barManager
      // 
      this.barManager.DockControls.Add(this.barDockControlTop);
      this.barManager.DockControls.Add(this.barDockControlBottom);
      this.barManager.DockControls.Add(this.barDockControlLeft);
      this.barManager.DockControls.Add(this.barDockControlRight);
      this.barManager.Form = this;
      this.barManager.HideBarsWhenMerging = false;
      this.barManager.MaxItemId = 0;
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
      // popupMenuTopInfo
      // 
      this.popupMenuTopInfo.Manager = this.barManager;
      this.popupMenuTopInfo.Name = "popupMenuTopInfo";
      // 
      // WorkTabSiteMapBrowser
      // 
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
      this.Controls.Add(this.panelContent);
      this.Controls.Add(this.splitterTreeContent);
      this.Controls.Add(this.panelTree);
      this.Controls.Add(this.barDockControlLeft);
      this.Controls.Add(this.barDockControlRight);
      this.Controls.Add(this.barDockControlBottom);
      this.Controls.Add(this.barDockControlTop);
      this.Name = "WorkTabSiteMapBrowser";
      this.OnStateRead += new Tortadex.Application.OnStateReadHandler(this.IcarusWebPro_ProjectBrowser_WorkTab_OnStateRead);
      this.OnStateWrite += new Tortadex.Application.OnStateWriteHandler(this.IcarusWebPro_ProjectBrowser_WorkTab_OnStateWrite);
      this.Load += new System.EventHandler(this.TestWorkTab_Load);
      this.panelTree.ResumeLayout(false);
      this.panelTopInfo.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.edit_Lang.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.barManager)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.popupMenuTopInfo)).EndInit();
      this.ResumeLayout(false);

    }

    #endregion

    private System.Windows.Forms.Splitter splitterTreeContent;
    private System.Windows.Forms.Panel panelContent;
    private System.Windows.Forms.Panel panelTree;
    private System.Windows.Forms.Panel panelTopInfo;
    private Zenrilin.Windows.Forms.DevExpress.BarManager barManager;
    private DevExpress.XtraBars.BarDockControl barDockControlTop;
    private DevExpress.XtraBars.BarDockControl barDockControlBottom;
    private DevExpress.XtraBars.BarDockControl barDockControlLeft;
    private DevExpress.XtraBars.BarDockControl barDockControlRight;
    private DevExpress.XtraBars.PopupMenu popupMenuTopInfo;
    private ModuleIndex moduleIndex;
    private System.Windows.Forms.Label label4;
    private System.Windows.Forms.Label label_SelectedType;
    private System.Windows.Forms.Label label_InfoOneLine;
    private DevExpress.XtraEditors.LookUpEdit edit_Lang;
    private SharedDataSelectLanguage sd_SelectLang;
    private UcSiteMapTree siteMapTree;
    private Zenrilin.Windows.Forms.DevExpress.SimpleButton btn_Functions;
  }
}
