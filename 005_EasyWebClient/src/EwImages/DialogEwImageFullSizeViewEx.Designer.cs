using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using EasyWeb.Client.Components.Common;
using Zenrilin.Windows.Forms;
using Zenrilin.Windows.Forms.DevExpress;

namespace EasyWeb.Client.EwImages
{
	partial class DialogEwImageFullSizeViewEx
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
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
			components = new Container();
			System.ComponentModel.ComponentResourceManager resources = new ComponentResourceManager(typeof(DialogEwImageFullSizeViewEx));
			moduleIndex = new ModuleIndex();
			localizable = new LocalizableStringsControl();
			Lang_Color = new LocalizableString();
			Lang_Pattern = new LocalizableString();
			Lang_Clear = new LocalizableString();
			barManager = new Zenrilin.Windows.Forms.DevExpress.BarManager(components);
			bar1 = new Bar();
			btn_Prev = new BarButtonItem();
			btn_Next = new BarButtonItem();
			barUrl = new BarEditItem();
			repositoryItemTextEdit1 = new RepositoryItemTextEdit();
			barBackground = new BarListItem();
			barDockControl1 = new BarDockControl();
			barDockControl2 = new BarDockControl();
			barDockControl3 = new BarDockControl();
			barDockControl4 = new BarDockControl();
			btn_Refresh = new BarButtonItem();
			pictureBox = new PictureBox();
			panel = new PanelEx();
			((ISupportInitialize)barManager).BeginInit();
			((ISupportInitialize)repositoryItemTextEdit1).BeginInit();
			((ISupportInitialize)pictureBox).BeginInit();
			panel.SuspendLayout();
			SuspendLayout();
			// 
			// localizable
			// 
			localizable.Strings.Add(Lang_Color);
			localizable.Strings.Add(Lang_Pattern);
			localizable.Strings.Add(Lang_Clear);
			resources.ApplyResources(Lang_Color, "Lang_Color");
			resources.ApplyResources(Lang_Pattern, "Lang_Pattern");
			resources.ApplyResources(Lang_Clear, "Lang_Clear");
			// 
			// barManager
			// 
			barManager.AllowCustomization = false;
			barManager.AllowMoveBarOnToolbar = false;
			barManager.AllowQuickCustomization = false;
			barManager.AllowShowToolbarsPopup = false;
			barManager.Bars.AddRange(new Bar[] { bar1 });
			barManager.Controller = moduleIndex.SharedResources.BarAndDockingControllerMain;
			barManager.DockControls.Add(barDockControl1);
			barManager.DockControls.Add(barDockControl2);
			barManager.DockControls.Add(barDockControl3);
			barManager.DockControls.Add(barDockControl4);
			barManager.Form = this;
			barManager.HideBarsWhenMerging = false;
			barManager.Images = moduleIndex.SharedResources.SharedImages;
			barManager.Items.AddRange(new BarItem[] { btn_Refresh, btn_Next, btn_Prev, barUrl, barBackground });
			barManager.MaxItemId = 8;
			barManager.RepositoryItems.AddRange(new RepositoryItem[] { repositoryItemTextEdit1 });
			// 
			// bar1
			// 
			bar1.BarName = "topBar";
			bar1.DockCol = 0;
			bar1.DockRow = 0;
			bar1.DockStyle = BarDockStyle.Top;
			bar1.LinksPersistInfo.AddRange(new LinkPersistInfo[] { new LinkPersistInfo(BarLinkUserDefines.PaintStyle, btn_Prev, BarItemPaintStyle.CaptionGlyph), new LinkPersistInfo(BarLinkUserDefines.PaintStyle, btn_Next, BarItemPaintStyle.CaptionGlyph), new LinkPersistInfo(barUrl), new LinkPersistInfo(barBackground) });
			resources.ApplyResources(bar1, "bar1");
			// 
			// btn_Prev
			// 
			resources.ApplyResources(btn_Prev, "btn_Prev");
			btn_Prev.Glyph = ((System.Drawing.Image)(resources.GetObject("btn_Prev.Glyph")));
			btn_Prev.Id = 4;
			btn_Prev.Name = "btn_Prev";
			btn_Prev.ItemClick += btn_Prev_ItemClick;
			// 
			// btn_Next
			// 
			resources.ApplyResources(btn_Next, "btn_Next");
			btn_Next.Glyph = ((System.Drawing.Image)(resources.GetObject("btn_Next.Glyph")));
			btn_Next.Id = 3;
			btn_Next.Name = "btn_Next";
			btn_Next.ItemClick += btn_Next_ItemClick;
			// 
			// barUrl
			// 
			barUrl.AutoFillWidth = true;
			resources.ApplyResources(barUrl, "barUrl");
			barUrl.Edit = repositoryItemTextEdit1;
			barUrl.Id = 5;
			barUrl.Name = "barUrl";
			// 
			// repositoryItemTextEdit1
			// 
			resources.ApplyResources(repositoryItemTextEdit1, "repositoryItemTextEdit1");
			repositoryItemTextEdit1.Name = "repositoryItemTextEdit1";
			// 
			// barBackground
			// 
			resources.ApplyResources(barBackground, "barBackground");
			barBackground.Id = 7;
			barBackground.Name = "barBackground";
			barBackground.ListItemClick += barBackground_ListItemClick;
			// 
			// barDockControl1
			// 
			barDockControl1.CausesValidation = false;
			resources.ApplyResources(barDockControl1, "barDockControl1");
			// 
			// barDockControl2
			// 
			barDockControl2.CausesValidation = false;
			resources.ApplyResources(barDockControl2, "barDockControl2");
			// 
			// barDockControl3
			// 
			barDockControl3.CausesValidation = false;
			resources.ApplyResources(barDockControl3, "barDockControl3");
			// 
			// barDockControl4
			// 
			barDockControl4.CausesValidation = false;
			resources.ApplyResources(barDockControl4, "barDockControl4");
			// 
			// btn_Refresh
			// 
			resources.ApplyResources(btn_Refresh, "btn_Refresh");
			btn_Refresh.Glyph = ((System.Drawing.Image)(resources.GetObject("btn_Refresh.Glyph")));
			btn_Refresh.Id = 1;
			btn_Refresh.Name = "btn_Refresh";
			// 
			// pictureBox
			// 
			pictureBox.BackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources(pictureBox, "pictureBox");
			pictureBox.Name = "pictureBox";
			pictureBox.TabStop = false;
			pictureBox.MouseClick += pictureBox_MouseClick;
			// 
			// panel
			// 
			resources.ApplyResources(panel, "panel");
			panel.BackColor = System.Drawing.SystemColors.Window;
			panel.Controls.Add(pictureBox);
			panel.Name = "panel";
			panel.Paint += panel_Paint;
			panel.MouseClick += panel_MouseClick;
			// 
			// $this
			// 
			resources.ApplyResources(this, "$this");
			AutoScaleMode = AutoScaleMode.Dpi;
			Controls.Add(panel);
			Controls.Add(barDockControl3);
			Controls.Add(barDockControl4);
			Controls.Add(barDockControl2);
			Controls.Add(barDockControl1);
			KeyPreview = true;
			Name = "DialogEwImageFullSizeViewEx";
			RemeberPosition = true;
			RemeberSize = true;
			OnStateRead += DialogEwImageFullSizeViewEx_OnStateRead;
			OnStateWrite += DialogEwImageFullSizeViewEx_OnStateWrite;
			KeyUp += DialogEwImageFullSizeViewEx_KeyUp;
			MouseClick += DialogEwImageFullSizeViewEx_MouseClick;
			MouseDown += DialogEwImageFullSizeViewEx_MouseDown;
			((ISupportInitialize)barManager).EndInit();
			((ISupportInitialize)repositoryItemTextEdit1).EndInit();
			((ISupportInitialize)pictureBox).EndInit();
			panel.ResumeLayout(false);
			panel.PerformLayout();
			ResumeLayout(false);
		}

		#endregion

		private ModuleIndex moduleIndex;
		private Zenrilin.Windows.Forms.DevExpress.BarManager barManager;
		private BarButtonItem btn_Refresh;
		private Bar bar1;
		private BarButtonItem btn_Prev;
		private BarButtonItem btn_Next;
		private BarDockControl barDockControl1;
		private BarDockControl barDockControl2;
		private BarDockControl barDockControl3;
		private BarDockControl barDockControl4;
		private BarEditItem barUrl;
		private RepositoryItemTextEdit repositoryItemTextEdit1;
		private PictureBox pictureBox;
		private BarListItem barBackground;
		private PanelEx panel;
		private LocalizableStringsControl localizable;
		private LocalizableString Lang_Color;
		private LocalizableString Lang_Pattern;
		private LocalizableString Lang_Clear;
	}
}
