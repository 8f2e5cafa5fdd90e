namespace EasyWeb.Client.SiteMap
{
	partial class UcSiteMapTree
	{
		private System.ComponentModel.IContainer components;

		#region Component Designer generated code

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UcSiteMapTree));
			this.popupMenuTreeNode = new DevExpress.XtraBars.PopupMenu(this.components);
			this.barManager = new Zenrilin.Windows.Forms.DevExpress.BarManager(this.components);
			this.tvSiteMap = new DevExpress.XtraTreeList.TreeList();
			this.colName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.colPriority = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.colEnabled = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.columnEdit_Enabled = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
			this.imageListTree = new System.Windows.Forms.ImageList(this.components);
			this.moduleIndex = new ModuleIndex();
			this.localizable = new Zenrilin.Windows.Forms.LocalizableStringsControl();
			this.Lang_CannotMoveSameName = new Zenrilin.Windows.Forms.LocalizableString();
			this.Lang_ConfirmMove_MessageMultiple = new Zenrilin.Windows.Forms.LocalizableString();
			this.Lang_ConfirmMove_MessageSingle = new Zenrilin.Windows.Forms.LocalizableString();
			this.Lang_ConfirmMove_Caption = new Zenrilin.Windows.Forms.LocalizableString();
			((System.ComponentModel.ISupportInitialize)(this.popupMenuTreeNode)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.barManager)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tvSiteMap)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.columnEdit_Enabled)).BeginInit();
			this.SuspendLayout();
			// 
			// popupMenuTreeNode
			// 
			this.popupMenuTreeNode.Manager = this.barManager;
			this.popupMenuTreeNode.Name = "popupMenuTreeNode";
			// 
			// barManager
			// 
			this.barManager.DockingEnabled = false;
			this.barManager.Form = this;
			this.barManager.HideBarsWhenMerging = false;
			this.barManager.MaxItemId = 1;
			// 
			// tvSiteMap
			// 
			this.tvSiteMap.Appearance.FocusedCell.BackColor = ((System.Drawing.Color)(resources.GetObject("tvSiteMap.Appearance.FocusedCell.BackColor")));
			this.tvSiteMap.Appearance.FocusedCell.ForeColor = ((System.Drawing.Color)(resources.GetObject("tvSiteMap.Appearance.FocusedCell.ForeColor")));
			this.tvSiteMap.Appearance.FocusedCell.Options.UseBackColor = true;
			this.tvSiteMap.Appearance.FocusedCell.Options.UseForeColor = true;
			this.tvSiteMap.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
			this.tvSiteMap.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
				this.colName,
				this.colPriority,
				this.colEnabled});
			resources.ApplyResources(this.tvSiteMap, "tvSiteMap");
			this.tvSiteMap.KeyFieldName = "";
			this.tvSiteMap.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
			this.tvSiteMap.LookAndFeel.UseDefaultLookAndFeel = false;
			this.tvSiteMap.Name = "tvSiteMap";
			this.tvSiteMap.OptionsBehavior.Editable = false;
			this.tvSiteMap.OptionsPrint.PrintHorzLines = false;
			this.tvSiteMap.OptionsPrint.PrintVertLines = false;
			this.tvSiteMap.OptionsSelection.MultiSelect = true;
			this.tvSiteMap.OptionsView.ShowColumns = false;
			this.tvSiteMap.OptionsView.ShowFocusedFrame = false;
			this.tvSiteMap.OptionsView.ShowHorzLines = false;
			this.tvSiteMap.OptionsView.ShowIndicator = false;
			this.tvSiteMap.OptionsView.ShowVertLines = false;
			this.tvSiteMap.ParentFieldName = "";
			this.tvSiteMap.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
				this.columnEdit_Enabled});
			this.tvSiteMap.SelectImageList = this.imageListTree;
			this.tvSiteMap.NodeCellStyle += new DevExpress.XtraTreeList.GetCustomNodeCellStyleEventHandler(this.tvSiteMap_NodeCellStyle);
			this.tvSiteMap.CompareNodeValues += new DevExpress.XtraTreeList.CompareNodeValuesEventHandler(this.tvSiteMap_CompareNodeValues);
			this.tvSiteMap.SelectionChanged += new System.EventHandler(this.tvSiteMap_SelectionChanged);
			this.tvSiteMap.CustomDrawNodeIndent += new DevExpress.XtraTreeList.CustomDrawNodeIndentEventHandler(this.tvSiteMap_CustomDrawNodeIndent);
			this.tvSiteMap.CustomDrawNodeImages += new DevExpress.XtraTreeList.CustomDrawNodeImagesEventHandler(this.tvSiteMap_CustomDrawNodeImages);
			this.tvSiteMap.DragDrop += new System.Windows.Forms.DragEventHandler(this.tvSiteMap_DragDrop);
			this.tvSiteMap.DragOver += new System.Windows.Forms.DragEventHandler(this.tvSiteMap_DragOver);
			this.tvSiteMap.DragLeave += new System.EventHandler(this.tvSiteMap_DragLeave);
			this.tvSiteMap.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tvSiteMap_KeyDown);
			this.tvSiteMap.MouseDown += new System.Windows.Forms.MouseEventHandler(this.tvSiteMap_MouseDown);
			this.tvSiteMap.MouseLeave += new System.EventHandler(this.tvSiteMap_MouseLeave);
			this.tvSiteMap.MouseMove += new System.Windows.Forms.MouseEventHandler(this.tvSiteMap_MouseMove);
			this.tvSiteMap.MouseUp += new System.Windows.Forms.MouseEventHandler(this.tvSiteMap_MouseUp);
			// 
			// colName
			// 
			resources.ApplyResources(this.colName, "colName");
			this.colName.FieldName = "Title";
			this.colName.Name = "colName";
			this.colName.SortMode = DevExpress.XtraGrid.ColumnSortMode.Custom;
			this.colName.UnboundType = DevExpress.XtraTreeList.Data.UnboundColumnType.String;
			// 
			// colPriority
			// 
			resources.ApplyResources(this.colPriority, "colPriority");
			this.colPriority.FieldName = "Priority";
			this.colPriority.Name = "colPriority";
			this.colPriority.UnboundType = DevExpress.XtraTreeList.Data.UnboundColumnType.Integer;
			// 
			// colEnabled
			// 
			resources.ApplyResources(this.colEnabled, "colEnabled");
			this.colEnabled.FieldName = "Enabled";
			this.colEnabled.Name = "colEnabled";
			this.colEnabled.UnboundType = DevExpress.XtraTreeList.Data.UnboundColumnType.Boolean;
			// 
			// columnEdit_Enabled
			// 
			resources.ApplyResources(this.columnEdit_Enabled, "columnEdit_Enabled");
			this.columnEdit_Enabled.Name = "columnEdit_Enabled";
			// 
			// imageListTree
			// 
			this.imageListTree.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListTree.ImageStream")));
			this.imageListTree.TransparentColor = System.Drawing.Color.Magenta;
			this.imageListTree.Images.SetKeyName(0, "");
			this.imageListTree.Images.SetKeyName(1, "");
			this.imageListTree.Images.SetKeyName(2, "");
			// 
			// localizable
			// 
			this.localizable.Strings.Add(this.Lang_CannotMoveSameName);
			this.localizable.Strings.Add(this.Lang_ConfirmMove_MessageMultiple);
			this.localizable.Strings.Add(this.Lang_ConfirmMove_MessageSingle);
			this.localizable.Strings.Add(this.Lang_ConfirmMove_Caption);
			// 
			// Lang_CannotMoveSameName
			// 
			resources.ApplyResources(this.Lang_CannotMoveSameName, "Lang_CannotMoveSameName");
			// 
			// Lang_ConfirmMove_MessageMultiple
			// 
			resources.ApplyResources(this.Lang_ConfirmMove_MessageMultiple, "Lang_ConfirmMove_MessageMultiple");
			// 
			// Lang_ConfirmMove_MessageSingle
			// 
			resources.ApplyResources(this.Lang_ConfirmMove_MessageSingle, "Lang_ConfirmMove_MessageSingle");
			// 
			// Lang_ConfirmMove_Caption
			// 
			resources.ApplyResources(this.Lang_ConfirmMove_Caption, "Lang_ConfirmMove_Caption");
			// 
			// UcSiteMapTree
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.Controls.Add(this.tvSiteMap);
			this.Name = "UcSiteMapTree";
			this.Load += new System.EventHandler(this.uc_SiteMapTree_Load);
			((System.ComponentModel.ISupportInitialize)(this.popupMenuTreeNode)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.barManager)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tvSiteMap)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.columnEdit_Enabled)).EndInit();
			this.ResumeLayout(false);
		}

		#endregion

		private DevExpress.XtraBars.PopupMenu popupMenuTreeNode;
		private Zenrilin.Windows.Forms.DevExpress.BarManager barManager;
		private ModuleIndex moduleIndex;
		private DevExpress.XtraTreeList.TreeList tvSiteMap;
		private DevExpress.XtraTreeList.Columns.TreeListColumn colName;
		private DevExpress.XtraTreeList.Columns.TreeListColumn colEnabled;
		private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit columnEdit_Enabled;
		private DevExpress.XtraTreeList.Columns.TreeListColumn colPriority;
		private System.Windows.Forms.ImageList imageListTree;
		private Zenrilin.Windows.Forms.LocalizableStringsControl localizable;
		private Zenrilin.Windows.Forms.LocalizableString Lang_CannotMoveSameName;
		private Zenrilin.Windows.Forms.LocalizableString Lang_ConfirmMove_MessageSingle;
		private Zenrilin.Windows.Forms.LocalizableString Lang_ConfirmMove_MessageMultiple;
		private Zenrilin.Windows.Forms.LocalizableString Lang_ConfirmMove_Caption;
	}
}
