using System.ComponentModel;

#pragma warning disable 1591
namespace EasyWeb.Client.Standard.Editors.AspxTemplateItem
{
	partial class ItemBrowserView_AspxTemplate
	{
		private IContainer components = null;

		/// <summary>
		/// Its Controller is only set at runtime, in the constructor.
		/// </summary>
		private Zenrilin.Windows.Forms.DevExpress.BarManager barManager;
		private DevExpress.XtraBars.BarDockControl barDockControlTop;
		private DevExpress.XtraBars.BarDockControl barDockControlBottom;
		private DevExpress.XtraBars.BarDockControl barDockControlLeft;
		private DevExpress.XtraBars.BarDockControl barDockControlRight;
		private DevExpress.XtraBars.Bar barTop;
		private DevExpress.XtraBars.BarButtonItem btn_Refresh;
		private System.Windows.Forms.OpenFileDialog ofd_TextImport;
		private EasyWeb.Client.Components.HtmlView.HtmlViewControl htmlViewControl;

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose( bool disposing )
		{
			// components stays null unless container-owned components are added, so disposal is
			// skipped then.
			if( disposing && (components != null) )
			{
				components.Dispose();
			}
		    base.Dispose(disposing);
		}

		/// <summary>
		/// btn_Refresh has Id 1 and MaxItemId is 2, so a new bar item needs its own Id and a higher
		/// MaxItemId.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ItemBrowserView_AspxTemplate));
            this.barManager = new Zenrilin.Windows.Forms.DevExpress.BarManager();
            this.barTop = new DevExpress.XtraBars.Bar();
            this.btn_Refresh = new DevExpress.XtraBars.BarButtonItem();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.ofd_TextImport = new System.Windows.Forms.OpenFileDialog();
            this.htmlViewControl = new EasyWeb.Client.Components.HtmlView.HtmlViewControl();
            ((global::System.ComponentModel.ISupportInitialize)(this.barManager)).BeginInit();
            this.SuspendLayout();
            // 
            // barManager
            // 
            this.barManager.AllowCustomization = false;
            this.barManager.AllowMoveBarOnToolbar = false;
            this.barManager.AllowQuickCustomization = false;
            this.barManager.AllowShowToolbarsPopup = false;
            this.barManager.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.barTop});
            this.barManager.DockControls.Add(this.barDockControlTop);
            this.barManager.DockControls.Add(this.barDockControlBottom);
            this.barManager.DockControls.Add(this.barDockControlLeft);
            this.barManager.DockControls.Add(this.barDockControlRight);
            this.barManager.Form = this;
            this.barManager.HideBarsWhenMerging = false;
            this.barManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.btn_Refresh});
            this.barManager.MaxItemId = 2;
            // 
            // barTop
            // 
            this.barTop.BarName = "topBar";
            this.barTop.CanDockStyle = DevExpress.XtraBars.BarCanDockStyle.Top;
            this.barTop.DockCol = 0;
            this.barTop.DockRow = 0;
            this.barTop.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.barTop.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.btn_Refresh)});
            this.barTop.OptionsBar.AllowQuickCustomization = false;
            this.barTop.OptionsBar.UseWholeRow = true;
            resources.ApplyResources(this.barTop, "barTop");
            // 
            // btn_Refresh
            // 
            resources.ApplyResources(this.btn_Refresh, "btn_Refresh");
            this.btn_Refresh.Glyph = ((System.Drawing.Image)(resources.GetObject("btn_Refresh.Glyph")));
            this.btn_Refresh.Id = 1;
            this.btn_Refresh.Name = "btn_Refresh";
            this.btn_Refresh.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btn_Refresh_ItemClick);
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
            // ofd_TextImport
            // 
            this.ofd_TextImport.AddExtension = false;
            resources.ApplyResources(this.ofd_TextImport, "ofd_TextImport");
            // 
            // htmlViewControl
            // 
            resources.ApplyResources(this.htmlViewControl, "htmlViewControl");
            this.htmlViewControl.Name = "htmlViewControl";
            // 
            // ItemBrowserView_AspxTemplate
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.htmlViewControl);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "ItemBrowserView_AspxTemplate";
            ((global::System.ComponentModel.ISupportInitialize)(this.barManager)).EndInit();
            this.ResumeLayout(false);

		}
	}
}
