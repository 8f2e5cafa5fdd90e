/*
 * Shows a preview of one HtmlStyle item version by pointing an embedded HTML view at that
 * version's browse URL. Opening the view and pressing the Refresh button both reload the preview.
 * The import button uploads a chosen local file as the version's data and then reloads the
 * preview. The Edit button passes the version on to the tree node's item editor.
 * InitializeComponent builds the toolbar, and outside design mode the toolbar takes the shared bar
 * controller.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Tortadex.Application;
using Zenrilin.Windows.Forms.DevExpress;
using DevExpress.XtraBars;
using System.IO;
using Tortadex.SharedItems;

namespace EasyWeb.Client.Standard.Editors.HtmlStyleItem
{
	/// <summary>
	/// Browser view that shows a preview of an 'HtmlStyle' item version.
	/// </summary>
	public class ItemBrowserView_HtmlStyle : ItemBrowserViewControl
	{
    /// <summary> 
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components;
    private Zenrilin.Windows.Forms.DevExpress.BarManager barManager;
    private DevExpress.XtraBars.BarDockControl barDockControlTop;
    private DevExpress.XtraBars.BarDockControl barDockControlBottom;
    private DevExpress.XtraBars.BarDockControl barDockControlLeft;
    private DevExpress.XtraBars.BarDockControl barDockControlRight;
    private DevExpress.XtraBars.Bar barTop;
    private DevExpress.XtraBars.BarButtonItem btn_Refresh;
    private DevExpress.XtraBars.BarButtonItem btnAssignTextFromFile;
    private System.Windows.Forms.OpenFileDialog ofd_TextImport;
    private EasyWeb.Client.Components.HtmlView.HtmlViewControl htmlViewControl;
    private DevExpress.XtraBars.BarButtonItem btn_Edit;
		
		public ItemBrowserView_HtmlStyle()
		{
			//
			// The InitializeComponent() call is required for Windows Forms designer support.
			//
			InitializeComponent();
			
			if (! TortadexApplication.DesignMode)
			{
				// This runs only at run time, so in the designer the bar manager keeps its default
				// controller.
				this.barManager.Controller = SharedResources.Instance.BarAndDockingControllerMain;
			}
		}
		
		#region Component Designer generated code
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#endregion

    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ItemBrowserView_HtmlStyle));
      this.barManager = new Zenrilin.Windows.Forms.DevExpress.BarManager(this.components);
      this.barTop = new DevExpress.XtraBars.Bar();
      this.btn_Refresh = new DevExpress.XtraBars.BarButtonItem();
      this.btnAssignTextFromFile = new DevExpress.XtraBars.BarButtonItem();
      this.btn_Edit = new DevExpress.XtraBars.BarButtonItem();
      this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
      this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
      this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
      this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
      this.ofd_TextImport = new System.Windows.Forms.OpenFileDialog();
      this.htmlViewControl = new EasyWeb.Client.Components.HtmlView.HtmlViewControl();
      ((System.ComponentModel.ISupportInitialize)(this.barManager)).BeginInit();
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
            this.btnAssignTextFromFile,
            this.btn_Refresh,
            this.btn_Edit});
      this.barManager.MaxItemId = 3;
      // 
      // barTop
      // 
      this.barTop.BarName = "topBar";
      this.barTop.CanDockStyle = DevExpress.XtraBars.BarCanDockStyle.Top;
      this.barTop.DockCol = 0;
      this.barTop.DockRow = 0;
      this.barTop.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
      this.barTop.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.btn_Refresh),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.btnAssignTextFromFile, "", true, true, true, 0, null, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.btn_Edit, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph)});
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
      // btnAssignTextFromFile
      // 
      resources.ApplyResources(this.btnAssignTextFromFile, "btnAssignTextFromFile");
      this.btnAssignTextFromFile.Glyph = ((System.Drawing.Image)(resources.GetObject("btnAssignTextFromFile.Glyph")));
      this.btnAssignTextFromFile.Id = 0;
      this.btnAssignTextFromFile.Name = "btnAssignTextFromFile";
      this.btnAssignTextFromFile.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnAssignTextFromLocal_ItemClick);
      // 
      // btn_Edit
      // 
      resources.ApplyResources(this.btn_Edit, "btn_Edit");
      this.btn_Edit.Glyph = ((System.Drawing.Image)(resources.GetObject("btn_Edit.Glyph")));
      this.btn_Edit.Id = 2;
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
      // ItemBrowserView_HtmlStyle
      // 
      this.BackColor = System.Drawing.SystemColors.Control;
      this.Controls.Add(this.htmlViewControl);
      this.Controls.Add(this.barDockControlLeft);
      this.Controls.Add(this.barDockControlRight);
      this.Controls.Add(this.barDockControlBottom);
      this.Controls.Add(this.barDockControlTop);
      this.Name = "ItemBrowserView_HtmlStyle";
      resources.ApplyResources(this, "$this");
      ((System.ComponentModel.ISupportInitialize)(this.barManager)).EndInit();
      this.ResumeLayout(false);

    }

    public override void InitView()
		{
      // The first display of the view only loads the preview.
      this.SetPreviewHtml();
		}

		/// <summary>
		/// The URL is built from the tree node's item guid and this view's version guid, so both
		/// must be set before this runs.
		/// </summary>
		private void SetPreviewHtml()
		{
			//HtmlPreview
			htmlViewControl.Navigate(HtmlBrowseHelper.GetItemVersionBrowseViewUrl(this.ProjectTreeNode.GuidItem, this.GuidVersion));
		}

		private void btn_Refresh_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
			this.SetPreviewHtml();
		}

		private void btnAssignTextFromLocal_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			if (this.ofd_TextImport.ShowDialog(TortadexApplication.Workbench.MainWindow) == DialogResult.OK)
			{
				using (Stream FileStream = File.OpenRead(this.ofd_TextImport.FileName))
				{
					// The whole file goes into one buffer sized from the stream length, and
					// Convert.ToInt32 throws an OverflowException for lengths above
					// Int32.MaxValue.
					byte[] ByteBuffer = new byte[FileStream.Length];
					FileStream.Read(ByteBuffer, 0, System.Convert.ToInt32(FileStream.Length));

					// The bytes are uploaded as a single file with an empty name.
					EasyWeb.Client.Project.Instance.VersionUploadData(this.GuidVersion, new EasyWeb.Interfaces.NamedDataFile[] { new EasyWeb.Interfaces.NamedDataFile(string.Empty, ByteBuffer) });

					// The preview reloads after the upload so that it shows the new data.
					this.SetPreviewHtml();
				}
			}
		}

		private void btn_Edit_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			// Opens the full editor for the same version in the view's current language context.
			this.ProjectTreeNode.ItemEditor.ExecuteItemEditor(this.GuidVersion, this.LangContext);
		}
	}
}
