namespace EasyWeb.Client.Components.Edits
{
    partial class EditSelectItemOfType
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EditSelectItemOfType));
            this.popupEdit = new DevExpress.XtraEditors.PopupContainerEdit();
            this.popupContainer = new DevExpress.XtraEditors.PopupContainerControl();
            this.gridControl = new DevExpress.XtraGrid.GridControl();
            this.tableItems = new System.Data.DataTable();
            this.dataColumn1 = new System.Data.DataColumn();
            this.dataColumn2 = new System.Data.DataColumn();
            this.dataColumn3 = new System.Data.DataColumn();
            this.dataColumn4 = new System.Data.DataColumn();
            this.dataColumn5 = new System.Data.DataColumn();
            this.gridViewMain = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colNAME = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colMODIFIED = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCREATED = new DevExpress.XtraGrid.Columns.GridColumn();
            this.Check = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.panelCanSelectNothing = new System.Windows.Forms.Panel();
            this.buttonRefresh = new System.Windows.Forms.Button();
            this.moduleIndex = new ModuleIndex();
            this.buttonSelectNull = new System.Windows.Forms.Button();
            this.dataSet = new System.Data.DataSet();
            this.tableViewLayoutStateManager = new Tortadex.CentaurClient.TableViewLayoutStateManager(this.components);
            this.csGetItems = new Centaur.Client.CentaurParamsService(this.components);
            this.localizable = new Zenrilin.Windows.Forms.LocalizableStringsControl();
            this.Lang_Unknown = new Zenrilin.Windows.Forms.LocalizableString();
            this.Lang_NotSelected = new Zenrilin.Windows.Forms.LocalizableString();
            ((System.ComponentModel.ISupportInitialize)(this.popupEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupContainer)).BeginInit();
            this.popupContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tableItems)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewMain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Check)).BeginInit();
            this.panelCanSelectNothing.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataSet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tableViewLayoutStateManager)).BeginInit();
            this.SuspendLayout();
            // 
            // popupEdit
            // 
            resources.ApplyResources(this.popupEdit, "popupEdit");
            this.popupEdit.Name = "popupEdit";
            this.popupEdit.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.popupEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("popupEdit.Properties.Buttons"))))});
            this.popupEdit.Properties.CloseUpKey = new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.Space);
            this.popupEdit.Properties.PopupControl = this.popupContainer;
            this.popupEdit.StyleController = this.moduleIndex.SharedResources.StyleControllerEdits;
            this.popupEdit.EditValueChanged += new System.EventHandler(this.popupEdit_EditValueChanged);
            // 
            // popupContainer
            // 
            this.popupContainer.Controls.Add(this.gridControl);
            this.popupContainer.Controls.Add(this.panelCanSelectNothing);
            resources.ApplyResources(this.popupContainer, "popupContainer");
            this.popupContainer.Name = "popupContainer";
            // 
            // gridControl
            // 
            this.gridControl.DataSource = this.tableItems;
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
            this.Check});
            this.gridControl.UseEmbeddedNavigator = true;
            this.gridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewMain});
            this.gridControl.DoubleClick += new System.EventHandler(this.gridControl_DoubleClick);
            // 
            // tableItems
            // 
            this.tableItems.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumn1,
            this.dataColumn2,
            this.dataColumn3,
            this.dataColumn4,
            this.dataColumn5});
            this.tableItems.TableName = "ItemsList";
            // 
            // dataColumn1
            // 
            this.dataColumn1.ColumnName = "Id";
            this.dataColumn1.DataType = typeof(System.Guid);
            // 
            // dataColumn2
            // 
            this.dataColumn2.ColumnName = "Name";
            // 
            // dataColumn3
            // 
            this.dataColumn3.ColumnName = "Path";
            // 
            // dataColumn4
            // 
            this.dataColumn4.ColumnName = "Modified";
            this.dataColumn4.DataType = typeof(System.DateTime);
            // 
            // dataColumn5
            // 
            this.dataColumn5.ColumnName = "Created";
            this.dataColumn5.DataType = typeof(System.DateTime);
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
            this.colNAME,
            this.colMODIFIED,
            this.colCREATED});
            this.gridViewMain.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.gridViewMain.GridControl = this.gridControl;
            this.gridViewMain.Name = "gridViewMain";
            this.gridViewMain.OptionsBehavior.AllowIncrementalSearch = true;
            this.gridViewMain.OptionsBehavior.Editable = false;
            this.gridViewMain.OptionsCustomization.AllowGroup = false;
            this.gridViewMain.OptionsLayout.StoreDataSettings = false;
            this.gridViewMain.OptionsLayout.StoreVisualOptions = false;
            this.gridViewMain.OptionsMenu.EnableColumnMenu = false;
            this.gridViewMain.OptionsMenu.EnableFooterMenu = false;
            this.gridViewMain.OptionsMenu.EnableGroupPanelMenu = false;
            this.gridViewMain.OptionsView.ColumnAutoWidth = false;
            this.gridViewMain.OptionsView.ShowGroupPanel = false;
            this.gridViewMain.PaintStyleName = "Flat";
            this.gridViewMain.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.colNAME, DevExpress.Data.ColumnSortOrder.Ascending)});
            this.gridViewMain.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gridViewMain_KeyDown);
            // 
            // colNAME
            // 
            resources.ApplyResources(this.colNAME, "colNAME");
            this.colNAME.FieldName = "Name";
            this.colNAME.Name = "colNAME";
            this.colNAME.OptionsFilter.AllowFilter = false;
            // 
            // colMODIFIED
            // 
            resources.ApplyResources(this.colMODIFIED, "colMODIFIED");
            this.colMODIFIED.DisplayFormat.FormatString = "G";
            this.colMODIFIED.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.colMODIFIED.FieldName = "Modified";
            this.colMODIFIED.Name = "colMODIFIED";
            this.colMODIFIED.OptionsFilter.AllowFilter = false;
            // 
            // colCREATED
            // 
            resources.ApplyResources(this.colCREATED, "colCREATED");
            this.colCREATED.DisplayFormat.FormatString = "G";
            this.colCREATED.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.colCREATED.FieldName = "Created";
            this.colCREATED.Name = "colCREATED";
            this.colCREATED.OptionsFilter.AllowFilter = false;
            // 
            // Check
            // 
            resources.ApplyResources(this.Check, "Check");
            this.Check.Name = "Check";
            this.Check.ValueChecked = "1";
            this.Check.ValueUnchecked = "0";
            // 
            // panelCanSelectNothing
            // 
            this.panelCanSelectNothing.BackColor = System.Drawing.Color.Silver;
            this.panelCanSelectNothing.Controls.Add(this.buttonRefresh);
            this.panelCanSelectNothing.Controls.Add(this.buttonSelectNull);
            resources.ApplyResources(this.panelCanSelectNothing, "panelCanSelectNothing");
            this.panelCanSelectNothing.Name = "panelCanSelectNothing";
            // 
            // buttonRefresh
            // 
            this.buttonRefresh.BackColor = System.Drawing.Color.LightGray;
            resources.ApplyResources(this.buttonRefresh, "buttonRefresh");
            this.buttonRefresh.ForeColor = System.Drawing.Color.Black;
            this.buttonRefresh.ImageList = this.moduleIndex.SharedResources.SharedImages;
            this.buttonRefresh.Name = "buttonRefresh";
            this.buttonRefresh.UseVisualStyleBackColor = false;
            this.buttonRefresh.Click += new System.EventHandler(this.buttonRefresh_Click);
            // 
            // buttonSelectNull
            // 
            this.buttonSelectNull.BackColor = System.Drawing.Color.LightGray;
            resources.ApplyResources(this.buttonSelectNull, "buttonSelectNull");
            this.buttonSelectNull.ForeColor = System.Drawing.Color.Black;
            this.buttonSelectNull.Name = "buttonSelectNull";
            this.buttonSelectNull.UseVisualStyleBackColor = false;
            this.buttonSelectNull.Click += new System.EventHandler(this.buttonSelectNull_Click);
            // 
            // dataSet
            // 
            this.dataSet.DataSetName = "Data";
            this.dataSet.Locale = new System.Globalization.CultureInfo("cs-CZ");
            this.dataSet.Tables.AddRange(new System.Data.DataTable[] {
            this.tableItems});
            // 
            // tableViewLayoutStateManager
            // 
            this.tableViewLayoutStateManager.GridView = this.gridViewMain;
            // 
            // csGetItems
            // 
            this.csGetItems.Action = "project_list_items_to_link";
            this.csGetItems.Lines = new string[0];
            this.csGetItems.ModuleProvider = this.moduleIndex.ModuleEasyWeb;
            // 
            // localizable
            // 
            this.localizable.Strings.Add(this.Lang_Unknown);
            this.localizable.Strings.Add(this.Lang_NotSelected);
            // 
            // Lang_Unknown
            // 
            resources.ApplyResources(this.Lang_Unknown, "Lang_Unknown");
            // 
            // Lang_NotSelected
            // 
            resources.ApplyResources(this.Lang_NotSelected, "Lang_NotSelected");
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.popupContainer);
            this.Controls.Add(this.popupEdit);
            this.Name = "EditSelectItemOfType";
            this.Load += new System.EventHandler(this.sel_Select_Load);
            ((System.ComponentModel.ISupportInitialize)(this.popupEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupContainer)).EndInit();
            this.popupContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tableItems)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewMain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Check)).EndInit();
            this.panelCanSelectNothing.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataSet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tableViewLayoutStateManager)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraGrid.GridControl gridControl;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewMain;
        private ModuleIndex moduleIndex;
        private DevExpress.XtraEditors.PopupContainerEdit popupEdit;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit Check;
        private System.Windows.Forms.Button buttonSelectNull;
        private System.Windows.Forms.Panel panelCanSelectNothing;
        private System.Windows.Forms.Button buttonRefresh;
        private DevExpress.XtraEditors.PopupContainerControl popupContainer;
        private System.Data.DataSet dataSet;
        private Centaur.Client.CentaurParamsService csGetItems;
        private System.Data.DataTable tableItems;
        private System.Data.DataColumn dataColumn1;
        private System.Data.DataColumn dataColumn2;
        private System.Data.DataColumn dataColumn3;
        private System.Data.DataColumn dataColumn4;
        private System.Data.DataColumn dataColumn5;
        private DevExpress.XtraGrid.Columns.GridColumn colNAME;
        private DevExpress.XtraGrid.Columns.GridColumn colMODIFIED;
        private DevExpress.XtraGrid.Columns.GridColumn colCREATED;
        private Tortadex.CentaurClient.TableViewLayoutStateManager tableViewLayoutStateManager;
        private Zenrilin.Windows.Forms.LocalizableStringsControl localizable;
        private Zenrilin.Windows.Forms.LocalizableString Lang_NotSelected;
        private Zenrilin.Windows.Forms.LocalizableString Lang_Unknown;
    }
}
