namespace EasyWeb.Client
{
  partial class UcItemBrowser
  {
    private System.ComponentModel.IContainer components = null;

    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UcItemBrowser));
      this.moduleIndex = new ModuleIndex();
      this.panelContent = new System.Windows.Forms.Panel();
      this.sd_SelectLanguage = new SharedDataSelectLanguage(this.components);
      this.barManager = new Zenrilin.Windows.Forms.DevExpress.BarManager(this.components);
      this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
      this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
      this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
      this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
      this.popupMenuTopInfo = new DevExpress.XtraBars.PopupMenu(this.components);
      this.panelVersions = new System.Windows.Forms.Panel();
      this.uc_ContentVersions = new UcContentVersions();
      this.splitterVersions = new System.Windows.Forms.Splitter();
      this.localizable = new Zenrilin.Windows.Forms.LocalizableStringsControl();
      this.Lang_ActivateBrowserViewNoVersion_Message = new Zenrilin.Windows.Forms.LocalizableString();
      this.Lang_ActivateBrowserView_Message = new Zenrilin.Windows.Forms.LocalizableString();
      this.Lang_ItemBrowserViewControlMessage = new Zenrilin.Windows.Forms.LocalizableString();
      ((System.ComponentModel.ISupportInitialize)(this.barManager)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.popupMenuTopInfo)).BeginInit();
      this.panelVersions.SuspendLayout();
      this.SuspendLayout();
      // 
      // panelContent
      // 
      this.panelContent.BackColor = System.Drawing.Color.DimGray;
      resources.ApplyResources(this.panelContent, "panelContent");
      this.panelContent.Name = "panelContent";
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
      // panelVersions
      // 
      this.panelVersions.Controls.Add(this.uc_ContentVersions);
      resources.ApplyResources(this.panelVersions, "panelVersions");
      this.panelVersions.Name = "panelVersions";
      // 
      // uc_ContentVersions
      // 
      resources.ApplyResources(this.uc_ContentVersions, "uc_ContentVersions");
      this.uc_ContentVersions.Name = "uc_ContentVersions";
      this.uc_ContentVersions.ItemVersionSelectionChanged += new ItemVersionSelectionChangedHandler(this.uc_ContentVersions_ItemVersionSelectionChanged);
      // 
      // splitterVersions
      // 
      this.splitterVersions.BackColor = System.Drawing.SystemColors.AppWorkspace;
      resources.ApplyResources(this.splitterVersions, "splitterVersions");
      this.splitterVersions.Name = "splitterVersions";
      this.splitterVersions.TabStop = false;
      // 
      // localizable
      // 
      this.localizable.Strings.Add(this.Lang_ActivateBrowserViewNoVersion_Message);
      this.localizable.Strings.Add(this.Lang_ActivateBrowserView_Message);
      this.localizable.Strings.Add(this.Lang_ItemBrowserViewControlMessage);
      // 
      // Lang_ActivateBrowserViewNoVersion_Message
      // 
      resources.ApplyResources(this.Lang_ActivateBrowserViewNoVersion_Message, "Lang_ActivateBrowserViewNoVersion_Message");
      // 
      // Lang_ActivateBrowserView_Message
      // 
      resources.ApplyResources(this.Lang_ActivateBrowserView_Message, "Lang_ActivateBrowserView_Message");
      // 
      // Lang_ItemBrowserViewControlMessage
      // 
      resources.ApplyResources(this.Lang_ItemBrowserViewControlMessage, "Lang_ItemBrowserViewControlMessage");
      // 
      // UcItemBrowser
      // 
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
      this.Controls.Add(this.splitterVersions);
      this.Controls.Add(this.panelContent);
      this.Controls.Add(this.panelVersions);
      this.Controls.Add(this.barDockControlLeft);
      this.Controls.Add(this.barDockControlRight);
      this.Controls.Add(this.barDockControlBottom);
      this.Controls.Add(this.barDockControlTop);
      this.Name = "UcItemBrowser";
      ((System.ComponentModel.ISupportInitialize)(this.barManager)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.popupMenuTopInfo)).EndInit();
      this.panelVersions.ResumeLayout(false);
      this.ResumeLayout(false);
    }

    private System.Windows.Forms.Panel panelContent;
    private Zenrilin.Windows.Forms.DevExpress.BarManager barManager;
    private DevExpress.XtraBars.BarDockControl barDockControlTop;
    private DevExpress.XtraBars.BarDockControl barDockControlBottom;
    private DevExpress.XtraBars.BarDockControl barDockControlLeft;
    private DevExpress.XtraBars.BarDockControl barDockControlRight;
    private DevExpress.XtraBars.PopupMenu popupMenuTopInfo;
    private ModuleIndex moduleIndex;
    private System.Windows.Forms.Panel panelVersions;
    private System.Windows.Forms.Splitter splitterVersions;
    private UcContentVersions uc_ContentVersions;
    private SharedDataSelectLanguage sd_SelectLanguage;
    private Zenrilin.Windows.Forms.LocalizableStringsControl localizable;
    private Zenrilin.Windows.Forms.LocalizableString Lang_ActivateBrowserViewNoVersion_Message;
    private Zenrilin.Windows.Forms.LocalizableString Lang_ActivateBrowserView_Message;
    private Zenrilin.Windows.Forms.LocalizableString Lang_ItemBrowserViewControlMessage;
  }
}
