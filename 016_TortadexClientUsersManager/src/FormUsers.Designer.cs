namespace Tortadex.Client.UsersManager
{
    partial class FormUsers
    {
        /// <summary>
        /// Vyžaduje se proměnná návrháře.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Uvolněte všechny používané prostředky.
        /// </summary>
        /// <param name="disposing">hodnota true, když by se měl spravovaný prostředek odstranit; jinak false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Kód generovaný Návrhářem Windows Form

        /// <summary>
        /// Metoda vyžadovaná pro podporu Návrháře - neupravovat
        /// obsah této metody v editoru kódu.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormUsers));
            this.moduleIndex = new Tortadex.Client.UsersManager.ModuleIndex();
            this.tableGrid = new System.Data.DataTable();
            this.tableGrid_ID = new System.Data.DataColumn();
            this.tableGrid_NAME = new System.Data.DataColumn();
            this.tableGrid_NOTE = new System.Data.DataColumn();
            this.dataColumn1 = new System.Data.DataColumn();
            this.dataColumn2 = new System.Data.DataColumn();
            this.dataColumn3 = new System.Data.DataColumn();
            this.dataColumn4 = new System.Data.DataColumn();
            this.dsGrid = new System.Data.DataSet();
            this.gridControl = new DevExpress.XtraGrid.GridControl();
            this.gridViewMain = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colLOGIN_NAME = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colUSER_NAME = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colUSER_TYPE_NAME = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colBLOCKED = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemCheckEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.repositoryItemCheckEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.barManager = new Zenrilin.Windows.Forms.DevExpress.BarManager(this.components);
            this.bar1 = new DevExpress.XtraBars.Bar();
            this.btnRefresh = new DevExpress.XtraBars.BarButtonItem();
            this.barEdit_UserTypes = new DevExpress.XtraBars.BarEditItem();
            this.repositoryItemComboBox1 = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.btnEdit = new DevExpress.XtraBars.BarButtonItem();
            this.barDockControl1 = new DevExpress.XtraBars.BarDockControl();
            this.barDockControl2 = new DevExpress.XtraBars.BarDockControl();
            this.barDockControl3 = new DevExpress.XtraBars.BarDockControl();
            this.barDockControl4 = new DevExpress.XtraBars.BarDockControl();
            this.btnInsertUser = new DevExpress.XtraBars.BarButtonItem();
            this.btnChangePassword = new DevExpress.XtraBars.BarButtonItem();
            this.btnInsertGroup = new DevExpress.XtraBars.BarButtonItem();
            this.btnBlockAccount = new DevExpress.XtraBars.BarButtonItem();
            this.btn_DeleteAccount = new DevExpress.XtraBars.BarButtonItem();
            this.btnEditPerms = new DevExpress.XtraBars.BarButtonItem();
            this.btnUserGroupsEdit = new DevExpress.XtraBars.BarButtonItem();
            this.smenu_Top = new DevExpress.XtraBars.BarSubItem();
            this.barPassToClipboard = new DevExpress.XtraBars.BarButtonItem();
            this.repositoryItemTextEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.repositoryItemTextEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.popupGrid = new DevExpress.XtraBars.PopupMenu(this.components);
            this.getAccountsListQuery = new Centaur.Client.Qx.CentaurDataQuery(this.components);
            this.getAccountInfo = new Centaur.Client.CentaurParamsService(this.components);
            this.accountSetBlocked = new Centaur.Client.CentaurParamsService(this.components);
            this.accountDelete = new Centaur.Client.CentaurParamsService(this.components);
            this.getAccountPass = new Centaur.Client.CentaurParamsService(this.components);
            this.localizable = new Zenrilin.Windows.Forms.LocalizableStringsControl();
            this.Lang_TextBasic = new Zenrilin.Windows.Forms.LocalizableString();
            this.Lang_TextCustom = new Zenrilin.Windows.Forms.LocalizableString();
            this.Lang_Group = new Zenrilin.Windows.Forms.LocalizableString();
            this.Lang_User = new Zenrilin.Windows.Forms.LocalizableString();
            this.Lang_NothingToEdit = new Zenrilin.Windows.Forms.LocalizableString();
            this.Lang_UnblockAccount = new Zenrilin.Windows.Forms.LocalizableString();
            this.Lang_BlockAccount = new Zenrilin.Windows.Forms.LocalizableString();
            this.Lang_BlockChangeError = new Zenrilin.Windows.Forms.LocalizableString();
            this.Lang_Query = new Zenrilin.Windows.Forms.LocalizableString();
            this.Lang_ConfirmAccountDelete = new Zenrilin.Windows.Forms.LocalizableString();
            this.Lang_AccountDeleteError = new Zenrilin.Windows.Forms.LocalizableString();
            ((System.ComponentModel.ISupportInitialize)(this.tableGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewMain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupGrid)).BeginInit();
            this.SuspendLayout();
            // 
            // tableGrid
            // 
            this.tableGrid.Columns.AddRange(new System.Data.DataColumn[] {
            this.tableGrid_ID,
            this.tableGrid_NAME,
            this.tableGrid_NOTE,
            this.dataColumn1,
            this.dataColumn2,
            this.dataColumn3,
            this.dataColumn4});
            this.tableGrid.TableName = "Grid";
            // 
            // tableGrid_ID
            // 
            this.tableGrid_ID.ColumnName = "ID";
            this.tableGrid_ID.DataType = typeof(int);
            // 
            // tableGrid_NAME
            // 
            this.tableGrid_NAME.ColumnName = "LOGIN_NAME";
            this.tableGrid_NAME.MaxLength = 50;
            // 
            // tableGrid_NOTE
            // 
            this.tableGrid_NOTE.ColumnName = "USER_NAME";
            this.tableGrid_NOTE.MaxLength = 50;
            // 
            // dataColumn1
            // 
            this.dataColumn1.ColumnName = "USER_TYPE";
            this.dataColumn1.MaxLength = 1;
            // 
            // dataColumn2
            // 
            this.dataColumn2.ColumnName = "UID";
            // 
            // dataColumn3
            // 
            this.dataColumn3.ColumnName = "BLOCKED";
            this.dataColumn3.DataType = typeof(bool);
            // 
            // dataColumn4
            // 
            this.dataColumn4.ColumnName = "USER_TYPE_NAME";
            // 
            // dsGrid
            // 
            this.dsGrid.DataSetName = "dsGrid";
            this.dsGrid.Locale = new System.Globalization.CultureInfo("cs-CZ");
            this.dsGrid.Tables.AddRange(new System.Data.DataTable[] {
            this.tableGrid});
            // 
            // gridControl
            // 
            this.gridControl.Cursor = System.Windows.Forms.Cursors.Default;
            this.gridControl.DataSource = this.tableGrid;
            resources.ApplyResources(this.gridControl, "gridControl");
            // 
            // gridControl.EmbeddedNavigator
            // 
            this.gridControl.EmbeddedNavigator.Buttons.Append.Visible = false;
            this.gridControl.EmbeddedNavigator.Buttons.CancelEdit.Visible = false;
            this.gridControl.EmbeddedNavigator.Buttons.Edit.Visible = false;
            this.gridControl.EmbeddedNavigator.Buttons.EndEdit.Visible = false;
            this.gridControl.EmbeddedNavigator.Buttons.Remove.Visible = false;
            this.gridControl.EmbeddedNavigator.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.gridControl.MainView = this.gridViewMain;
            this.gridControl.Name = "gridControl";
            this.gridControl.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemCheckEdit1,
            this.repositoryItemCheckEdit2});
            this.gridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewMain});
            this.gridControl.DoubleClick += new System.EventHandler(this.gridControl_DoubleClick);
            this.gridControl.MouseUp += new System.Windows.Forms.MouseEventHandler(this.gridControl_MouseUp);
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
            this.colLOGIN_NAME,
            this.colUSER_NAME,
            this.colUSER_TYPE_NAME,
            this.colBLOCKED});
            this.gridViewMain.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.gridViewMain.GridControl = this.gridControl;
            this.gridViewMain.Name = "gridViewMain";
            this.gridViewMain.OptionsBehavior.AllowIncrementalSearch = true;
            this.gridViewMain.OptionsBehavior.Editable = false;
            this.gridViewMain.OptionsView.ColumnAutoWidth = false;
            this.gridViewMain.OptionsView.ShowGroupPanel = false;
            this.gridViewMain.PaintStyleName = "Flat";
            this.gridViewMain.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.colLOGIN_NAME, DevExpress.Data.ColumnSortOrder.Ascending)});
            this.gridViewMain.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gridViewMain_KeyDown);
            // 
            // colLOGIN_NAME
            // 
            resources.ApplyResources(this.colLOGIN_NAME, "colLOGIN_NAME");
            this.colLOGIN_NAME.FieldName = "LOGIN_NAME";
            this.colLOGIN_NAME.Name = "colLOGIN_NAME";
            this.colLOGIN_NAME.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.colLOGIN_NAME.OptionsColumn.AllowMove = false;
            this.colLOGIN_NAME.OptionsColumn.ShowInCustomizationForm = false;
            this.colLOGIN_NAME.OptionsFilter.AllowFilter = false;
            // 
            // colUSER_NAME
            // 
            resources.ApplyResources(this.colUSER_NAME, "colUSER_NAME");
            this.colUSER_NAME.FieldName = "USER_NAME";
            this.colUSER_NAME.Name = "colUSER_NAME";
            this.colUSER_NAME.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.colUSER_NAME.OptionsColumn.AllowMove = false;
            this.colUSER_NAME.OptionsColumn.ShowInCustomizationForm = false;
            this.colUSER_NAME.OptionsFilter.AllowFilter = false;
            // 
            // colUSER_TYPE_NAME
            // 
            resources.ApplyResources(this.colUSER_TYPE_NAME, "colUSER_TYPE_NAME");
            this.colUSER_TYPE_NAME.FieldName = "USER_TYPE_NAME";
            this.colUSER_TYPE_NAME.Name = "colUSER_TYPE_NAME";
            this.colUSER_TYPE_NAME.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.colUSER_TYPE_NAME.OptionsColumn.AllowMove = false;
            this.colUSER_TYPE_NAME.OptionsColumn.ShowInCustomizationForm = false;
            this.colUSER_TYPE_NAME.OptionsFilter.AllowFilter = false;
            // 
            // colBLOCKED
            // 
            resources.ApplyResources(this.colBLOCKED, "colBLOCKED");
            this.colBLOCKED.ColumnEdit = this.repositoryItemCheckEdit2;
            this.colBLOCKED.FieldName = "BLOCKED";
            this.colBLOCKED.Name = "colBLOCKED";
            this.colBLOCKED.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.colBLOCKED.OptionsColumn.AllowMove = false;
            this.colBLOCKED.OptionsColumn.ShowInCustomizationForm = false;
            this.colBLOCKED.OptionsFilter.AllowFilter = false;
            // 
            // repositoryItemCheckEdit2
            // 
            resources.ApplyResources(this.repositoryItemCheckEdit2, "repositoryItemCheckEdit2");
            this.repositoryItemCheckEdit2.Name = "repositoryItemCheckEdit2";
            // 
            // repositoryItemCheckEdit1
            // 
            resources.ApplyResources(this.repositoryItemCheckEdit1, "repositoryItemCheckEdit1");
            this.repositoryItemCheckEdit1.Name = "repositoryItemCheckEdit1";
            this.repositoryItemCheckEdit1.ValueChecked = "Y";
            this.repositoryItemCheckEdit1.ValueUnchecked = "N";
            // 
            // barManager
            // 
            this.barManager.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.bar1});
            this.barManager.Controller = this.moduleIndex.SharedResources.BarAndDockingControllerMain;
            this.barManager.DockControls.Add(this.barDockControl1);
            this.barManager.DockControls.Add(this.barDockControl2);
            this.barManager.DockControls.Add(this.barDockControl3);
            this.barManager.DockControls.Add(this.barDockControl4);
            this.barManager.Form = this;
            this.barManager.HideBarsWhenMerging = false;
            this.barManager.Images = this.moduleIndex.SharedResources.SharedImages;
            this.barManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.btnEdit,
            this.btnInsertUser,
            this.btnRefresh,
            this.barEdit_UserTypes,
            this.btnChangePassword,
            this.btnInsertGroup,
            this.btnBlockAccount,
            this.btn_DeleteAccount,
            this.btnEditPerms,
            this.btnUserGroupsEdit,
            this.smenu_Top,
            this.barPassToClipboard});
            this.barManager.MaxItemId = 13;
            this.barManager.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemTextEdit1,
            this.repositoryItemTextEdit2,
            this.repositoryItemComboBox1});
            // 
            // bar1
            // 
            this.bar1.BarAppearance.Normal.BackColor = ((System.Drawing.Color)(resources.GetObject("bar1.BarAppearance.Normal.BackColor")));
            this.bar1.BarName = "menu";
            this.bar1.CanDockStyle = DevExpress.XtraBars.BarCanDockStyle.Top;
            this.bar1.DockCol = 0;
            this.bar1.DockRow = 0;
            this.bar1.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.bar1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.btnRefresh),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.Width, this.barEdit_UserTypes, "", true, true, true, 142),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnEdit, true)});
            this.bar1.OptionsBar.AllowQuickCustomization = false;
            this.bar1.OptionsBar.DisableClose = true;
            this.bar1.OptionsBar.DisableCustomization = true;
            this.bar1.OptionsBar.UseWholeRow = true;
            resources.ApplyResources(this.bar1, "bar1");
            // 
            // btnRefresh
            // 
            resources.ApplyResources(this.btnRefresh, "btnRefresh");
            this.btnRefresh.Id = 2;
            this.btnRefresh.ImageIndex = 0;
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnRefresh_ItemClick);
            // 
            // barEdit_UserTypes
            // 
            resources.ApplyResources(this.barEdit_UserTypes, "barEdit_UserTypes");
            this.barEdit_UserTypes.Edit = this.repositoryItemComboBox1;
            this.barEdit_UserTypes.EditValue = "Uživatelé a skupiny";
            this.barEdit_UserTypes.Id = 3;
            this.barEdit_UserTypes.Name = "barEdit_UserTypes";
            this.barEdit_UserTypes.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.Caption;
            this.barEdit_UserTypes.EditValueChanged += new System.EventHandler(this.barEdit_UserTypes_EditValueChanged);
            // 
            // repositoryItemComboBox1
            // 
            resources.ApplyResources(this.repositoryItemComboBox1, "repositoryItemComboBox1");
            this.repositoryItemComboBox1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repositoryItemComboBox1.Buttons"))))});
            this.repositoryItemComboBox1.DropDownRows = 3;
            this.repositoryItemComboBox1.Items.AddRange(new object[] {
            resources.GetString("repositoryItemComboBox1.Items"),
            resources.GetString("repositoryItemComboBox1.Items1"),
            resources.GetString("repositoryItemComboBox1.Items2")});
            this.repositoryItemComboBox1.Name = "repositoryItemComboBox1";
            this.repositoryItemComboBox1.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            // 
            // btnEdit
            // 
            resources.ApplyResources(this.btnEdit, "btnEdit");
            this.btnEdit.Id = 0;
            this.btnEdit.ImageIndex = 2;
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.btnEdit.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnEdit_ItemClick);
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
            // btnInsertUser
            // 
            resources.ApplyResources(this.btnInsertUser, "btnInsertUser");
            this.btnInsertUser.Id = 1;
            this.btnInsertUser.ImageIndex = 1;
            this.btnInsertUser.Name = "btnInsertUser";
            this.btnInsertUser.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.btnInsertUser.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnInsert_ItemClick);
            // 
            // btnChangePassword
            // 
            resources.ApplyResources(this.btnChangePassword, "btnChangePassword");
            this.btnChangePassword.Id = 5;
            this.btnChangePassword.Name = "btnChangePassword";
            this.btnChangePassword.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bar_ChangePassword_ItemClick);
            // 
            // btnInsertGroup
            // 
            resources.ApplyResources(this.btnInsertGroup, "btnInsertGroup");
            this.btnInsertGroup.Id = 6;
            this.btnInsertGroup.Name = "btnInsertGroup";
            this.btnInsertGroup.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnInsertGroup_ItemClick);
            // 
            // btnBlockAccount
            // 
            resources.ApplyResources(this.btnBlockAccount, "btnBlockAccount");
            this.btnBlockAccount.Id = 7;
            this.btnBlockAccount.Name = "btnBlockAccount";
            this.btnBlockAccount.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnBlockAccount_ItemClick);
            // 
            // btn_DeleteAccount
            // 
            resources.ApplyResources(this.btn_DeleteAccount, "btn_DeleteAccount");
            this.btn_DeleteAccount.Id = 8;
            this.btn_DeleteAccount.ImageIndex = 4;
            this.btn_DeleteAccount.Name = "btn_DeleteAccount";
            this.btn_DeleteAccount.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btn_DeleteAccount_ItemClick);
            // 
            // btnEditPerms
            // 
            resources.ApplyResources(this.btnEditPerms, "btnEditPerms");
            this.btnEditPerms.Id = 9;
            this.btnEditPerms.ImageIndex = 18;
            this.btnEditPerms.Name = "btnEditPerms";
            this.btnEditPerms.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnEditPerms_ItemClick);
            // 
            // btnUserGroupsEdit
            // 
            resources.ApplyResources(this.btnUserGroupsEdit, "btnUserGroupsEdit");
            this.btnUserGroupsEdit.Id = 10;
            this.btnUserGroupsEdit.ImageIndex = 13;
            this.btnUserGroupsEdit.Name = "btnUserGroupsEdit";
            this.btnUserGroupsEdit.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnUserGroupsEdit_ItemClick);
            // 
            // smenu_Top
            // 
            resources.ApplyResources(this.smenu_Top, "smenu_Top");
            this.smenu_Top.Id = 11;
            this.smenu_Top.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.btnInsertUser),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnInsertGroup),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnEdit, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnEditPerms),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnChangePassword),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnBlockAccount, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.btn_DeleteAccount)});
            this.smenu_Top.Name = "smenu_Top";
            // 
            // barPassToClipboard
            // 
            resources.ApplyResources(this.barPassToClipboard, "barPassToClipboard");
            this.barPassToClipboard.Id = 12;
            this.barPassToClipboard.Name = "barPassToClipboard";
            this.barPassToClipboard.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barPassToClipboard_ItemClick);
            // 
            // repositoryItemTextEdit1
            // 
            resources.ApplyResources(this.repositoryItemTextEdit1, "repositoryItemTextEdit1");
            this.repositoryItemTextEdit1.Name = "repositoryItemTextEdit1";
            // 
            // repositoryItemTextEdit2
            // 
            resources.ApplyResources(this.repositoryItemTextEdit2, "repositoryItemTextEdit2");
            this.repositoryItemTextEdit2.Name = "repositoryItemTextEdit2";
            // 
            // popupGrid
            // 
            this.popupGrid.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.btnEditPerms),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnUserGroupsEdit),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnEdit),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnBlockAccount),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnChangePassword),
            new DevExpress.XtraBars.LinkPersistInfo(this.barPassToClipboard),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnInsertUser, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnInsertGroup),
            new DevExpress.XtraBars.LinkPersistInfo(this.btn_DeleteAccount, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnRefresh, true)});
            this.popupGrid.Manager = this.barManager;
            this.popupGrid.Name = "popupGrid";
            // 
            // getAccountsListQuery
            // 
            this.getAccountsListQuery.Action = "get_accounts_list";
            this.getAccountsListQuery.Lines = new string[0];
            this.getAccountsListQuery.ModuleProvider = this.moduleIndex.ModuleUsersManager;
            this.getAccountsListQuery.OutDataTable = this.tableGrid;
            // 
            // getAccountInfo
            // 
            this.getAccountInfo.Action = "get_account_info";
            this.getAccountInfo.Lines = new string[0];
            this.getAccountInfo.ModuleProvider = this.moduleIndex.ModuleUsersManager;
            // 
            // accountSetBlocked
            // 
            this.accountSetBlocked.Action = "account_set_blocked";
            this.accountSetBlocked.Lines = new string[0];
            this.accountSetBlocked.ModuleProvider = this.moduleIndex.ModuleUsersManager;
            // 
            // accountDelete
            // 
            this.accountDelete.Action = "account_delete";
            this.accountDelete.Lines = new string[0];
            this.accountDelete.ModuleProvider = this.moduleIndex.ModuleUsersManager;
            // 
            // getAccountPass
            // 
            this.getAccountPass.Action = "get_account_pass";
            this.getAccountPass.Lines = new string[0];
            this.getAccountPass.ModuleProvider = this.moduleIndex.ModuleUsersManager;
            // 
            // localizable
            // 
            this.localizable.Strings.Add(this.Lang_TextBasic);
            this.localizable.Strings.Add(this.Lang_TextCustom);
            this.localizable.Strings.Add(this.Lang_Group);
            this.localizable.Strings.Add(this.Lang_User);
            this.localizable.Strings.Add(this.Lang_NothingToEdit);
            this.localizable.Strings.Add(this.Lang_UnblockAccount);
            this.localizable.Strings.Add(this.Lang_BlockAccount);
            this.localizable.Strings.Add(this.Lang_BlockChangeError);
            this.localizable.Strings.Add(this.Lang_Query);
            this.localizable.Strings.Add(this.Lang_ConfirmAccountDelete);
            this.localizable.Strings.Add(this.Lang_AccountDeleteError);
            // 
            // Lang_TextBasic
            // 
            resources.ApplyResources(this.Lang_TextBasic, "Lang_TextBasic");
            // 
            // Lang_TextCustom
            // 
            resources.ApplyResources(this.Lang_TextCustom, "Lang_TextCustom");
            // 
            // Lang_Group
            // 
            resources.ApplyResources(this.Lang_Group, "Lang_Group");
            // 
            // Lang_User
            // 
            resources.ApplyResources(this.Lang_User, "Lang_User");
            // 
            // Lang_NothingToEdit
            // 
            resources.ApplyResources(this.Lang_NothingToEdit, "Lang_NothingToEdit");
            // 
            // Lang_UnblockAccount
            // 
            resources.ApplyResources(this.Lang_UnblockAccount, "Lang_UnblockAccount");
            // 
            // Lang_BlockAccount
            // 
            resources.ApplyResources(this.Lang_BlockAccount, "Lang_BlockAccount");
            // 
            // Lang_BlockChangeError
            // 
            resources.ApplyResources(this.Lang_BlockChangeError, "Lang_BlockChangeError");
            // 
            // Lang_Query
            // 
            resources.ApplyResources(this.Lang_Query, "Lang_Query");
            // 
            // Lang_ConfirmAccountDelete
            // 
            resources.ApplyResources(this.Lang_ConfirmAccountDelete, "Lang_ConfirmAccountDelete");
            // 
            // Lang_AccountDeleteError
            // 
            resources.ApplyResources(this.Lang_AccountDeleteError, "Lang_AccountDeleteError");
            // 
            // FormUsers
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.gridControl);
            this.Controls.Add(this.barDockControl3);
            this.Controls.Add(this.barDockControl4);
            this.Controls.Add(this.barDockControl2);
            this.Controls.Add(this.barDockControl1);
            this.Name = "FormUsers";
            this.RemeberPosition = true;
            this.RemeberSize = true;
            this.Load += new System.EventHandler(this.this_form_Load);
            ((System.ComponentModel.ISupportInitialize)(this.tableGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewMain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupGrid)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Data.DataTable tableGrid;
        private System.Data.DataSet dsGrid;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit1;
        private DevExpress.XtraGrid.GridControl gridControl;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewMain;
        private Zenrilin.Windows.Forms.DevExpress.BarManager barManager;
        private DevExpress.XtraBars.BarDockControl barDockControl1;
        private DevExpress.XtraBars.BarDockControl barDockControl2;
        private DevExpress.XtraBars.BarDockControl barDockControl3;
        private DevExpress.XtraBars.BarDockControl barDockControl4;
        private DevExpress.XtraBars.Bar bar1;
        private DevExpress.XtraBars.BarButtonItem btnEdit;
        private DevExpress.XtraBars.BarButtonItem btnRefresh;
        private System.Data.DataColumn tableGrid_ID;
        private System.Data.DataColumn tableGrid_NAME;
        private System.Data.DataColumn tableGrid_NOTE;
        private DevExpress.XtraBars.PopupMenu popupGrid;
        private DevExpress.XtraGrid.Columns.GridColumn colLOGIN_NAME;
        private DevExpress.XtraGrid.Columns.GridColumn colUSER_NAME;
        private DevExpress.XtraGrid.Columns.GridColumn colUSER_TYPE_NAME;
        private DevExpress.XtraBars.BarEditItem barEdit_UserTypes;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBox1;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit1;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit2;
        private ModuleIndex moduleIndex;
        private DevExpress.XtraBars.BarButtonItem btnInsertUser;
        private DevExpress.XtraBars.BarButtonItem btnInsertGroup;
        private System.Data.DataColumn dataColumn1;
        private DevExpress.XtraBars.BarButtonItem btnChangePassword;
        private System.Data.DataColumn dataColumn2;
        private System.Data.DataColumn dataColumn3;
        private DevExpress.XtraBars.BarButtonItem btnBlockAccount;
        private DevExpress.XtraGrid.Columns.GridColumn colBLOCKED;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit2;
        private Centaur.Client.Qx.CentaurDataQuery getAccountsListQuery;
        private Centaur.Client.CentaurParamsService getAccountInfo;
        private Centaur.Client.CentaurParamsService accountSetBlocked;
        private DevExpress.XtraBars.BarButtonItem btnEditPerms;
        private DevExpress.XtraBars.BarButtonItem btnUserGroupsEdit;
        private DevExpress.XtraBars.BarButtonItem btn_DeleteAccount;
        private Centaur.Client.CentaurParamsService accountDelete;
        private System.Data.DataColumn dataColumn4;
        private DevExpress.XtraBars.BarSubItem smenu_Top;
        private DevExpress.XtraBars.BarButtonItem barPassToClipboard;
        private Centaur.Client.CentaurParamsService getAccountPass;
        private Zenrilin.Windows.Forms.LocalizableStringsControl localizable;
        private Zenrilin.Windows.Forms.LocalizableString Lang_TextBasic;
        private Zenrilin.Windows.Forms.LocalizableString Lang_TextCustom;
        private Zenrilin.Windows.Forms.LocalizableString Lang_Group;
        private Zenrilin.Windows.Forms.LocalizableString Lang_User;
        private Zenrilin.Windows.Forms.LocalizableString Lang_NothingToEdit;
        private Zenrilin.Windows.Forms.LocalizableString Lang_UnblockAccount;
        private Zenrilin.Windows.Forms.LocalizableString Lang_BlockAccount;
        private Zenrilin.Windows.Forms.LocalizableString Lang_BlockChangeError;
        private Zenrilin.Windows.Forms.LocalizableString Lang_Query;
        private Zenrilin.Windows.Forms.LocalizableString Lang_ConfirmAccountDelete;
        private Zenrilin.Windows.Forms.LocalizableString Lang_AccountDeleteError;
    }
}
