namespace EasyWeb.Client
{
    partial class FormItemUrlMapsEditorDialog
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager aResources = new System.ComponentModel.ComponentResourceManager(typeof(FormItemUrlMapsEditorDialog));
            this.gridControl = new DevExpress.XtraGrid.GridControl();
            this.tableUrlMaps = new System.Data.DataTable();
            this.tableUrlMaps_Id = new System.Data.DataColumn();
            this.tableUrlMaps_Lang = new System.Data.DataColumn();
            this.tableUrlMaps_UrlPath = new System.Data.DataColumn();
            this.gridViewMain = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colLanguage = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colUrlPath = new DevExpress.XtraGrid.Columns.GridColumn();
            this.edit_UrlText = new EasyWeb.Client.RepositoryItemCustomMaskTextEdit();
            this.standardCheck = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.panel1 = new System.Windows.Forms.Panel();
            this.labelProjectItem = new System.Windows.Forms.Label();
            this.btnCancel = new Zenrilin.Windows.Forms.DevExpress.SimpleButton();
            this.moduleIndex = new EasyWeb.Client.ModuleIndex();
            this.btnOk = new Zenrilin.Windows.Forms.DevExpress.SimpleButton();
            this.qxQueryGrid = new Centaur.Client.Qx.QxQuery(this.components);
            this.dataSet = new System.Data.DataSet();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tableUrlMaps)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewMain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edit_UrlText)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.standardCheck)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataSet)).BeginInit();
            this.SuspendLayout();
            // 
            // gridControl
            // 
            this.gridControl.DataSource = this.tableUrlMaps;
            aResources.ApplyResources(this.gridControl, "gridControl");
            this.gridControl.EmbeddedNavigator.Buttons.Append.Visible = false;
            this.gridControl.EmbeddedNavigator.Buttons.CancelEdit.Visible = false;
            this.gridControl.EmbeddedNavigator.Buttons.Edit.Visible = false;
            this.gridControl.EmbeddedNavigator.Buttons.EndEdit.Visible = false;
            this.gridControl.EmbeddedNavigator.Buttons.Remove.Visible = false;
            this.gridControl.EmbeddedNavigator.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.gridControl.MainView = this.gridViewMain;
            this.gridControl.Name = "gridControl";
            this.gridControl.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.standardCheck,
            this.edit_UrlText});
            this.gridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewMain});
            // 
            // tableUrlMaps
            // 
            this.tableUrlMaps.Columns.AddRange(new System.Data.DataColumn[] {
            this.tableUrlMaps_Id,
            this.tableUrlMaps_Lang,
            this.tableUrlMaps_UrlPath});
            this.tableUrlMaps.TableName = "UrlMaps";
            // 
            // tableUrlMaps_Id
            // 
            this.tableUrlMaps_Id.ColumnName = "Id";
            // 
            // tableUrlMaps_Lang
            // 
            this.tableUrlMaps_Lang.ColumnName = "Lang";
            // 
            // tableUrlMaps_UrlPath
            // 
            this.tableUrlMaps_UrlPath.ColumnName = "UrlPath";
            // 
            // gridViewMain
            // 
            this.gridViewMain.Appearance.ColumnFilterButton.BackColor = ((System.Drawing.Color)(aResources.GetObject("gridViewMain.Appearance.ColumnFilterButton.BackColor")));
            this.gridViewMain.Appearance.ColumnFilterButton.BorderColor = ((System.Drawing.Color)(aResources.GetObject("gridViewMain.Appearance.ColumnFilterButton.BorderColor")));
            this.gridViewMain.Appearance.ColumnFilterButton.ForeColor = ((System.Drawing.Color)(aResources.GetObject("gridViewMain.Appearance.ColumnFilterButton.ForeColor")));
            this.gridViewMain.Appearance.ColumnFilterButton.Options.UseBackColor = true;
            this.gridViewMain.Appearance.ColumnFilterButton.Options.UseBorderColor = true;
            this.gridViewMain.Appearance.ColumnFilterButton.Options.UseForeColor = true;
            this.gridViewMain.Appearance.ColumnFilterButtonActive.BackColor = ((System.Drawing.Color)(aResources.GetObject("gridViewMain.Appearance.ColumnFilterButtonActive.BackColor")));
            this.gridViewMain.Appearance.ColumnFilterButtonActive.BorderColor = ((System.Drawing.Color)(aResources.GetObject("gridViewMain.Appearance.ColumnFilterButtonActive.BorderColor")));
            this.gridViewMain.Appearance.ColumnFilterButtonActive.ForeColor = ((System.Drawing.Color)(aResources.GetObject("gridViewMain.Appearance.ColumnFilterButtonActive.ForeColor")));
            this.gridViewMain.Appearance.ColumnFilterButtonActive.Options.UseBackColor = true;
            this.gridViewMain.Appearance.ColumnFilterButtonActive.Options.UseBorderColor = true;
            this.gridViewMain.Appearance.ColumnFilterButtonActive.Options.UseForeColor = true;
            this.gridViewMain.Appearance.Empty.BackColor = ((System.Drawing.Color)(aResources.GetObject("gridViewMain.Appearance.Empty.BackColor")));
            this.gridViewMain.Appearance.Empty.BackColor2 = ((System.Drawing.Color)(aResources.GetObject("gridViewMain.Appearance.Empty.BackColor2")));
            this.gridViewMain.Appearance.Empty.Options.UseBackColor = true;
            this.gridViewMain.Appearance.EvenRow.BackColor = ((System.Drawing.Color)(aResources.GetObject("gridViewMain.Appearance.EvenRow.BackColor")));
            this.gridViewMain.Appearance.EvenRow.ForeColor = ((System.Drawing.Color)(aResources.GetObject("gridViewMain.Appearance.EvenRow.ForeColor")));
            this.gridViewMain.Appearance.EvenRow.Options.UseBackColor = true;
            this.gridViewMain.Appearance.EvenRow.Options.UseForeColor = true;
            this.gridViewMain.Appearance.FilterCloseButton.BackColor = ((System.Drawing.Color)(aResources.GetObject("gridViewMain.Appearance.FilterCloseButton.BackColor")));
            this.gridViewMain.Appearance.FilterCloseButton.BorderColor = ((System.Drawing.Color)(aResources.GetObject("gridViewMain.Appearance.FilterCloseButton.BorderColor")));
            this.gridViewMain.Appearance.FilterCloseButton.ForeColor = ((System.Drawing.Color)(aResources.GetObject("gridViewMain.Appearance.FilterCloseButton.ForeColor")));
            this.gridViewMain.Appearance.FilterCloseButton.Options.UseBackColor = true;
            this.gridViewMain.Appearance.FilterCloseButton.Options.UseBorderColor = true;
            this.gridViewMain.Appearance.FilterCloseButton.Options.UseForeColor = true;
            this.gridViewMain.Appearance.FilterPanel.BackColor = ((System.Drawing.Color)(aResources.GetObject("gridViewMain.Appearance.FilterPanel.BackColor")));
            this.gridViewMain.Appearance.FilterPanel.BackColor2 = ((System.Drawing.Color)(aResources.GetObject("gridViewMain.Appearance.FilterPanel.BackColor2")));
            this.gridViewMain.Appearance.FilterPanel.ForeColor = ((System.Drawing.Color)(aResources.GetObject("gridViewMain.Appearance.FilterPanel.ForeColor")));
            this.gridViewMain.Appearance.FilterPanel.Options.UseBackColor = true;
            this.gridViewMain.Appearance.FilterPanel.Options.UseForeColor = true;
            this.gridViewMain.Appearance.FixedLine.BackColor = ((System.Drawing.Color)(aResources.GetObject("gridViewMain.Appearance.FixedLine.BackColor")));
            this.gridViewMain.Appearance.FixedLine.Options.UseBackColor = true;
            this.gridViewMain.Appearance.FocusedCell.BackColor = ((System.Drawing.Color)(aResources.GetObject("gridViewMain.Appearance.FocusedCell.BackColor")));
            this.gridViewMain.Appearance.FocusedCell.ForeColor = ((System.Drawing.Color)(aResources.GetObject("gridViewMain.Appearance.FocusedCell.ForeColor")));
            this.gridViewMain.Appearance.FocusedCell.Options.UseBackColor = true;
            this.gridViewMain.Appearance.FocusedCell.Options.UseForeColor = true;
            this.gridViewMain.Appearance.FocusedRow.BackColor = ((System.Drawing.Color)(aResources.GetObject("gridViewMain.Appearance.FocusedRow.BackColor")));
            this.gridViewMain.Appearance.FocusedRow.ForeColor = ((System.Drawing.Color)(aResources.GetObject("gridViewMain.Appearance.FocusedRow.ForeColor")));
            this.gridViewMain.Appearance.FocusedRow.Options.UseBackColor = true;
            this.gridViewMain.Appearance.FocusedRow.Options.UseForeColor = true;
            this.gridViewMain.Appearance.FooterPanel.BackColor = ((System.Drawing.Color)(aResources.GetObject("gridViewMain.Appearance.FooterPanel.BackColor")));
            this.gridViewMain.Appearance.FooterPanel.BorderColor = ((System.Drawing.Color)(aResources.GetObject("gridViewMain.Appearance.FooterPanel.BorderColor")));
            this.gridViewMain.Appearance.FooterPanel.ForeColor = ((System.Drawing.Color)(aResources.GetObject("gridViewMain.Appearance.FooterPanel.ForeColor")));
            this.gridViewMain.Appearance.FooterPanel.Options.UseBackColor = true;
            this.gridViewMain.Appearance.FooterPanel.Options.UseBorderColor = true;
            this.gridViewMain.Appearance.FooterPanel.Options.UseForeColor = true;
            this.gridViewMain.Appearance.GroupButton.BackColor = ((System.Drawing.Color)(aResources.GetObject("gridViewMain.Appearance.GroupButton.BackColor")));
            this.gridViewMain.Appearance.GroupButton.BorderColor = ((System.Drawing.Color)(aResources.GetObject("gridViewMain.Appearance.GroupButton.BorderColor")));
            this.gridViewMain.Appearance.GroupButton.Options.UseBackColor = true;
            this.gridViewMain.Appearance.GroupButton.Options.UseBorderColor = true;
            this.gridViewMain.Appearance.GroupFooter.BackColor = ((System.Drawing.Color)(aResources.GetObject("gridViewMain.Appearance.GroupFooter.BackColor")));
            this.gridViewMain.Appearance.GroupFooter.BorderColor = ((System.Drawing.Color)(aResources.GetObject("gridViewMain.Appearance.GroupFooter.BorderColor")));
            this.gridViewMain.Appearance.GroupFooter.ForeColor = ((System.Drawing.Color)(aResources.GetObject("gridViewMain.Appearance.GroupFooter.ForeColor")));
            this.gridViewMain.Appearance.GroupFooter.Options.UseBackColor = true;
            this.gridViewMain.Appearance.GroupFooter.Options.UseBorderColor = true;
            this.gridViewMain.Appearance.GroupFooter.Options.UseForeColor = true;
            this.gridViewMain.Appearance.GroupPanel.BackColor = ((System.Drawing.Color)(aResources.GetObject("gridViewMain.Appearance.GroupPanel.BackColor")));
            this.gridViewMain.Appearance.GroupPanel.BackColor2 = ((System.Drawing.Color)(aResources.GetObject("gridViewMain.Appearance.GroupPanel.BackColor2")));
            this.gridViewMain.Appearance.GroupPanel.ForeColor = ((System.Drawing.Color)(aResources.GetObject("gridViewMain.Appearance.GroupPanel.ForeColor")));
            this.gridViewMain.Appearance.GroupPanel.Options.UseBackColor = true;
            this.gridViewMain.Appearance.GroupPanel.Options.UseForeColor = true;
            this.gridViewMain.Appearance.GroupRow.BackColor = ((System.Drawing.Color)(aResources.GetObject("gridViewMain.Appearance.GroupRow.BackColor")));
            this.gridViewMain.Appearance.GroupRow.BorderColor = ((System.Drawing.Color)(aResources.GetObject("gridViewMain.Appearance.GroupRow.BorderColor")));
            this.gridViewMain.Appearance.GroupRow.ForeColor = ((System.Drawing.Color)(aResources.GetObject("gridViewMain.Appearance.GroupRow.ForeColor")));
            this.gridViewMain.Appearance.GroupRow.Options.UseBackColor = true;
            this.gridViewMain.Appearance.GroupRow.Options.UseBorderColor = true;
            this.gridViewMain.Appearance.GroupRow.Options.UseForeColor = true;
            this.gridViewMain.Appearance.HeaderPanel.BackColor = ((System.Drawing.Color)(aResources.GetObject("gridViewMain.Appearance.HeaderPanel.BackColor")));
            this.gridViewMain.Appearance.HeaderPanel.BorderColor = ((System.Drawing.Color)(aResources.GetObject("gridViewMain.Appearance.HeaderPanel.BorderColor")));
            this.gridViewMain.Appearance.HeaderPanel.ForeColor = ((System.Drawing.Color)(aResources.GetObject("gridViewMain.Appearance.HeaderPanel.ForeColor")));
            this.gridViewMain.Appearance.HeaderPanel.Options.UseBackColor = true;
            this.gridViewMain.Appearance.HeaderPanel.Options.UseBorderColor = true;
            this.gridViewMain.Appearance.HeaderPanel.Options.UseForeColor = true;
            this.gridViewMain.Appearance.HideSelectionRow.BackColor = ((System.Drawing.Color)(aResources.GetObject("gridViewMain.Appearance.HideSelectionRow.BackColor")));
            this.gridViewMain.Appearance.HideSelectionRow.ForeColor = ((System.Drawing.Color)(aResources.GetObject("gridViewMain.Appearance.HideSelectionRow.ForeColor")));
            this.gridViewMain.Appearance.HideSelectionRow.Options.UseBackColor = true;
            this.gridViewMain.Appearance.HideSelectionRow.Options.UseForeColor = true;
            this.gridViewMain.Appearance.HorzLine.BackColor = ((System.Drawing.Color)(aResources.GetObject("gridViewMain.Appearance.HorzLine.BackColor")));
            this.gridViewMain.Appearance.HorzLine.Options.UseBackColor = true;
            this.gridViewMain.Appearance.OddRow.BackColor = ((System.Drawing.Color)(aResources.GetObject("gridViewMain.Appearance.OddRow.BackColor")));
            this.gridViewMain.Appearance.OddRow.ForeColor = ((System.Drawing.Color)(aResources.GetObject("gridViewMain.Appearance.OddRow.ForeColor")));
            this.gridViewMain.Appearance.OddRow.Options.UseBackColor = true;
            this.gridViewMain.Appearance.OddRow.Options.UseForeColor = true;
            this.gridViewMain.Appearance.Preview.BackColor = ((System.Drawing.Color)(aResources.GetObject("gridViewMain.Appearance.Preview.BackColor")));
            this.gridViewMain.Appearance.Preview.Font = ((System.Drawing.Font)(aResources.GetObject("gridViewMain.Appearance.Preview.Font")));
            this.gridViewMain.Appearance.Preview.ForeColor = ((System.Drawing.Color)(aResources.GetObject("gridViewMain.Appearance.Preview.ForeColor")));
            this.gridViewMain.Appearance.Preview.Options.UseBackColor = true;
            this.gridViewMain.Appearance.Preview.Options.UseFont = true;
            this.gridViewMain.Appearance.Preview.Options.UseForeColor = true;
            this.gridViewMain.Appearance.Row.BackColor = ((System.Drawing.Color)(aResources.GetObject("gridViewMain.Appearance.Row.BackColor")));
            this.gridViewMain.Appearance.Row.BorderColor = ((System.Drawing.Color)(aResources.GetObject("gridViewMain.Appearance.Row.BorderColor")));
            this.gridViewMain.Appearance.Row.ForeColor = ((System.Drawing.Color)(aResources.GetObject("gridViewMain.Appearance.Row.ForeColor")));
            this.gridViewMain.Appearance.Row.Options.UseBackColor = true;
            this.gridViewMain.Appearance.Row.Options.UseBorderColor = true;
            this.gridViewMain.Appearance.Row.Options.UseForeColor = true;
            this.gridViewMain.Appearance.RowSeparator.BackColor = ((System.Drawing.Color)(aResources.GetObject("gridViewMain.Appearance.RowSeparator.BackColor")));
            this.gridViewMain.Appearance.RowSeparator.BackColor2 = ((System.Drawing.Color)(aResources.GetObject("gridViewMain.Appearance.RowSeparator.BackColor2")));
            this.gridViewMain.Appearance.RowSeparator.Options.UseBackColor = true;
            this.gridViewMain.Appearance.SelectedRow.BackColor = ((System.Drawing.Color)(aResources.GetObject("gridViewMain.Appearance.SelectedRow.BackColor")));
            this.gridViewMain.Appearance.SelectedRow.ForeColor = ((System.Drawing.Color)(aResources.GetObject("gridViewMain.Appearance.SelectedRow.ForeColor")));
            this.gridViewMain.Appearance.SelectedRow.Options.UseBackColor = true;
            this.gridViewMain.Appearance.SelectedRow.Options.UseForeColor = true;
            this.gridViewMain.Appearance.TopNewRow.BackColor = ((System.Drawing.Color)(aResources.GetObject("gridViewMain.Appearance.TopNewRow.BackColor")));
            this.gridViewMain.Appearance.TopNewRow.Options.UseBackColor = true;
            this.gridViewMain.Appearance.VertLine.BackColor = ((System.Drawing.Color)(aResources.GetObject("gridViewMain.Appearance.VertLine.BackColor")));
            this.gridViewMain.Appearance.VertLine.Options.UseBackColor = true;
            this.gridViewMain.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.gridViewMain.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colLanguage,
            this.colUrlPath});
            this.gridViewMain.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.gridViewMain.GridControl = this.gridControl;
            this.gridViewMain.Name = "gridViewMain";
            this.gridViewMain.OptionsBehavior.AllowIncrementalSearch = true;
            this.gridViewMain.OptionsMenu.EnableColumnMenu = false;
            this.gridViewMain.OptionsMenu.EnableFooterMenu = false;
            this.gridViewMain.OptionsMenu.EnableGroupPanelMenu = false;
            this.gridViewMain.OptionsNavigation.UseTabKey = false;
            this.gridViewMain.OptionsView.EnableAppearanceEvenRow = true;
            this.gridViewMain.OptionsView.EnableAppearanceOddRow = true;
            this.gridViewMain.OptionsView.ShowGroupPanel = false;
            this.gridViewMain.OptionsView.ShowIndicator = false;
            this.gridViewMain.PaintStyleName = "Web";
            this.gridViewMain.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.colLanguage, DevExpress.Data.ColumnSortOrder.Ascending)});
            // 
            // colLanguage
            // 
            aResources.ApplyResources(this.colLanguage, "colLanguage");
            this.colLanguage.FieldName = "Lang";
            this.colLanguage.MinWidth = 64;
            this.colLanguage.Name = "colLanguage";
            this.colLanguage.OptionsColumn.AllowEdit = false;
            this.colLanguage.OptionsColumn.AllowFocus = false;
            this.colLanguage.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.colLanguage.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
            this.colLanguage.OptionsColumn.ShowInCustomizationForm = false;
            this.colLanguage.OptionsFilter.AllowAutoFilter = false;
            this.colLanguage.OptionsFilter.AllowFilter = false;
            this.colLanguage.OptionsFilter.ImmediateUpdateAutoFilter = false;
            // 
            // colUrlPath
            // 
            aResources.ApplyResources(this.colUrlPath, "colUrlPath");
            this.colUrlPath.ColumnEdit = this.edit_UrlText;
            this.colUrlPath.FieldName = "UrlPath";
            this.colUrlPath.MinWidth = 120;
            this.colUrlPath.Name = "colUrlPath";
            this.colUrlPath.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.colUrlPath.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
            this.colUrlPath.OptionsColumn.ShowInCustomizationForm = false;
            this.colUrlPath.OptionsFilter.AllowAutoFilter = false;
            this.colUrlPath.OptionsFilter.AllowFilter = false;
            this.colUrlPath.OptionsFilter.ImmediateUpdateAutoFilter = false;
            this.colUrlPath.UnboundType = DevExpress.Data.UnboundColumnType.String;
            // 
            // edit_UrlText
            // 
            aResources.ApplyResources(this.edit_UrlText, "edit_UrlText");
            this.edit_UrlText.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(aResources.GetObject("edit_UrlText.Mask.MaskType")));
            this.edit_UrlText.Mask.ShowPlaceHolders = ((bool)(aResources.GetObject("edit_UrlText.Mask.ShowPlaceHolders")));
            this.edit_UrlText.Name = "edit_UrlText";
            this.edit_UrlText.MaskEditTextHandling += new System.EventHandler<EventArgsText>(this.MaskEditUrlTextOnMaskEditTextHandling);
            // 
            // standardCheck
            // 
            aResources.ApplyResources(this.standardCheck, "standardCheck");
            this.standardCheck.Name = "standardCheck";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.labelProjectItem);
            this.panel1.Controls.Add(this.btnCancel);
            this.panel1.Controls.Add(this.btnOk);
            aResources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // labelProjectItem
            // 
            aResources.ApplyResources(this.labelProjectItem, "labelProjectItem");
            this.labelProjectItem.BackColor = System.Drawing.Color.DimGray;
            this.labelProjectItem.ForeColor = System.Drawing.Color.White;
            this.labelProjectItem.Name = "labelProjectItem";
            // 
            // btnCancel
            // 
            aResources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.StyleController = this.moduleIndex.SharedResources.StyleControllerButtons;
            // 
            // btnOk
            // 
            aResources.ApplyResources(this.btnOk, "btnOk");
            this.btnOk.ImageIndex = 3;
            this.btnOk.ImageList = this.moduleIndex.SharedResources.SharedImages;
            this.btnOk.Name = "btnOk";
            this.btnOk.StyleController = this.moduleIndex.SharedResources.StyleControllerButtons;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // qxQueryGrid
            // 
            this.qxQueryGrid.OutDataTable = this.tableUrlMaps;
            this.qxQueryGrid.QueryIdentifier = "EwSysUrlMap_get_for_item";
            this.qxQueryGrid.QxModuleProvider = this.moduleIndex.QxModule;
            // 
            // dataSet
            // 
            this.dataSet.DataSetName = "dataSet";
            this.dataSet.Tables.AddRange(new System.Data.DataTable[] {
            this.tableUrlMaps});
            // 
            // FormItemUrlMapsEditorDialog
            // 
            this.AcceptButton = this.btnOk;
            aResources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.CancelButton = this.btnCancel;
            this.Controls.Add(this.gridControl);
            this.Controls.Add(this.panel1);
            this.Name = "FormItemUrlMapsEditorDialog";
            this.RemeberPosition = true;
            this.RemeberSize = true;
            this.Load += new System.EventHandler(this.FormItemUrlMapsEditorDialog_Load);
            this.Shown += new System.EventHandler(this.FormItemUrlMapsEditorDialog_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tableUrlMaps)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewMain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edit_UrlText)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.standardCheck)).EndInit();
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataSet)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        private DevExpress.XtraGrid.GridControl gridControl;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewMain;
        private DevExpress.XtraGrid.Columns.GridColumn colLanguage;
        private DevExpress.XtraGrid.Columns.GridColumn colUrlPath;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit standardCheck;
        private System.Windows.Forms.Panel panel1;
        private ModuleIndex moduleIndex;
        private Zenrilin.Windows.Forms.DevExpress.SimpleButton btnCancel;
        private Zenrilin.Windows.Forms.DevExpress.SimpleButton btnOk;
        private System.Windows.Forms.Label labelProjectItem;
        private Centaur.Client.Qx.QxQuery qxQueryGrid;
        private System.Data.DataSet dataSet;
        private System.Data.DataTable tableUrlMaps;
        private RepositoryItemCustomMaskTextEdit edit_UrlText;
        private System.Data.DataColumn tableUrlMaps_Id;
        private System.Data.DataColumn tableUrlMaps_Lang;
        private System.Data.DataColumn tableUrlMaps_UrlPath;
    }
}
