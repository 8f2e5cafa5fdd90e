namespace EasyWeb.Client.EwComponents
{
    partial class EwComponentsContainer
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EwComponentsContainer));
            this.elementHostComponentsList = CreateComponentsListHost();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.moduleIndex = new ModuleIndex();
            this.barManager = new Zenrilin.Windows.Forms.DevExpress.BarManager(this.components);
            this.barTopButtons = new DevExpress.XtraBars.Bar();
            this.btn_AddComponent = new DevExpress.XtraBars.BarButtonItem();
            this.topBarDock = new DevExpress.XtraBars.StandaloneBarDockControl();
            this.btn_Close = new DevExpress.XtraBars.BarButtonItem();
            this.btn_Save = new DevExpress.XtraBars.BarButtonItem();
            this.btn_SaveAndClose = new DevExpress.XtraBars.BarButtonItem();
            this.btn_AddContainer = new DevExpress.XtraBars.BarButtonItem();
            this.popupMenu = new DevExpress.XtraBars.PopupMenu(this.components);
            this.localizable = new Zenrilin.Windows.Forms.LocalizableStringsControl();
            this.Lang_Add = new Zenrilin.Windows.Forms.LocalizableString();
            this.Lang_Change = new Zenrilin.Windows.Forms.LocalizableString();
            this.Lang_ComponentInitError = new Zenrilin.Windows.Forms.LocalizableString();
            this.elementHostComponentsList.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu)).BeginInit();
            this.SuspendLayout();
            // 
            // elementHostComponentsList
            // 
            this.elementHostComponentsList.Controls.Add(this.barDockControlLeft);
            this.elementHostComponentsList.Controls.Add(this.barDockControlRight);
            this.elementHostComponentsList.Controls.Add(this.barDockControlBottom);
            this.elementHostComponentsList.Controls.Add(this.barDockControlTop);
            resources.ApplyResources(this.elementHostComponentsList, "elementHostComponentsList");
            this.elementHostComponentsList.Name = "elementHostComponentsList";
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
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            resources.ApplyResources(this.barDockControlBottom, "barDockControlBottom");
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            resources.ApplyResources(this.barDockControlTop, "barDockControlTop");
            // 
            // barManager
            // 
            this.barManager.AllowCustomization = false;
            this.barManager.AllowMoveBarOnToolbar = false;
            this.barManager.AllowQuickCustomization = false;
            this.barManager.AllowShowToolbarsPopup = false;
            this.barManager.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.barTopButtons});
            this.barManager.Controller = this.moduleIndex.SharedResources.BarAndDockingControllerMain;
            this.barManager.DockControls.Add(this.barDockControlTop);
            this.barManager.DockControls.Add(this.barDockControlBottom);
            this.barManager.DockControls.Add(this.barDockControlLeft);
            this.barManager.DockControls.Add(this.barDockControlRight);
            this.barManager.DockControls.Add(this.topBarDock);
            this.barManager.Form = this.elementHostComponentsList;
            this.barManager.HideBarsWhenMerging = false;
            this.barManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.btn_Close,
            this.btn_Save,
            this.btn_SaveAndClose,
            this.btn_AddContainer,
            this.btn_AddComponent});
            this.barManager.MaxItemId = 5;
            // 
            // barTopButtons
            // 
            this.barTopButtons.BarName = "Top";
            this.barTopButtons.CanDockStyle = DevExpress.XtraBars.BarCanDockStyle.Standalone;
            this.barTopButtons.DockCol = 0;
            this.barTopButtons.DockRow = 0;
            this.barTopButtons.DockStyle = DevExpress.XtraBars.BarDockStyle.Standalone;
            this.barTopButtons.FloatLocation = new System.Drawing.Point(396, 128);
            this.barTopButtons.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.btn_AddComponent)});
            this.barTopButtons.StandaloneBarDockControl = this.topBarDock;
            resources.ApplyResources(this.barTopButtons, "barTopButtons");
            // 
            // btn_AddComponent
            // 
            resources.ApplyResources(this.btn_AddComponent, "btn_AddComponent");
            this.btn_AddComponent.Id = 4;
            this.btn_AddComponent.Name = "btn_AddComponent";
            this.btn_AddComponent.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btn_AddComponent_ItemClick);
            // 
            // topBarDock
            // 
            resources.ApplyResources(this.topBarDock, "topBarDock");
            this.topBarDock.CausesValidation = false;
            this.topBarDock.Name = "topBarDock";
            // 
            // btn_Close
            // 
            resources.ApplyResources(this.btn_Close, "btn_Close");
            this.btn_Close.Glyph = ((System.Drawing.Image)(resources.GetObject("btn_Close.Glyph")));
            this.btn_Close.Id = 0;
            this.btn_Close.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.F4));
            this.btn_Close.Name = "btn_Close";
            // 
            // btn_Save
            // 
            resources.ApplyResources(this.btn_Save, "btn_Save");
            this.btn_Save.Glyph = ((System.Drawing.Image)(resources.GetObject("btn_Save.Glyph")));
            this.btn_Save.Id = 1;
            this.btn_Save.ItemShortcut = new DevExpress.XtraBars.BarShortcut(System.Windows.Forms.Keys.F2);
            this.btn_Save.Name = "btn_Save";
            // 
            // btn_SaveAndClose
            // 
            resources.ApplyResources(this.btn_SaveAndClose, "btn_SaveAndClose");
            this.btn_SaveAndClose.Glyph = ((System.Drawing.Image)(resources.GetObject("btn_SaveAndClose.Glyph")));
            this.btn_SaveAndClose.Id = 2;
            this.btn_SaveAndClose.Name = "btn_SaveAndClose";
            // 
            // btn_AddContainer
            // 
            resources.ApplyResources(this.btn_AddContainer, "btn_AddContainer");
            this.btn_AddContainer.Id = 3;
            this.btn_AddContainer.Name = "btn_AddContainer";
            this.btn_AddContainer.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btn_AddContainer_ItemClick);
            // 
            // popupMenu
            // 
            this.popupMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.btn_AddComponent),
            new DevExpress.XtraBars.LinkPersistInfo(this.btn_AddContainer)});
            this.popupMenu.Manager = this.barManager;
            this.popupMenu.Name = "popupMenu";
            // 
            // localizable
            // 
            this.localizable.Strings.Add(this.Lang_Add);
            this.localizable.Strings.Add(this.Lang_Change);
            this.localizable.Strings.Add(this.Lang_ComponentInitError);
            // 
            // Lang_Add
            // 
            resources.ApplyResources(this.Lang_Add, "Lang_Add");
            // 
            // Lang_Change
            // 
            resources.ApplyResources(this.Lang_Change, "Lang_Change");
            // 
            // Lang_ComponentInitError
            // 
            resources.ApplyResources(this.Lang_ComponentInitError, "Lang_ComponentInitError");
            // 
            // EwComponentsContainer
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.elementHostComponentsList);
            this.Controls.Add(this.topBarDock);
            this.Name = "EwComponentsContainer";
            this.elementHostComponentsList.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
