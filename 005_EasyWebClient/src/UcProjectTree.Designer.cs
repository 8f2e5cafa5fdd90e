namespace EasyWeb.Client
{
  partial class UcProjectTree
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
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UcProjectTree));
      this.popupMenuTreeNode = new DevExpress.XtraBars.PopupMenu(this.components);
      this.barManager = new Zenrilin.Windows.Forms.DevExpress.BarManager(this.components);
      this.tvProject = new ProjectTree();
      this.colName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
      this.moduleIndex = new ModuleIndex();
      this.localizable = new Zenrilin.Windows.Forms.LocalizableStringsControl();
      this.Lang_CannotMoveSameName = new Zenrilin.Windows.Forms.LocalizableString();
      this.Lang_ConfirmMove_Message = new Zenrilin.Windows.Forms.LocalizableString();
      this.Lang_ConfirmMove_Caption = new Zenrilin.Windows.Forms.LocalizableString();
      ((System.ComponentModel.ISupportInitialize)(this.popupMenuTreeNode)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.barManager)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.tvProject)).BeginInit();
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
      this.barManager.MaxItemId = 6;
      // 
      // tvProject
      // 
      this.tvProject.AllowDrag = true;
      this.tvProject.AllowDrop = true;
      this.tvProject.Appearance.FocusedCell.BackColor = ((System.Drawing.Color)(resources.GetObject("tvProject.Appearance.FocusedCell.BackColor")));
      this.tvProject.Appearance.FocusedCell.ForeColor = ((System.Drawing.Color)(resources.GetObject("tvProject.Appearance.FocusedCell.ForeColor")));
      this.tvProject.Appearance.FocusedCell.Options.UseBackColor = true;
      this.tvProject.Appearance.FocusedCell.Options.UseForeColor = true;
      this.tvProject.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
      this.tvProject.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.colName});
      resources.ApplyResources(this.tvProject, "tvProject");
      this.tvProject.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
      this.tvProject.LookAndFeel.UseDefaultLookAndFeel = false;
      this.tvProject.Name = "tvProject";
      this.tvProject.OptionsBehavior.DragNodes = true;
      this.tvProject.OptionsBehavior.Editable = false;
      this.tvProject.OptionsPrint.PrintHorzLines = false;
      this.tvProject.OptionsPrint.PrintVertLines = false;
      this.tvProject.OptionsSelection.MultiSelect = true;
      this.tvProject.OptionsView.ShowColumns = false;
      this.tvProject.OptionsView.ShowFocusedFrame = false;
      this.tvProject.OptionsView.ShowHorzLines = false;
      this.tvProject.OptionsView.ShowIndicator = false;
      this.tvProject.OptionsView.ShowVertLines = false;
      this.tvProject.ProjectTreeSelectionChanged += new System.EventHandler(this.TvProjectOnProjectTreeSelectionChanged);
      this.tvProject.DragStart += new ProjectTree.DragStartHandler(this.TvProjectOnDragStart);
      this.tvProject.DoDrop += new ProjectTree.DoDropHandler(this.tvProject_DoDrop);
      this.tvProject.DoubleClick += new System.EventHandler(this.tvProject_DoubleClick);
      this.tvProject.MouseUp += new System.Windows.Forms.MouseEventHandler(this.tvProject_MouseUp);
      // 
      // colName
      // 
      resources.ApplyResources(this.colName, "colName");
      this.colName.FieldName = "NAME";
      this.colName.Name = "colName";
      this.colName.SortMode = DevExpress.XtraGrid.ColumnSortMode.Custom;
      this.colName.UnboundType = DevExpress.XtraTreeList.Data.UnboundColumnType.String;
      // 
      // localizable
      // 
      this.localizable.Strings.Add(this.Lang_CannotMoveSameName);
      this.localizable.Strings.Add(this.Lang_ConfirmMove_Message);
      this.localizable.Strings.Add(this.Lang_ConfirmMove_Caption);
      // 
      // Lang_CannotMoveSameName
      // 
      resources.ApplyResources(this.Lang_CannotMoveSameName, "Lang_CannotMoveSameName");
      // 
      // Lang_ConfirmMove_Message
      // 
      resources.ApplyResources(this.Lang_ConfirmMove_Message, "Lang_ConfirmMove_Message");
      // 
      // Lang_ConfirmMove_Caption
      // 
      resources.ApplyResources(this.Lang_ConfirmMove_Caption, "Lang_ConfirmMove_Caption");
      // 
      // UcProjectTree
      // 
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
      this.Controls.Add(this.tvProject);
      this.Name = "UcProjectTree";
      this.Load += new System.EventHandler(this.uc_ProjectTree_Load);
      ((System.ComponentModel.ISupportInitialize)(this.popupMenuTreeNode)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.barManager)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.tvProject)).EndInit();
      this.ResumeLayout(false);
    }

    private DevExpress.XtraBars.PopupMenu popupMenuTreeNode;
    private Zenrilin.Windows.Forms.DevExpress.BarManager barManager;
    private ModuleIndex moduleIndex;
    private ProjectTree tvProject;
    private DevExpress.XtraTreeList.Columns.TreeListColumn colName;
    private Zenrilin.Windows.Forms.LocalizableStringsControl localizable;
    private Zenrilin.Windows.Forms.LocalizableString Lang_CannotMoveSameName;
    private Zenrilin.Windows.Forms.LocalizableString Lang_ConfirmMove_Message;
    private Zenrilin.Windows.Forms.LocalizableString Lang_ConfirmMove_Caption;
  }
}
