#pragma warning disable 1591

namespace Tortadex.Client.UsersManager
{
    partial class UserPermsList
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UserPermsList));
            DevExpress.XtraGrid.StyleFormatCondition styleFormatCondition1 = new DevExpress.XtraGrid.StyleFormatCondition();
            DevExpress.XtraGrid.StyleFormatCondition styleFormatCondition2 = new DevExpress.XtraGrid.StyleFormatCondition();
            this.gridControl = new DevExpress.XtraGrid.GridControl();
            this.gridViewMain = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colNAME_TEXT = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCHECKED_BY_USER = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCHECKED_BY_GROUP = new DevExpress.XtraGrid.Columns.GridColumn();
            this.bindingSource = new System.Windows.Forms.BindingSource();
            this.dataSet = new System.Data.DataSet();
            this.tablePerms = new System.Data.DataTable();
            this.colPerms_PERM_NAME = new System.Data.DataColumn();
            this.colPerms_CHECKED_BY_OTHER = new System.Data.DataColumn();
            this.colPerms_CHECKED = new System.Data.DataColumn();
            this.colPerms_PERM_FULL_IDENTIFIER = new System.Data.DataColumn();
            this.colPerms_DESCRIPTION = new System.Data.DataColumn();
            this.colPerms_PRIORITY = new System.Data.DataColumn();
            this.colPerms_NAME_TEXT = new System.Data.DataColumn();
            this.colPerms_STYLE = new System.Data.DataColumn();
            this.moduleIndex = new Tortadex.Client.UsersManager.ModuleIndex();
            this.getPermGroupQuery = new Centaur.Client.Qx.CentaurDataQuery();
            this.barManager = new DevExpress.XtraBars.BarManager();
            this.barDockControl1 = new DevExpress.XtraBars.BarDockControl();
            this.barDockControl2 = new DevExpress.XtraBars.BarDockControl();
            this.barDockControl3 = new DevExpress.XtraBars.BarDockControl();
            this.barDockControl4 = new DevExpress.XtraBars.BarDockControl();
            this.btnRefresh = new DevExpress.XtraBars.BarButtonItem();
            this.popupMenuGrid = new DevExpress.XtraBars.PopupMenu();
            this.setPerm = new Centaur.Client.CentaurParamsService();
            this.colSTYLE = new DevExpress.XtraGrid.Columns.GridColumn();
            this.panel_Description = new DevExpress.XtraEditors.PanelControl();
            this.label_Description = new System.Windows.Forms.Label();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.localizable = new Zenrilin.Windows.Forms.LocalizableStringsControl();
            this.Lang_PermChangeError = new Zenrilin.Windows.Forms.LocalizableString();
            this.localizableStringsControl1 = new Zenrilin.Windows.Forms.LocalizableStringsControl();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewMain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataSet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tablePerms)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panel_Description)).BeginInit();
            this.panel_Description.SuspendLayout();
            this.SuspendLayout();
            // 
            // gridControl
            // 
            resources.ApplyResources(this.gridControl, "gridControl");
            this.gridControl.DataSource = this.bindingSource;
            this.gridControl.EmbeddedNavigator.Buttons.Append.Visible = false;
            this.gridControl.EmbeddedNavigator.Buttons.CancelEdit.Visible = false;
            this.gridControl.EmbeddedNavigator.Buttons.Edit.Visible = false;
            this.gridControl.EmbeddedNavigator.Buttons.EndEdit.Visible = false;
            this.gridControl.EmbeddedNavigator.Buttons.Remove.Visible = false;
            this.gridControl.EmbeddedNavigator.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.gridControl.MainView = this.gridViewMain;
            this.gridControl.Name = "gridControl";
            this.gridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewMain});
            this.gridControl.DoubleClick += new System.EventHandler(this.gridControl_DoubleClick);
            this.gridControl.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gridControl_KeyDown);
            // 
            // gridViewMain
            // 
            this.gridViewMain.Appearance.ColumnFilterButton.BackColor = ((System.Drawing.Color)(resources.GetObject("gridViewMain.Appearance.ColumnFilterButton.BackColor")));
            this.gridViewMain.Appearance.ColumnFilterButton.BackColor2 = ((System.Drawing.Color)(resources.GetObject("gridViewMain.Appearance.ColumnFilterButton.BackColor2")));
            this.gridViewMain.Appearance.ColumnFilterButton.BorderColor = ((System.Drawing.Color)(resources.GetObject("gridViewMain.Appearance.ColumnFilterButton.BorderColor")));
            this.gridViewMain.Appearance.ColumnFilterButton.ForeColor = ((System.Drawing.Color)(resources.GetObject("gridViewMain.Appearance.ColumnFilterButton.ForeColor")));
            this.gridViewMain.Appearance.ColumnFilterButton.Options.UseBackColor = true;
            this.gridViewMain.Appearance.ColumnFilterButton.Options.UseBorderColor = true;
            this.gridViewMain.Appearance.ColumnFilterButton.Options.UseForeColor = true;
            this.gridViewMain.Appearance.ColumnFilterButtonActive.BackColor = ((System.Drawing.Color)(resources.GetObject("gridViewMain.Appearance.ColumnFilterButtonActive.BackColor")));
            this.gridViewMain.Appearance.ColumnFilterButtonActive.BackColor2 = ((System.Drawing.Color)(resources.GetObject("gridViewMain.Appearance.ColumnFilterButtonActive.BackColor2")));
            this.gridViewMain.Appearance.ColumnFilterButtonActive.BorderColor = ((System.Drawing.Color)(resources.GetObject("gridViewMain.Appearance.ColumnFilterButtonActive.BorderColor")));
            this.gridViewMain.Appearance.ColumnFilterButtonActive.Options.UseBackColor = true;
            this.gridViewMain.Appearance.ColumnFilterButtonActive.Options.UseBorderColor = true;
            this.gridViewMain.Appearance.DetailTip.BackColor = ((System.Drawing.Color)(resources.GetObject("gridViewMain.Appearance.DetailTip.BackColor")));
            this.gridViewMain.Appearance.DetailTip.ForeColor = ((System.Drawing.Color)(resources.GetObject("gridViewMain.Appearance.DetailTip.ForeColor")));
            this.gridViewMain.Appearance.DetailTip.Options.UseBackColor = true;
            this.gridViewMain.Appearance.DetailTip.Options.UseForeColor = true;
            this.gridViewMain.Appearance.Empty.BackColor = ((System.Drawing.Color)(resources.GetObject("gridViewMain.Appearance.Empty.BackColor")));
            this.gridViewMain.Appearance.Empty.ForeColor = ((System.Drawing.Color)(resources.GetObject("gridViewMain.Appearance.Empty.ForeColor")));
            this.gridViewMain.Appearance.Empty.Options.UseBackColor = true;
            this.gridViewMain.Appearance.Empty.Options.UseForeColor = true;
            this.gridViewMain.Appearance.EvenRow.BackColor = ((System.Drawing.Color)(resources.GetObject("gridViewMain.Appearance.EvenRow.BackColor")));
            this.gridViewMain.Appearance.EvenRow.ForeColor = ((System.Drawing.Color)(resources.GetObject("gridViewMain.Appearance.EvenRow.ForeColor")));
            this.gridViewMain.Appearance.EvenRow.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("gridViewMain.Appearance.EvenRow.GradientMode")));
            this.gridViewMain.Appearance.EvenRow.Options.UseBackColor = true;
            this.gridViewMain.Appearance.EvenRow.Options.UseForeColor = true;
            this.gridViewMain.Appearance.FilterCloseButton.BackColor = ((System.Drawing.Color)(resources.GetObject("gridViewMain.Appearance.FilterCloseButton.BackColor")));
            this.gridViewMain.Appearance.FilterCloseButton.BorderColor = ((System.Drawing.Color)(resources.GetObject("gridViewMain.Appearance.FilterCloseButton.BorderColor")));
            this.gridViewMain.Appearance.FilterCloseButton.ForeColor = ((System.Drawing.Color)(resources.GetObject("gridViewMain.Appearance.FilterCloseButton.ForeColor")));
            this.gridViewMain.Appearance.FilterCloseButton.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("gridViewMain.Appearance.FilterCloseButton.GradientMode")));
            this.gridViewMain.Appearance.FilterCloseButton.Options.UseBackColor = true;
            this.gridViewMain.Appearance.FilterCloseButton.Options.UseBorderColor = true;
            this.gridViewMain.Appearance.FilterCloseButton.Options.UseForeColor = true;
            this.gridViewMain.Appearance.FilterPanel.BackColor = ((System.Drawing.Color)(resources.GetObject("gridViewMain.Appearance.FilterPanel.BackColor")));
            this.gridViewMain.Appearance.FilterPanel.ForeColor = ((System.Drawing.Color)(resources.GetObject("gridViewMain.Appearance.FilterPanel.ForeColor")));
            this.gridViewMain.Appearance.FilterPanel.Options.UseBackColor = true;
            this.gridViewMain.Appearance.FilterPanel.Options.UseForeColor = true;
            this.gridViewMain.Appearance.FixedLine.BackColor = ((System.Drawing.Color)(resources.GetObject("gridViewMain.Appearance.FixedLine.BackColor")));
            this.gridViewMain.Appearance.FixedLine.ForeColor = ((System.Drawing.Color)(resources.GetObject("gridViewMain.Appearance.FixedLine.ForeColor")));
            this.gridViewMain.Appearance.FixedLine.Options.UseBackColor = true;
            this.gridViewMain.Appearance.FixedLine.Options.UseForeColor = true;
            this.gridViewMain.Appearance.FocusedCell.BackColor = ((System.Drawing.Color)(resources.GetObject("gridViewMain.Appearance.FocusedCell.BackColor")));
            this.gridViewMain.Appearance.FocusedCell.ForeColor = ((System.Drawing.Color)(resources.GetObject("gridViewMain.Appearance.FocusedCell.ForeColor")));
            this.gridViewMain.Appearance.FocusedCell.Options.UseBackColor = true;
            this.gridViewMain.Appearance.FocusedCell.Options.UseForeColor = true;
            this.gridViewMain.Appearance.FocusedRow.BackColor = ((System.Drawing.Color)(resources.GetObject("gridViewMain.Appearance.FocusedRow.BackColor")));
            this.gridViewMain.Appearance.FocusedRow.ForeColor = ((System.Drawing.Color)(resources.GetObject("gridViewMain.Appearance.FocusedRow.ForeColor")));
            this.gridViewMain.Appearance.FocusedRow.Options.UseBackColor = true;
            this.gridViewMain.Appearance.FocusedRow.Options.UseForeColor = true;
            this.gridViewMain.Appearance.FooterPanel.BackColor = ((System.Drawing.Color)(resources.GetObject("gridViewMain.Appearance.FooterPanel.BackColor")));
            this.gridViewMain.Appearance.FooterPanel.BorderColor = ((System.Drawing.Color)(resources.GetObject("gridViewMain.Appearance.FooterPanel.BorderColor")));
            this.gridViewMain.Appearance.FooterPanel.ForeColor = ((System.Drawing.Color)(resources.GetObject("gridViewMain.Appearance.FooterPanel.ForeColor")));
            this.gridViewMain.Appearance.FooterPanel.Options.UseBackColor = true;
            this.gridViewMain.Appearance.FooterPanel.Options.UseBorderColor = true;
            this.gridViewMain.Appearance.FooterPanel.Options.UseForeColor = true;
            this.gridViewMain.Appearance.GroupButton.BackColor = ((System.Drawing.Color)(resources.GetObject("gridViewMain.Appearance.GroupButton.BackColor")));
            this.gridViewMain.Appearance.GroupButton.BorderColor = ((System.Drawing.Color)(resources.GetObject("gridViewMain.Appearance.GroupButton.BorderColor")));
            this.gridViewMain.Appearance.GroupButton.ForeColor = ((System.Drawing.Color)(resources.GetObject("gridViewMain.Appearance.GroupButton.ForeColor")));
            this.gridViewMain.Appearance.GroupButton.Options.UseBackColor = true;
            this.gridViewMain.Appearance.GroupButton.Options.UseBorderColor = true;
            this.gridViewMain.Appearance.GroupButton.Options.UseForeColor = true;
            this.gridViewMain.Appearance.GroupFooter.BackColor = ((System.Drawing.Color)(resources.GetObject("gridViewMain.Appearance.GroupFooter.BackColor")));
            this.gridViewMain.Appearance.GroupFooter.BorderColor = ((System.Drawing.Color)(resources.GetObject("gridViewMain.Appearance.GroupFooter.BorderColor")));
            this.gridViewMain.Appearance.GroupFooter.ForeColor = ((System.Drawing.Color)(resources.GetObject("gridViewMain.Appearance.GroupFooter.ForeColor")));
            this.gridViewMain.Appearance.GroupFooter.Options.UseBackColor = true;
            this.gridViewMain.Appearance.GroupFooter.Options.UseBorderColor = true;
            this.gridViewMain.Appearance.GroupFooter.Options.UseForeColor = true;
            this.gridViewMain.Appearance.GroupPanel.BackColor = ((System.Drawing.Color)(resources.GetObject("gridViewMain.Appearance.GroupPanel.BackColor")));
            this.gridViewMain.Appearance.GroupPanel.BackColor2 = ((System.Drawing.Color)(resources.GetObject("gridViewMain.Appearance.GroupPanel.BackColor2")));
            this.gridViewMain.Appearance.GroupPanel.ForeColor = ((System.Drawing.Color)(resources.GetObject("gridViewMain.Appearance.GroupPanel.ForeColor")));
            this.gridViewMain.Appearance.GroupPanel.Options.UseBackColor = true;
            this.gridViewMain.Appearance.GroupPanel.Options.UseForeColor = true;
            this.gridViewMain.Appearance.GroupRow.BackColor = ((System.Drawing.Color)(resources.GetObject("gridViewMain.Appearance.GroupRow.BackColor")));
            this.gridViewMain.Appearance.GroupRow.ForeColor = ((System.Drawing.Color)(resources.GetObject("gridViewMain.Appearance.GroupRow.ForeColor")));
            this.gridViewMain.Appearance.GroupRow.Options.UseBackColor = true;
            this.gridViewMain.Appearance.GroupRow.Options.UseForeColor = true;
            this.gridViewMain.Appearance.HeaderPanel.BackColor = ((System.Drawing.Color)(resources.GetObject("gridViewMain.Appearance.HeaderPanel.BackColor")));
            this.gridViewMain.Appearance.HeaderPanel.BorderColor = ((System.Drawing.Color)(resources.GetObject("gridViewMain.Appearance.HeaderPanel.BorderColor")));
            this.gridViewMain.Appearance.HeaderPanel.ForeColor = ((System.Drawing.Color)(resources.GetObject("gridViewMain.Appearance.HeaderPanel.ForeColor")));
            this.gridViewMain.Appearance.HeaderPanel.Options.UseBackColor = true;
            this.gridViewMain.Appearance.HeaderPanel.Options.UseBorderColor = true;
            this.gridViewMain.Appearance.HeaderPanel.Options.UseForeColor = true;
            this.gridViewMain.Appearance.HideSelectionRow.BackColor = ((System.Drawing.Color)(resources.GetObject("gridViewMain.Appearance.HideSelectionRow.BackColor")));
            this.gridViewMain.Appearance.HideSelectionRow.ForeColor = ((System.Drawing.Color)(resources.GetObject("gridViewMain.Appearance.HideSelectionRow.ForeColor")));
            this.gridViewMain.Appearance.HideSelectionRow.Options.UseBackColor = true;
            this.gridViewMain.Appearance.HideSelectionRow.Options.UseForeColor = true;
            this.gridViewMain.Appearance.HorzLine.BackColor = ((System.Drawing.Color)(resources.GetObject("gridViewMain.Appearance.HorzLine.BackColor")));
            this.gridViewMain.Appearance.HorzLine.ForeColor = ((System.Drawing.Color)(resources.GetObject("gridViewMain.Appearance.HorzLine.ForeColor")));
            this.gridViewMain.Appearance.HorzLine.Options.UseBackColor = true;
            this.gridViewMain.Appearance.HorzLine.Options.UseForeColor = true;
            this.gridViewMain.Appearance.OddRow.BackColor = ((System.Drawing.Color)(resources.GetObject("gridViewMain.Appearance.OddRow.BackColor")));
            this.gridViewMain.Appearance.OddRow.BackColor2 = ((System.Drawing.Color)(resources.GetObject("gridViewMain.Appearance.OddRow.BackColor2")));
            this.gridViewMain.Appearance.OddRow.ForeColor = ((System.Drawing.Color)(resources.GetObject("gridViewMain.Appearance.OddRow.ForeColor")));
            this.gridViewMain.Appearance.OddRow.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("gridViewMain.Appearance.OddRow.GradientMode")));
            this.gridViewMain.Appearance.OddRow.Options.UseBackColor = true;
            this.gridViewMain.Appearance.OddRow.Options.UseForeColor = true;
            this.gridViewMain.Appearance.Preview.BackColor = ((System.Drawing.Color)(resources.GetObject("gridViewMain.Appearance.Preview.BackColor")));
            this.gridViewMain.Appearance.Preview.BackColor2 = ((System.Drawing.Color)(resources.GetObject("gridViewMain.Appearance.Preview.BackColor2")));
            this.gridViewMain.Appearance.Preview.ForeColor = ((System.Drawing.Color)(resources.GetObject("gridViewMain.Appearance.Preview.ForeColor")));
            this.gridViewMain.Appearance.Preview.Options.UseBackColor = true;
            this.gridViewMain.Appearance.Preview.Options.UseForeColor = true;
            this.gridViewMain.Appearance.Row.BackColor = ((System.Drawing.Color)(resources.GetObject("gridViewMain.Appearance.Row.BackColor")));
            this.gridViewMain.Appearance.Row.ForeColor = ((System.Drawing.Color)(resources.GetObject("gridViewMain.Appearance.Row.ForeColor")));
            this.gridViewMain.Appearance.Row.Options.UseBackColor = true;
            this.gridViewMain.Appearance.Row.Options.UseForeColor = true;
            this.gridViewMain.Appearance.RowSeparator.BackColor = ((System.Drawing.Color)(resources.GetObject("gridViewMain.Appearance.RowSeparator.BackColor")));
            this.gridViewMain.Appearance.RowSeparator.BackColor2 = ((System.Drawing.Color)(resources.GetObject("gridViewMain.Appearance.RowSeparator.BackColor2")));
            this.gridViewMain.Appearance.RowSeparator.ForeColor = ((System.Drawing.Color)(resources.GetObject("gridViewMain.Appearance.RowSeparator.ForeColor")));
            this.gridViewMain.Appearance.RowSeparator.Options.UseBackColor = true;
            this.gridViewMain.Appearance.RowSeparator.Options.UseForeColor = true;
            this.gridViewMain.Appearance.SelectedRow.BackColor = ((System.Drawing.Color)(resources.GetObject("gridViewMain.Appearance.SelectedRow.BackColor")));
            this.gridViewMain.Appearance.SelectedRow.ForeColor = ((System.Drawing.Color)(resources.GetObject("gridViewMain.Appearance.SelectedRow.ForeColor")));
            this.gridViewMain.Appearance.SelectedRow.Options.UseBackColor = true;
            this.gridViewMain.Appearance.SelectedRow.Options.UseForeColor = true;
            this.gridViewMain.Appearance.VertLine.BackColor = ((System.Drawing.Color)(resources.GetObject("gridViewMain.Appearance.VertLine.BackColor")));
            this.gridViewMain.Appearance.VertLine.ForeColor = ((System.Drawing.Color)(resources.GetObject("gridViewMain.Appearance.VertLine.ForeColor")));
            this.gridViewMain.Appearance.VertLine.Options.UseBackColor = true;
            this.gridViewMain.Appearance.VertLine.Options.UseForeColor = true;
            this.gridViewMain.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colNAME_TEXT,
            this.colCHECKED_BY_GROUP,
            this.colCHECKED_BY_USER,
            this.colSTYLE});
            this.gridViewMain.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            styleFormatCondition1.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("resource.BackColor")));
            styleFormatCondition1.Appearance.Options.UseBackColor = true;
            styleFormatCondition1.Column = this.colCHECKED_BY_USER;
            styleFormatCondition1.Condition = DevExpress.XtraGrid.FormatConditionEnum.Equal;
            styleFormatCondition1.Value1 = true;
            styleFormatCondition2.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("resource.BackColor1")));
            styleFormatCondition2.Appearance.Options.UseBackColor = true;
            styleFormatCondition2.Column = this.colCHECKED_BY_GROUP;
            styleFormatCondition2.Condition = DevExpress.XtraGrid.FormatConditionEnum.Equal;
            styleFormatCondition2.Value1 = true;
            this.gridViewMain.FormatConditions.AddRange(new DevExpress.XtraGrid.StyleFormatCondition[] {
            styleFormatCondition1,
            styleFormatCondition2});
            this.gridViewMain.GridControl = this.gridControl;
            this.gridViewMain.Name = "gridViewMain";
            this.gridViewMain.OptionsBehavior.AllowIncrementalSearch = true;
            this.gridViewMain.OptionsBehavior.Editable = false;
            this.gridViewMain.OptionsNavigation.UseTabKey = false;
            this.gridViewMain.OptionsView.ColumnAutoWidth = false;
            this.gridViewMain.OptionsView.ShowGroupPanel = false;
            this.gridViewMain.OptionsView.ShowIndicator = false;
            this.gridViewMain.PaintStyleName = "Flat";
            this.gridViewMain.RowCellStyle += new DevExpress.XtraGrid.Views.Grid.RowCellStyleEventHandler(this.gridViewMain_RowCellStyle);
            this.gridViewMain.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gridViewMain_FocusedRowChanged);
            // 
            // colNAME_TEXT
            // 
            resources.ApplyResources(this.colNAME_TEXT, "colNAME_TEXT");
            this.colNAME_TEXT.FieldName = "NAME_TEXT";
            this.colNAME_TEXT.Name = "colNAME_TEXT";
            this.colNAME_TEXT.OptionsColumn.AllowEdit = false;
            this.colNAME_TEXT.OptionsColumn.AllowFocus = false;
            this.colNAME_TEXT.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.colNAME_TEXT.OptionsColumn.AllowMove = false;
            this.colNAME_TEXT.OptionsColumn.AllowSize = false;
            this.colNAME_TEXT.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colNAME_TEXT.OptionsColumn.ShowInCustomizationForm = false;
            this.colNAME_TEXT.OptionsFilter.AllowFilter = false;
            // 
            // colCHECKED_BY_USER
            // 
            resources.ApplyResources(this.colCHECKED_BY_USER, "colCHECKED_BY_USER");
            this.colCHECKED_BY_USER.FieldName = "CHECKED_BY_USER";
            this.colCHECKED_BY_USER.Name = "colCHECKED_BY_USER";
            this.colCHECKED_BY_USER.OptionsColumn.AllowEdit = false;
            this.colCHECKED_BY_USER.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.colCHECKED_BY_USER.OptionsColumn.AllowMove = false;
            this.colCHECKED_BY_USER.OptionsColumn.AllowSize = false;
            this.colCHECKED_BY_USER.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colCHECKED_BY_USER.OptionsColumn.ShowInCustomizationForm = false;
            this.colCHECKED_BY_USER.OptionsFilter.AllowFilter = false;
            // 
            // colCHECKED_BY_GROUP
            // 
            resources.ApplyResources(this.colCHECKED_BY_GROUP, "colCHECKED_BY_GROUP");
            this.colCHECKED_BY_GROUP.FieldName = "CHECKED_BY_GROUP";
            this.colCHECKED_BY_GROUP.Name = "colCHECKED_BY_GROUP";
            this.colCHECKED_BY_GROUP.OptionsColumn.AllowEdit = false;
            this.colCHECKED_BY_GROUP.OptionsColumn.AllowFocus = false;
            this.colCHECKED_BY_GROUP.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.colCHECKED_BY_GROUP.OptionsColumn.AllowMove = false;
            this.colCHECKED_BY_GROUP.OptionsColumn.AllowSize = false;
            this.colCHECKED_BY_GROUP.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colCHECKED_BY_GROUP.OptionsColumn.ShowInCustomizationForm = false;
            this.colCHECKED_BY_GROUP.OptionsFilter.AllowFilter = false;
            // 
            // dataSet
            // 
            this.dataSet.DataSetName = "NewDataSet";
            this.dataSet.Locale = new System.Globalization.CultureInfo("cs-CZ");
            this.dataSet.Tables.AddRange(new System.Data.DataTable[] {
            this.tablePerms});
            // 
            // tablePerms
            // 
            this.tablePerms.Columns.AddRange(new System.Data.DataColumn[] {
            this.colPerms_PERM_NAME,
            this.colPerms_CHECKED_BY_OTHER,
            this.colPerms_CHECKED,
            this.colPerms_PERM_FULL_IDENTIFIER,
            this.colPerms_DESCRIPTION,
            this.colPerms_PRIORITY,
            this.colPerms_NAME_TEXT,
            this.colPerms_STYLE});
            this.tablePerms.TableName = "Perms";
            // 
            // colPerms_PERM_NAME
            // 
            this.colPerms_PERM_NAME.Caption = "Název práva";
            this.colPerms_PERM_NAME.ColumnName = "NAME";
            // 
            // colPerms_CHECKED_BY_OTHER
            // 
            this.colPerms_CHECKED_BY_OTHER.Caption = "Povoleno skupinou";
            this.colPerms_CHECKED_BY_OTHER.ColumnName = "CHECKED_BY_GROUP";
            this.colPerms_CHECKED_BY_OTHER.DataType = typeof(bool);
            // 
            // colPerms_CHECKED
            // 
            this.colPerms_CHECKED.Caption = "Povoleno";
            this.colPerms_CHECKED.ColumnName = "CHECKED_BY_USER";
            this.colPerms_CHECKED.DataType = typeof(bool);
            // 
            // colPerms_PERM_FULL_IDENTIFIER
            // 
            this.colPerms_PERM_FULL_IDENTIFIER.ColumnName = "PERM_FULL_IDENTIFIER";
            // 
            // colPerms_DESCRIPTION
            // 
            this.colPerms_DESCRIPTION.ColumnName = "DESCRIPTION";
            // 
            // colPerms_PRIORITY
            // 
            this.colPerms_PRIORITY.ColumnName = "PRIORITY";
            this.colPerms_PRIORITY.DataType = typeof(int);
            // 
            // colPerms_NAME_TEXT
            // 
            this.colPerms_NAME_TEXT.ColumnName = "NAME_TEXT";
            // 
            // colPerms_STYLE
            // 
            this.colPerms_STYLE.ColumnName = "STYLE";
            // 
            // getPermGroupQuery
            // 
            this.getPermGroupQuery.Action = "get_perm_group";
            this.getPermGroupQuery.Lines = new string[0];
            this.getPermGroupQuery.ModuleProvider = this.moduleIndex.ModuleUsersManager;
            this.getPermGroupQuery.OutDataTable = this.tablePerms;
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
            // btnRefresh
            // 
            resources.ApplyResources(this.btnRefresh, "btnRefresh");
            this.btnRefresh.Id = 0;
            this.btnRefresh.ImageIndex = 0;
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnRefresh_ItemClick);
            // 
            // popupMenuGrid
            // 
            this.popupMenuGrid.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.btnRefresh)});
            this.popupMenuGrid.Manager = this.barManager;
            this.popupMenuGrid.Name = "popupMenuGrid";
            // 
            // setPerm
            // 
            this.setPerm.Action = "set_perm";
            this.setPerm.ErrorHandling = Centaur.Client.CentaurErrorHandling.Disabled;
            this.setPerm.Lines = new string[0];
            this.setPerm.ModuleProvider = this.moduleIndex.ModuleUsersManager;
            // 
            // colSTYLE
            // 
            resources.ApplyResources(this.colSTYLE, "colSTYLE");
            this.colSTYLE.Name = "colSTYLE";
            this.colSTYLE.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // panel_Description
            // 
            this.panel_Description.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("panel_Description.Appearance.BackColor")));
            this.panel_Description.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("panel_Description.Appearance.ForeColor")));
            this.panel_Description.Appearance.Options.UseBackColor = true;
            this.panel_Description.Appearance.Options.UseForeColor = true;
            this.panel_Description.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.panel_Description.Controls.Add(this.label_Description);
            resources.ApplyResources(this.panel_Description, "panel_Description");
            this.panel_Description.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.panel_Description.LookAndFeel.UseDefaultLookAndFeel = false;
            this.panel_Description.Name = "panel_Description";
            // 
            // label_Description
            // 
            this.label_Description.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            resources.ApplyResources(this.label_Description, "label_Description");
            this.label_Description.ForeColor = System.Drawing.Color.Black;
            this.label_Description.Name = "label_Description";
            // 
            // splitter1
            // 
            this.splitter1.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            resources.ApplyResources(this.splitter1, "splitter1");
            this.splitter1.Name = "splitter1";
            this.splitter1.TabStop = false;
            // 
            // localizable
            // 
            this.localizable.Strings.Add(this.Lang_PermChangeError);
            // 
            // Lang_PermChangeError
            // 
            resources.ApplyResources(this.Lang_PermChangeError, "Lang_PermChangeError");
            // 
            // UserPermsList
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.splitter1);
            this.Controls.Add(this.gridControl);
            this.Controls.Add(this.panel_Description);
            this.Controls.Add(this.barDockControl3);
            this.Controls.Add(this.barDockControl4);
            this.Controls.Add(this.barDockControl2);
            this.Controls.Add(this.barDockControl1);
            this.Name = "UserPermsList";
            this.OnStateRead += new Tortadex.Application.OnStateReadHandler(this.UserPermsList_OnStateRead);
            this.OnStateWrite += new Tortadex.Application.OnStateWriteHandler(this.UserPermsList_OnStateWrite);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewMain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataSet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tablePerms)).EndInit();
            // bindingSource: bound once the data set holds its table (after EndInit), since Mono's
            // BindingSource resolves DataMember and Sort at once
            this.bindingSource.AllowNew = false;
            this.bindingSource.DataMember = "Perms";
            this.bindingSource.DataSource = this.dataSet;
            this.bindingSource.Sort = "PRIORITY desc, NAME";
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panel_Description)).EndInit();
            this.panel_Description.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraGrid.GridControl gridControl;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewMain;
        private System.Data.DataSet dataSet;
        private System.Data.DataTable tablePerms;
        private System.Data.DataColumn colPerms_PERM_NAME;
        private System.Data.DataColumn colPerms_CHECKED_BY_OTHER;
        private System.Data.DataColumn colPerms_CHECKED;
        private System.Data.DataColumn colPerms_PERM_FULL_IDENTIFIER;
        private ModuleIndex moduleIndex;
        private DevExpress.XtraGrid.Columns.GridColumn colNAME_TEXT;
        private DevExpress.XtraGrid.Columns.GridColumn colCHECKED_BY_GROUP;
        private Centaur.Client.Qx.CentaurDataQuery getPermGroupQuery;
        private DevExpress.XtraBars.BarManager barManager;
        private DevExpress.XtraBars.BarDockControl barDockControl1;
        private DevExpress.XtraBars.BarDockControl barDockControl2;
        private DevExpress.XtraBars.BarDockControl barDockControl3;
        private DevExpress.XtraBars.BarDockControl barDockControl4;
        private DevExpress.XtraBars.BarButtonItem btnRefresh;
        private DevExpress.XtraBars.PopupMenu popupMenuGrid;
        private Centaur.Client.CentaurParamsService setPerm;
        private DevExpress.XtraGrid.Columns.GridColumn colCHECKED_BY_USER;
        private DevExpress.XtraEditors.PanelControl panel_Description;
        private System.Windows.Forms.Label label_Description;
        private System.Data.DataColumn colPerms_DESCRIPTION;
        private System.Data.DataColumn colPerms_PRIORITY;
        private System.Windows.Forms.BindingSource bindingSource;
        private System.Windows.Forms.Splitter splitter1;
        private System.Data.DataColumn colPerms_NAME_TEXT;
        private System.Data.DataColumn colPerms_STYLE;
        private DevExpress.XtraGrid.Columns.GridColumn colSTYLE;
        private Zenrilin.Windows.Forms.LocalizableStringsControl localizable;
        private Zenrilin.Windows.Forms.LocalizableString Lang_PermChangeError;
        private Zenrilin.Windows.Forms.LocalizableStringsControl localizableStringsControl1;
    }
}

#pragma warning restore 1591
