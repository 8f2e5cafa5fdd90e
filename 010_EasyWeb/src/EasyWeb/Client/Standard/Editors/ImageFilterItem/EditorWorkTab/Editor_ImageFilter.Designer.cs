#region Using directives

using System.Diagnostics;
using System.Windows.Forms;
using Tortadex.SharedItems.TextReports;
using System.Resources;
using DevExpress.XtraBars;

#endregion

namespace EasyWeb.Client.Standard.Editors.ImageFilterItem.EditorWorkTab
{
	[DebuggerStepThrough()]
	partial class Editor_ImageFilter
	{

		// Required designer variable.
		private System.ComponentModel.IContainer components;

		[DebuggerNonUserCode()]
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Editor_ImageFilter));
			this.panelTop = new System.Windows.Forms.Panel();
			this.panelPreview = new System.Windows.Forms.Panel();
			this.txtError = new Tortadex.SharedItems.TextReports.UcTextReportView();
			this.pictureBoxPreview = new System.Windows.Forms.PictureBox();
			this.barDockControl3 = new DevExpress.XtraBars.BarDockControl();
			this.barDockControl4 = new DevExpress.XtraBars.BarDockControl();
			this.barDockControl2 = new DevExpress.XtraBars.BarDockControl();
			this.barDockControl1 = new DevExpress.XtraBars.BarDockControl();
			this.splitter1 = new System.Windows.Forms.Splitter();
			this.moduleIndex = new ModuleIndex();
			this.panelContent = new System.Windows.Forms.Panel();
			this.barManager = new Zenrilin.Windows.Forms.DevExpress.BarManager(this.components);
			this.bar2 = new DevExpress.XtraBars.Bar();
			this.barButtonTest = new DevExpress.XtraBars.BarButtonItem();
			this.barInfoValue = new DevExpress.XtraBars.BarStaticItem();
			this.pnlDelimiter = new System.Windows.Forms.Panel();
			this._TestPartialTimer = new System.Timers.Timer();
			this.localizable = new Zenrilin.Windows.Forms.LocalizableStringsControl();
			this.Lang_ImageRequest = new Zenrilin.Windows.Forms.LocalizableString();
			this.Lang_RefreshTime = new Zenrilin.Windows.Forms.LocalizableString();
			this.Lang_Error_InvalidComponent = new Zenrilin.Windows.Forms.LocalizableString();
			this.Lang_ImageResize = new Zenrilin.Windows.Forms.LocalizableString();
			this.Lang_ErrorList = new Zenrilin.Windows.Forms.LocalizableString();
			this.Lang_DrawReport = new Zenrilin.Windows.Forms.LocalizableString();
			this.Lang_UnknownError = new Zenrilin.Windows.Forms.LocalizableString();
			this.panelTop.SuspendLayout();
			this.panelPreview.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxPreview)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.barManager)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._TestPartialTimer)).BeginInit();
			this.SuspendLayout();
			// 
			// panelTop
			// 
			this.panelTop.Controls.Add(this.panelPreview);
			this.panelTop.Controls.Add(this.barDockControl3);
			this.panelTop.Controls.Add(this.barDockControl4);
			this.panelTop.Controls.Add(this.barDockControl2);
			this.panelTop.Controls.Add(this.barDockControl1);
			resources.ApplyResources(this.panelTop, "panelTop");
			this.panelTop.Name = "panelTop";
			// 
			// panelPreview
			// 
			resources.ApplyResources(this.panelPreview, "panelPreview");
			this.panelPreview.Controls.Add(this.txtError);
			this.panelPreview.Controls.Add(this.pictureBoxPreview);
			this.panelPreview.Name = "panelPreview";
			// 
			// txtError
			// 
			resources.ApplyResources(this.txtError, "txtError");
			this.txtError.Name = "txtError";
			// 
			// pictureBoxPreview
			// 
			resources.ApplyResources(this.pictureBoxPreview, "pictureBoxPreview");
			this.pictureBoxPreview.Name = "pictureBoxPreview";
			this.pictureBoxPreview.TabStop = false;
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
			// barDockControl2
			// 
			this.barDockControl2.CausesValidation = false;
			resources.ApplyResources(this.barDockControl2, "barDockControl2");
			// 
			// barDockControl1
			// 
			this.barDockControl1.CausesValidation = false;
			resources.ApplyResources(this.barDockControl1, "barDockControl1");
			// 
			// splitter1
			// 
			this.splitter1.BackColor = System.Drawing.SystemColors.ControlDarkDark;
			resources.ApplyResources(this.splitter1, "splitter1");
			this.splitter1.Name = "splitter1";
			this.splitter1.TabStop = false;
			// 
			// panelContent
			// 
			resources.ApplyResources(this.panelContent, "panelContent");
			this.panelContent.BackColor = System.Drawing.SystemColors.Control;
			this.panelContent.Name = "panelContent";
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
			this.barManager.Form = this.panelTop;
			this.barManager.HideBarsWhenMerging = false;
			this.barManager.Images = this.moduleIndex.SharedResources.SharedImages;
			this.barManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
			this.barButtonTest,
			this.barInfoValue});
			this.barManager.MainMenu = this.bar2;
			this.barManager.MaxItemId = 6;
			// 
			// bar2
			// 
			this.bar2.BarName = "Main menu";
			this.bar2.CanDockStyle = DevExpress.XtraBars.BarCanDockStyle.Top;
			this.bar2.DockCol = 0;
			this.bar2.DockRow = 0;
			this.bar2.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
			this.bar2.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
			new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.barButtonTest, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
			new DevExpress.XtraBars.LinkPersistInfo(this.barInfoValue)});
			this.bar2.OptionsBar.AllowQuickCustomization = false;
			this.bar2.OptionsBar.DisableClose = true;
			this.bar2.OptionsBar.DisableCustomization = true;
			this.bar2.OptionsBar.DrawDragBorder = false;
			this.bar2.OptionsBar.UseWholeRow = true;
			resources.ApplyResources(this.bar2, "bar2");
			// 
			// barButtonTest
			// 
			resources.ApplyResources(this.barButtonTest, "barButtonTest");
			this.barButtonTest.Id = 3;
			this.barButtonTest.ImageIndex = 0;
			this.barButtonTest.Name = "barButtonTest";
			this.barButtonTest.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonTest_ItemClick);
			// 
			// barInfoValue
			// 
			resources.ApplyResources(this.barInfoValue, "barInfoValue");
			this.barInfoValue.Id = 5;
			this.barInfoValue.Name = "barInfoValue";
			this.barInfoValue.TextAlignment = System.Drawing.StringAlignment.Near;
			// 
			// pnlDelimiter
			// 
			this.pnlDelimiter.BackColor = System.Drawing.SystemColors.ControlDarkDark;
			resources.ApplyResources(this.pnlDelimiter, "pnlDelimiter");
			this.pnlDelimiter.Name = "pnlDelimiter";
			// 
			// _TestPartialTimer
			// 
			this._TestPartialTimer.Interval = 10000D;
			this._TestPartialTimer.SynchronizingObject = this;
			// 
			// localizable
			// 
			this.localizable.Strings.Add(this.Lang_ImageRequest);
			this.localizable.Strings.Add(this.Lang_RefreshTime);
			this.localizable.Strings.Add(this.Lang_Error_InvalidComponent);
			this.localizable.Strings.Add(this.Lang_ImageResize);
			this.localizable.Strings.Add(this.Lang_ErrorList);
			this.localizable.Strings.Add(this.Lang_DrawReport);
			this.localizable.Strings.Add(this.Lang_UnknownError);
			// 
			// Lang_ImageRequest
			// 
			resources.ApplyResources(this.Lang_ImageRequest, "Lang_ImageRequest");
			// 
			// Lang_RefreshTime
			// 
			resources.ApplyResources(this.Lang_RefreshTime, "Lang_RefreshTime");
			// 
			// Lang_Error_InvalidComponent
			// 
			resources.ApplyResources(this.Lang_Error_InvalidComponent, "Lang_Error_InvalidComponent");
			// 
			// Lang_ImageResize
			// 
			resources.ApplyResources(this.Lang_ImageResize, "Lang_ImageResize");
			// 
			// Lang_ErrorList
			// 
			resources.ApplyResources(this.Lang_ErrorList, "Lang_ErrorList");
			// 
			// Lang_DrawReport
			// 
			resources.ApplyResources(this.Lang_DrawReport, "Lang_DrawReport");
			// 
			// Lang_UnknownError
			// 
			resources.ApplyResources(this.Lang_UnknownError, "Lang_UnknownError");
			// 
			// Editor_ImageFilter
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.Controls.Add(this.panelContent);
			this.Controls.Add(this.splitter1);
			this.Controls.Add(this.panelTop);
			this.Controls.Add(this.pnlDelimiter);
			this.Name = "Editor_ImageFilter";
			this.OnStateRead += new Tortadex.Application.OnStateReadHandler(this.Editor_ImageFilter_OnStateRead);
			this.OnStateWrite += new Tortadex.Application.OnStateWriteHandler(this.Editor_ImageFilter_OnStateWrite);
			this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.Editor_ImageFilter_KeyUp);
			this.panelTop.ResumeLayout(false);
			this.panelPreview.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxPreview)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.barManager)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._TestPartialTimer)).EndInit();
			this.ResumeLayout(false);
		}

		private System.Windows.Forms.Panel panelTop;
		private System.Windows.Forms.Splitter splitter1;
		private ModuleIndex moduleIndex;
		private System.Windows.Forms.PictureBox pictureBoxPreview;
		private System.Windows.Forms.Panel panelPreview;
		private System.Windows.Forms.Panel panelContent;
		private DevExpress.XtraBars.BarDockControl barDockControl3;
		private DevExpress.XtraBars.BarDockControl barDockControl4;
		private DevExpress.XtraBars.BarDockControl barDockControl2;
		private DevExpress.XtraBars.BarDockControl barDockControl1;
		private Zenrilin.Windows.Forms.DevExpress.BarManager barManager;
		private DevExpress.XtraBars.Bar bar2;
		private UcTextReportView txtError;
		private DevExpress.XtraBars.BarButtonItem barButtonTest;
		private System.Windows.Forms.Panel pnlDelimiter;
		private DevExpress.XtraBars.BarStaticItem barInfoValue;
		private Zenrilin.Windows.Forms.LocalizableStringsControl localizable;
		private Zenrilin.Windows.Forms.LocalizableString Lang_ImageRequest;
		private Zenrilin.Windows.Forms.LocalizableString Lang_RefreshTime;
		private Zenrilin.Windows.Forms.LocalizableString Lang_Error_InvalidComponent;
		private Zenrilin.Windows.Forms.LocalizableString Lang_ImageResize;
		private Zenrilin.Windows.Forms.LocalizableString Lang_ErrorList;
		private Zenrilin.Windows.Forms.LocalizableString Lang_DrawReport;
		private Zenrilin.Windows.Forms.LocalizableString Lang_UnknownError;
	}
}
