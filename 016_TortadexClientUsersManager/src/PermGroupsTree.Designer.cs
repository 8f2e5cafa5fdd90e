namespace Tortadex.Client.UsersManager
{
    partial class PermGroupsTree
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
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PermGroupsTree));
			this.treePermGroups = new System.Windows.Forms.TreeView();
			this.imageListTree = new System.Windows.Forms.ImageList(this.components);
			this.moduleIndex = new ModuleIndex();
			this.getPermGroupsListQuery = new Centaur.Client.Qx.CentaurDataQuery(this.components);
			this.tableGroups = new System.Data.DataTable();
			this.tableGrid_ID = new System.Data.DataColumn();
			this.tableGrid_NAME = new System.Data.DataColumn();
			this.tableGrid_NOTE = new System.Data.DataColumn();
			this.tableGrid_PATH = new System.Data.DataColumn();
			this.tableGrid_DESCRIPTION = new System.Data.DataColumn();
			this.tableGrid_PATH_FULL = new System.Data.DataColumn();
			this.tableGrid_DEPTH = new System.Data.DataColumn();
			this.dsGrid = new System.Data.DataSet();
			this.popupMenuGrid = new DevExpress.XtraBars.PopupMenu(this.components);
			this.btnRefresh = new DevExpress.XtraBars.BarButtonItem();
			this.barManager = new DevExpress.XtraBars.BarManager(this.components);
			this.barDockControl1 = new DevExpress.XtraBars.BarDockControl();
			this.barDockControl2 = new DevExpress.XtraBars.BarDockControl();
			this.barDockControl3 = new DevExpress.XtraBars.BarDockControl();
			this.barDockControl4 = new DevExpress.XtraBars.BarDockControl();
			((System.ComponentModel.ISupportInitialize)(this.tableGroups)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dsGrid)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.popupMenuGrid)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.barManager)).BeginInit();
			this.SuspendLayout();
			// 
			// treePermGroups
			// 
			this.treePermGroups.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(247)))), ((int)(((byte)(247)))));
			this.treePermGroups.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.treePermGroups.Dock = System.Windows.Forms.DockStyle.Fill;
			this.treePermGroups.ForeColor = System.Drawing.SystemColors.WindowText;
			this.treePermGroups.FullRowSelect = true;
			this.treePermGroups.HideSelection = false;
			this.treePermGroups.HotTracking = true;
			this.treePermGroups.ImageIndex = 0;
			this.treePermGroups.ImageList = this.imageListTree;
			this.treePermGroups.Location = new System.Drawing.Point(0, 0);
			this.treePermGroups.Name = "treePermGroups";
			this.barManager.SetPopupContextMenu(this.treePermGroups, this.popupMenuGrid);
			this.treePermGroups.SelectedImageIndex = 0;
			this.treePermGroups.Size = new System.Drawing.Size(208, 344);
			this.treePermGroups.TabIndex = 1;
			this.treePermGroups.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treePermGroups_AfterSelect);
			// 
			// imageListTree
			// 
			this.imageListTree.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListTree.ImageStream")));
			this.imageListTree.TransparentColor = System.Drawing.Color.Magenta;
			this.imageListTree.Images.SetKeyName(0, "");
			this.imageListTree.Images.SetKeyName(1, "");
			this.imageListTree.Images.SetKeyName(2, "");
			this.imageListTree.Images.SetKeyName(3, "");
			// 
			// getPermGroupsListQuery
			// 
			this.getPermGroupsListQuery.Action = "get_perm_groups_list";
			this.getPermGroupsListQuery.Lines = new string[0];
			this.getPermGroupsListQuery.ModuleProvider = this.moduleIndex.ModuleUsersManager;
			this.getPermGroupsListQuery.OutDataTable = this.tableGroups;
			// 
			// tableGroups
			// 
			this.tableGroups.Columns.AddRange(new System.Data.DataColumn[] {
            this.tableGrid_ID,
            this.tableGrid_NAME,
            this.tableGrid_NOTE,
            this.tableGrid_PATH,
            this.tableGrid_DESCRIPTION,
            this.tableGrid_PATH_FULL,
            this.tableGrid_DEPTH});
			this.tableGroups.TableName = "PermGroups";
			// 
			// tableGrid_ID
			// 
			this.tableGrid_ID.ColumnName = "PERM_GROUP_IDENTIFIER";
			// 
			// tableGrid_NAME
			// 
			this.tableGrid_NAME.ColumnName = "NAME";
			// 
			// tableGrid_NOTE
			// 
			this.tableGrid_NOTE.ColumnName = "DEPEND_ON_CONTEXT";
			this.tableGrid_NOTE.DataType = typeof(bool);
			// 
			// tableGrid_PATH
			// 
			this.tableGrid_PATH.ColumnName = "PATH";
			// 
			// tableGrid_DESCRIPTION
			// 
			this.tableGrid_DESCRIPTION.ColumnName = "DESCRIPTION";
			// 
			// tableGrid_PATH_FULL
			// 
			this.tableGrid_PATH_FULL.ColumnName = "PATH_FULL";
			// 
			// tableGrid_DEPTH
			// 
			this.tableGrid_DEPTH.ColumnName = "DEPTH";
			this.tableGrid_DEPTH.DataType = typeof(int);
			// 
			// dsGrid
			// 
			this.dsGrid.DataSetName = "dsGrid";
			this.dsGrid.Locale = new System.Globalization.CultureInfo("cs-CZ");
			this.dsGrid.Tables.AddRange(new System.Data.DataTable[] {
            this.tableGroups});
			// 
			// popupMenuGrid
			// 
			this.popupMenuGrid.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.btnRefresh)});
			this.popupMenuGrid.Manager = this.barManager;
			this.popupMenuGrid.Name = "popupMenuGrid";
			// 
			// btnRefresh
			// 
			this.btnRefresh.Caption = "Obnovit";
			this.btnRefresh.Id = 0;
			this.btnRefresh.ImageIndex = 0;
			this.btnRefresh.Name = "btnRefresh";
			this.btnRefresh.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnRefresh_ItemClick);
			// 
			// barManager
			// 
			this.barManager.DockControls.Add(this.barDockControl1);
			this.barManager.DockControls.Add(this.barDockControl2);
			this.barManager.DockControls.Add(this.barDockControl3);
			this.barManager.DockControls.Add(this.barDockControl4);
			this.barManager.Form = this;
			this.barManager.Images = this.moduleIndex.SharedResources.SharedImages;
			this.barManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.btnRefresh});
			this.barManager.MaxItemId = 1;
			// 
			// PermGroupsTree
			// 
			this.Controls.Add(this.treePermGroups);
			this.Controls.Add(this.barDockControl3);
			this.Controls.Add(this.barDockControl4);
			this.Controls.Add(this.barDockControl2);
			this.Controls.Add(this.barDockControl1);
			this.Name = "PermGroupsTree";
			this.Size = new System.Drawing.Size(208, 344);
			((System.ComponentModel.ISupportInitialize)(this.tableGroups)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dsGrid)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.popupMenuGrid)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.barManager)).EndInit();
			this.ResumeLayout(false);

        }

		#endregion

		private System.Windows.Forms.ImageList imageListTree;
		private System.Windows.Forms.TreeView treePermGroups;
		private ModuleIndex moduleIndex;
		private Centaur.Client.Qx.CentaurDataQuery getPermGroupsListQuery;
		private System.Data.DataSet dsGrid;
		private System.Data.DataColumn tableGrid_ID;
		private System.Data.DataColumn tableGrid_NAME;
		private System.Data.DataColumn tableGrid_NOTE;
		private System.Data.DataColumn tableGrid_PATH;
		private System.Data.DataColumn tableGrid_DESCRIPTION;
		private System.Data.DataTable tableGroups;
		private DevExpress.XtraBars.PopupMenu popupMenuGrid;
		private DevExpress.XtraBars.BarButtonItem btnRefresh;
		private DevExpress.XtraBars.BarManager barManager;
		private DevExpress.XtraBars.BarDockControl barDockControl1;
		private DevExpress.XtraBars.BarDockControl barDockControl2;
		private DevExpress.XtraBars.BarDockControl barDockControl3;
		private DevExpress.XtraBars.BarDockControl barDockControl4;
		private System.Data.DataColumn tableGrid_PATH_FULL;
		private System.Data.DataColumn tableGrid_DEPTH;
    }
}
