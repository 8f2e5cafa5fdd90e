namespace EasyWeb.Client.Standard.Editors.ImageFilterItem.EditorWorkTab.Parts
{
    partial class UcImageFilter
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UcImageFilter));
            this.barManager = new Zenrilin.Windows.Forms.DevExpress.BarManager();
            this.bar2 = new DevExpress.XtraBars.Bar();
            this.barSubItem3 = new DevExpress.XtraBars.BarSubItem();
            this.barColorFilter = new DevExpress.XtraBars.BarButtonItem();
            this.barWatermark = new DevExpress.XtraBars.BarButtonItem();
            this.barFrame = new DevExpress.XtraBars.BarButtonItem();
            this.barFrameComplex = new DevExpress.XtraBars.BarButtonItem();
            this.barScript = new DevExpress.XtraBars.BarButtonItem();
            this.barSubItemCollapseAll = new DevExpress.XtraBars.BarSubItem();
            this.barSubItemExpandAll = new DevExpress.XtraBars.BarSubItem();
            this.moduleIndex = new ModuleIndex();
            this.barDockControl1 = new DevExpress.XtraBars.BarDockControl();
            this.barDockControl2 = new DevExpress.XtraBars.BarDockControl();
            this.barDockControl3 = new DevExpress.XtraBars.BarDockControl();
            this.barDockControl4 = new DevExpress.XtraBars.BarDockControl();
            this.imageList = new System.Windows.Forms.ImageList();
            this.repositoryItemTextEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.container = new EasyWeb.Client.Standard.PartsContainer.Container();
            this.pnlDelimiter = new System.Windows.Forms.Panel();
            this.localizable = new Zenrilin.Windows.Forms.LocalizableStringsControl();
            this.Lang_Exception_NoDerivedControl = new Zenrilin.Windows.Forms.LocalizableString();
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).BeginInit();
            this.SuspendLayout();
            // 
            // barManager
            // 
            this.barManager.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.bar2});
            this.barManager.Controller = this.moduleIndex.SharedResources.BarAndDockingControllerMain;
            this.barManager.DockControls.Add(this.barDockControl1);
            this.barManager.DockControls.Add(this.barDockControl2);
            this.barManager.DockControls.Add(this.barDockControl3);
            this.barManager.DockControls.Add(this.barDockControl4);
            this.barManager.Form = this;
            this.barManager.HideBarsWhenMerging = false;
            this.barManager.Images = this.imageList;
            this.barManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.barSubItem3,
            this.barFrame,
            this.barColorFilter,
            this.barWatermark,
            this.barScript,
            this.barSubItemCollapseAll,
            this.barSubItemExpandAll,
            this.barFrameComplex});
            this.barManager.MainMenu = this.bar2;
            this.barManager.MaxItemId = 23;
            this.barManager.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemTextEdit1});
            // 
            // bar2
            // 
            this.bar2.BarName = "Main menu";
            this.bar2.DockCol = 0;
            this.bar2.DockRow = 0;
            this.bar2.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.bar2.FloatLocation = new System.Drawing.Point(45, 139);
            this.bar2.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.barSubItem3, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.barSubItemCollapseAll, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.barSubItemExpandAll, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph)});
            this.bar2.OptionsBar.AllowQuickCustomization = false;
            this.bar2.OptionsBar.DisableClose = true;
            this.bar2.OptionsBar.DisableCustomization = true;
            this.bar2.OptionsBar.DrawDragBorder = false;
            this.bar2.OptionsBar.UseWholeRow = true;
            resources.ApplyResources(this.bar2, "bar2");
            // 
            // barSubItem3
            // 
            resources.ApplyResources(this.barSubItem3, "barSubItem3");
            this.barSubItem3.Id = 1;
            this.barSubItem3.ImageIndex = 0;
            this.barSubItem3.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barColorFilter),
            new DevExpress.XtraBars.LinkPersistInfo(this.barWatermark),
            new DevExpress.XtraBars.LinkPersistInfo(this.barFrame),
            new DevExpress.XtraBars.LinkPersistInfo(this.barFrameComplex),
            new DevExpress.XtraBars.LinkPersistInfo(this.barScript)});
            this.barSubItem3.Name = "barSubItem3";
            // 
            // barColorFilter
            // 
            resources.ApplyResources(this.barColorFilter, "barColorFilter");
            this.barColorFilter.Id = 5;
            this.barColorFilter.ImageIndex = 2;
            this.barColorFilter.Name = "barColorFilter";
            this.barColorFilter.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barColorFilter_ItemClick);
            // 
            // barWatermark
            // 
            resources.ApplyResources(this.barWatermark, "barWatermark");
            this.barWatermark.Id = 6;
            this.barWatermark.ImageIndex = 4;
            this.barWatermark.Name = "barWatermark";
            this.barWatermark.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barWatermark_ItemClick);
            // 
            // barFrame
            // 
            resources.ApplyResources(this.barFrame, "barFrame");
            this.barFrame.Id = 4;
            this.barFrame.ImageIndex = 3;
            this.barFrame.Name = "barFrame";
            this.barFrame.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barFrame_ItemClick);
            // 
            // barFrameComplex
            // 
            resources.ApplyResources(this.barFrameComplex, "barFrameComplex");
            this.barFrameComplex.Id = 19;
            this.barFrameComplex.ImageIndex = 3;
            this.barFrameComplex.Name = "barFrameComplex";
            this.barFrameComplex.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barFrameComplex_ItemClick);
            // 
            // barScript
            // 
            resources.ApplyResources(this.barScript, "barScript");
            this.barScript.Id = 7;
            this.barScript.ImageIndex = 5;
            this.barScript.Name = "barScript";
            this.barScript.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barScript_ItemClick);
            // 
            // barSubItemCollapseAll
            // 
            this.barSubItemCollapseAll.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            resources.ApplyResources(this.barSubItemCollapseAll, "barSubItemCollapseAll");
            this.barSubItemCollapseAll.Glyph = EasyWeb.Client.Standard.Properties.Resources.collapse;
            this.barSubItemCollapseAll.Id = 11;
            this.barSubItemCollapseAll.ItemAppearance.Normal.Options.UseImage = true;
            this.barSubItemCollapseAll.Name = "barSubItemCollapseAll";
            this.barSubItemCollapseAll.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barStaticItemExColAl_ItemClick);
            // 
            // barSubItemExpandAll
            // 
            this.barSubItemExpandAll.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            resources.ApplyResources(this.barSubItemExpandAll, "barSubItemExpandAll");
            this.barSubItemExpandAll.Glyph = EasyWeb.Client.Standard.Properties.Resources.expand;
            this.barSubItemExpandAll.Id = 18;
            this.barSubItemExpandAll.ItemAppearance.Normal.Options.UseImage = true;
            this.barSubItemExpandAll.Name = "barSubItemExpandAll";
            this.barSubItemExpandAll.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barStaticItemExColAl_ItemClick);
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
            // imageList
            // 
            this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
            this.imageList.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList.Images.SetKeyName(0, "add.png");
            this.imageList.Images.SetKeyName(1, "canvas.png");
            this.imageList.Images.SetKeyName(2, "color.png");
            this.imageList.Images.SetKeyName(3, "frame.png");
            this.imageList.Images.SetKeyName(4, "watermark.png");
            this.imageList.Images.SetKeyName(5, "script.png");
            // 
            // repositoryItemTextEdit1
            // 
            resources.ApplyResources(this.repositoryItemTextEdit1, "repositoryItemTextEdit1");
            this.repositoryItemTextEdit1.Name = "repositoryItemTextEdit1";
            // 
            // container
            // 
            this.container.AllowDrop = true;
            resources.ApplyResources(this.container, "container");
            this.container.BackColor = System.Drawing.SystemColors.Control;
            this.container.Name = "container";
            // 
            // pnlDelimiter
            // 
            this.pnlDelimiter.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            resources.ApplyResources(this.pnlDelimiter, "pnlDelimiter");
            this.pnlDelimiter.Name = "pnlDelimiter";
            // 
            // localizable
            // 
            this.localizable.Strings.Add(this.Lang_Exception_NoDerivedControl);
            // 
            // Lang_Exception_NoDerivedControl
            // 
            resources.ApplyResources(this.Lang_Exception_NoDerivedControl, "Lang_Exception_NoDerivedControl");
            // 
            // UcImageFilter
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.container);
            this.Controls.Add(this.pnlDelimiter);
            this.Controls.Add(this.barDockControl3);
            this.Controls.Add(this.barDockControl4);
            this.Controls.Add(this.barDockControl2);
            this.Controls.Add(this.barDockControl1);
            this.Name = "UcImageFilter";
            this.Load += new System.EventHandler(this.UcImageFilter_Load);
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private Zenrilin.Windows.Forms.DevExpress.BarManager barManager;
        private DevExpress.XtraBars.Bar bar2;
        private DevExpress.XtraBars.BarSubItem barSubItem3;
        private DevExpress.XtraBars.BarButtonItem barColorFilter;
        private DevExpress.XtraBars.BarButtonItem barWatermark;
        private DevExpress.XtraBars.BarButtonItem barFrame;
        private DevExpress.XtraBars.BarButtonItem barScript;
        private DevExpress.XtraBars.BarDockControl barDockControl1;
        private DevExpress.XtraBars.BarDockControl barDockControl2;
        private DevExpress.XtraBars.BarDockControl barDockControl3;
        private DevExpress.XtraBars.BarDockControl barDockControl4;
        private EasyWeb.Client.Standard.PartsContainer.Container container;
        private DevExpress.XtraBars.BarSubItem barSubItemCollapseAll;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit1;
        private DevExpress.XtraBars.BarSubItem barSubItemExpandAll;
        private DevExpress.XtraBars.BarButtonItem barFrameComplex;
        private ModuleIndex moduleIndex;
        private System.Windows.Forms.ImageList imageList;
        private System.Windows.Forms.Panel pnlDelimiter;
        private Zenrilin.Windows.Forms.LocalizableStringsControl localizable;
        private Zenrilin.Windows.Forms.LocalizableString Lang_Exception_NoDerivedControl;
    }
}
