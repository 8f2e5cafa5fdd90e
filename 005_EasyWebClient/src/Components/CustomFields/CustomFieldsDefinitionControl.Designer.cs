namespace EasyWeb.Client.Components.CustomFields {
	partial class CustomFieldsDefinitionControl {
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CustomFieldsDefinitionControl));
			this.moduleIndex = new ModuleIndex();
			this.propertyGrid = new System.Windows.Forms.PropertyGrid();
			this.panelContainer = new System.Windows.Forms.Panel();
			this.panel = new System.Windows.Forms.Panel();
			this.gridControl = new DevExpress.XtraGrid.GridControl();
			this.gridViewMain = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.colEditType = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colDisplayFieldName = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colCaption = new DevExpress.XtraGrid.Columns.GridColumn();
			this.barManager = new Zenrilin.Windows.Forms.DevExpress.BarManager(this.components);
			this.toolBar = new DevExpress.XtraBars.Bar();
			this.btnInsert = new DevExpress.XtraBars.BarSubItem();
			this.barDockControl1 = new DevExpress.XtraBars.BarDockControl();
			this.barDockControl2 = new DevExpress.XtraBars.BarDockControl();
			this.barDockControl3 = new DevExpress.XtraBars.BarDockControl();
			this.barDockControl4 = new DevExpress.XtraBars.BarDockControl();
			this.btnDelete = new DevExpress.XtraBars.BarButtonItem();
			this.splitter = new System.Windows.Forms.Splitter();
			this.bsData = new System.Windows.Forms.BindingSource(this.components);
			this.popupMenu = new DevExpress.XtraBars.PopupMenu(this.components);
			this.tableViewManager = new Tortadex.CentaurClient.TableViewManager(this.components);
			this.btnRawData = new DevExpress.XtraBars.BarButtonItem();
			this.localizable = new Zenrilin.Windows.Forms.LocalizableStringsControl();
			this.Lang_RawConfigDialogTitleSuffix = new Zenrilin.Windows.Forms.LocalizableString();
			this.panelContainer.SuspendLayout();
			this.panel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gridControl)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridViewMain)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.barManager)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.bsData)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.popupMenu)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tableViewManager)).BeginInit();
			this.SuspendLayout();
			// 
			// propertyGrid
			// 
			this.propertyGrid.CommandsVisibleIfAvailable = false;
			resources.ApplyResources(this.propertyGrid, "propertyGrid");
			this.propertyGrid.LineColor = System.Drawing.SystemColors.ScrollBar;
			this.propertyGrid.Name = "propertyGrid";
			this.propertyGrid.ToolbarVisible = false;
			this.propertyGrid.PropertyValueChanged += new System.Windows.Forms.PropertyValueChangedEventHandler(this.propertyGrid_PropertyValueChanged);
			// 
			// panelContainer
			// 
			this.panelContainer.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panelContainer.Controls.Add(this.panel);
			this.panelContainer.Controls.Add(this.splitter);
			this.panelContainer.Controls.Add(this.propertyGrid);
			resources.ApplyResources(this.panelContainer, "panelContainer");
			this.panelContainer.Name = "panelContainer";
			// 
			// panel
			// 
			this.panel.Controls.Add(this.gridControl);
			this.panel.Controls.Add(this.barDockControl3);
			this.panel.Controls.Add(this.barDockControl4);
			this.panel.Controls.Add(this.barDockControl2);
			this.panel.Controls.Add(this.barDockControl1);
			resources.ApplyResources(this.panel, "panel");
			this.panel.Name = "panel";
			// 
			// gridControl
			// 
			this.gridControl.AllowDrop = true;
			this.gridControl.Cursor = System.Windows.Forms.Cursors.Default;
			resources.ApplyResources(this.gridControl, "gridControl");
			// 
			// 
			// 
			this.gridControl.EmbeddedNavigator.Buttons.Append.Visible = false;
			this.gridControl.EmbeddedNavigator.Buttons.CancelEdit.Visible = false;
			this.gridControl.EmbeddedNavigator.Buttons.Edit.Visible = false;
			this.gridControl.EmbeddedNavigator.Buttons.EndEdit.Visible = false;
			this.gridControl.EmbeddedNavigator.Buttons.Remove.Visible = false;
			this.gridControl.EmbeddedNavigator.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
			this.gridControl.MainView = this.gridViewMain;
			this.gridControl.MenuManager = this.barManager;
			this.gridControl.Name = "gridControl";
			this.gridControl.ShowOnlyPredefinedDetails = true;
			this.gridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
			this.gridViewMain});
			this.gridControl.DragDrop += new System.Windows.Forms.DragEventHandler(this.gridControl_DragDrop);
			this.gridControl.DragOver += new System.Windows.Forms.DragEventHandler(this.gridControl_DragOver);
			this.gridControl.DragLeave += new System.EventHandler(this.gridControl_DragLeave);
			this.gridControl.Paint += new System.Windows.Forms.PaintEventHandler(this.gridControl_Paint);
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
			this.gridViewMain.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.gridViewMain.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colEditType,
            this.colDisplayFieldName,
            this.colCaption});
			this.gridViewMain.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
			this.gridViewMain.GridControl = this.gridControl;
			this.gridViewMain.Name = "gridViewMain";
			this.gridViewMain.OptionsLayout.Columns.AddNewColumns = false;
			this.gridViewMain.OptionsLayout.Columns.RemoveOldColumns = false;
			this.gridViewMain.OptionsMenu.EnableColumnMenu = false;
			this.gridViewMain.OptionsMenu.EnableFooterMenu = false;
			this.gridViewMain.OptionsMenu.EnableGroupPanelMenu = false;
			this.gridViewMain.OptionsMenu.ShowAddNewSummaryItem = DevExpress.Utils.DefaultBoolean.False;
			this.gridViewMain.OptionsView.ShowGroupPanel = false;
			this.gridViewMain.OptionsView.ShowIndicator = false;
			this.gridViewMain.PaintStyleName = "Web";
			this.gridViewMain.VertScrollVisibility = DevExpress.XtraGrid.Views.Base.ScrollVisibility.Never;
			this.gridViewMain.MouseDown += new System.Windows.Forms.MouseEventHandler(this.gridViewMain_MouseDown);
			this.gridViewMain.MouseMove += new System.Windows.Forms.MouseEventHandler(this.gridViewMain_MouseMove);
			// 
			// colEditType
			// 
			resources.ApplyResources(this.colEditType, "colEditType");
			this.colEditType.FieldName = "FieldTypeName";
			this.colEditType.Name = "colEditType";
			this.colEditType.OptionsColumn.AllowEdit = false;
			this.colEditType.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
			this.colEditType.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
			this.colEditType.OptionsColumn.AllowMove = false;
			this.colEditType.OptionsColumn.AllowShowHide = false;
			this.colEditType.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
			this.colEditType.OptionsColumn.ReadOnly = true;
			this.colEditType.OptionsColumn.ShowInCustomizationForm = false;
			this.colEditType.OptionsColumn.ShowInExpressionEditor = false;
			this.colEditType.OptionsColumn.TabStop = false;
			this.colEditType.OptionsFilter.AllowAutoFilter = false;
			this.colEditType.OptionsFilter.AllowFilter = false;
			this.colEditType.UnboundType = DevExpress.Data.UnboundColumnType.String;
			// 
			// colDisplayFieldName
			// 
			resources.ApplyResources(this.colDisplayFieldName, "colDisplayFieldName");
			this.colDisplayFieldName.FieldName = "FieldNameBase";
			this.colDisplayFieldName.Name = "colDisplayFieldName";
			this.colDisplayFieldName.OptionsColumn.AllowEdit = false;
			this.colDisplayFieldName.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
			this.colDisplayFieldName.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
			this.colDisplayFieldName.OptionsColumn.AllowMove = false;
			this.colDisplayFieldName.OptionsColumn.AllowShowHide = false;
			this.colDisplayFieldName.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
			this.colDisplayFieldName.OptionsColumn.ReadOnly = true;
			this.colDisplayFieldName.OptionsColumn.ShowInCustomizationForm = false;
			this.colDisplayFieldName.OptionsColumn.ShowInExpressionEditor = false;
			this.colDisplayFieldName.OptionsColumn.TabStop = false;
			this.colDisplayFieldName.OptionsFilter.AllowAutoFilter = false;
			this.colDisplayFieldName.OptionsFilter.AllowFilter = false;
			this.colDisplayFieldName.UnboundType = DevExpress.Data.UnboundColumnType.String;
			// 
			// colCaption
			// 
			resources.ApplyResources(this.colCaption, "colCaption");
			this.colCaption.FieldName = "Caption";
			this.colCaption.Name = "colCaption";
			this.colCaption.OptionsColumn.AllowEdit = false;
			this.colCaption.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
			this.colCaption.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
			this.colCaption.OptionsColumn.AllowMove = false;
			this.colCaption.OptionsColumn.AllowShowHide = false;
			this.colCaption.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
			this.colCaption.OptionsColumn.ReadOnly = true;
			this.colCaption.OptionsColumn.ShowInCustomizationForm = false;
			this.colCaption.OptionsColumn.ShowInExpressionEditor = false;
			this.colCaption.OptionsColumn.TabStop = false;
			this.colCaption.OptionsFilter.AllowAutoFilter = false;
			this.colCaption.OptionsFilter.AllowFilter = false;
			this.colCaption.UnboundType = DevExpress.Data.UnboundColumnType.String;
			// 
			// barManager
			// 
			this.barManager.AllowCustomization = false;
			this.barManager.AllowMoveBarOnToolbar = false;
			this.barManager.AllowQuickCustomization = false;
			this.barManager.AllowShowToolbarsPopup = false;
			this.barManager.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.toolBar});
			this.barManager.DockControls.Add(this.barDockControl1);
			this.barManager.DockControls.Add(this.barDockControl2);
			this.barManager.DockControls.Add(this.barDockControl3);
			this.barManager.DockControls.Add(this.barDockControl4);
			this.barManager.Form = this.panel;
			this.barManager.HideBarsWhenMerging = false;
			this.barManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.btnDelete,
            this.btnInsert,
            this.btnRawData});
			this.barManager.MaxItemId = 11;
			// 
			// toolBar
			// 
			this.toolBar.BarAppearance.Normal.BackColor = ((System.Drawing.Color)(resources.GetObject("toolBar.BarAppearance.Normal.BackColor")));
			this.toolBar.BarName = "toolBar";
			this.toolBar.CanDockStyle = DevExpress.XtraBars.BarCanDockStyle.Top;
			this.toolBar.DockCol = 0;
			this.toolBar.DockRow = 0;
			this.toolBar.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
			this.toolBar.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.btnInsert),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnRawData, true)});
			this.toolBar.OptionsBar.AllowDelete = true;
			this.toolBar.OptionsBar.AllowQuickCustomization = false;
			this.toolBar.OptionsBar.MultiLine = true;
			this.toolBar.OptionsBar.UseWholeRow = true;
			resources.ApplyResources(this.toolBar, "toolBar");
			// 
			// btnInsert
			// 
			resources.ApplyResources(this.btnInsert, "btnInsert");
			this.btnInsert.Id = 9;
			this.btnInsert.ImageIndex = 1;
			this.btnInsert.Name = "btnInsert";
			this.btnInsert.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionInMenu;
			this.btnInsert.GetItemData += new System.EventHandler(this.btnInsert_GetItemData);
			// 
			// Lang_RawConfigDialogTitleSuffix
			this.localizable.Strings.Add(this.Lang_RawConfigDialogTitleSuffix);
			resources.ApplyResources(this.Lang_RawConfigDialogTitleSuffix, "Lang_RawConfigDialogTitleSuffix");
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
			// btnDelete
			// 
			resources.ApplyResources(this.btnDelete, "btnDelete");
			this.btnDelete.Id = 5;
			this.btnDelete.ImageIndex = 4;
			this.btnDelete.Name = "btnDelete";
			this.btnDelete.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionInMenu;
			this.btnDelete.Tag = "";
			this.btnDelete.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnDelete_ItemClick);
			// 
			// splitter
			// 
			this.splitter.BackColor = System.Drawing.SystemColors.ControlDark;
			resources.ApplyResources(this.splitter, "splitter");
			this.splitter.Name = "splitter";
			this.splitter.TabStop = false;
			// 
			// popupMenu
			// 
			this.popupMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.btnDelete)});
			this.popupMenu.Manager = this.barManager;
			this.popupMenu.Name = "popupMenu";
			// 
			// tableViewManager
			// 
			this.tableViewManager.AllowFieldsCustomize = false;
			this.tableViewManager.AutoLoadDataOnInit = true;
			this.tableViewManager.BarManager = this.barManager;
			this.tableViewManager.Form = this;
			this.tableViewManager.GridContextMenu = this.popupMenu;
			this.tableViewManager.GridView = this.gridViewMain;
			this.tableViewManager.GridViewMultiselect = false;
			this.tableViewManager.IsLoaded = false;
			this.tableViewManager.SaveGridLayout = false;
			// 
			// btnRawData
			// 
			resources.ApplyResources(this.btnRawData, "btnRawData");
			this.btnRawData.Id = 10;
			this.btnRawData.Name = "btnRawData";
			this.btnRawData.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnRawData_ItemClick);
			// 
			// CustomFieldsDefinitionControl
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.Controls.Add(this.panelContainer);
			this.Name = "CustomFieldsDefinitionControl";
			this.panelContainer.ResumeLayout(false);
			this.panel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.gridControl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridViewMain)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.barManager)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.bsData)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.popupMenu)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tableViewManager)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion

		private System.Windows.Forms.PropertyGrid propertyGrid;
		private System.Windows.Forms.Panel panelContainer;
		private System.Windows.Forms.Splitter splitter;
		private System.Windows.Forms.Panel panel;
		private DevExpress.XtraGrid.GridControl gridControl;
		private DevExpress.XtraGrid.Views.Grid.GridView gridViewMain;
		private DevExpress.XtraGrid.Columns.GridColumn colEditType;
		private Zenrilin.Windows.Forms.DevExpress.BarManager barManager;
		private DevExpress.XtraBars.Bar toolBar;
		private DevExpress.XtraBars.BarDockControl barDockControl1;
		private DevExpress.XtraBars.BarDockControl barDockControl2;
		private DevExpress.XtraBars.BarDockControl barDockControl3;
		private DevExpress.XtraBars.BarDockControl barDockControl4;
		private DevExpress.XtraBars.BarButtonItem btnDelete;
		private ModuleIndex moduleIndex;
		private System.Windows.Forms.BindingSource bsData;
		private DevExpress.XtraGrid.Columns.GridColumn colDisplayFieldName;
		private DevExpress.XtraGrid.Columns.GridColumn colCaption;
		private DevExpress.XtraBars.BarSubItem btnInsert;
		private DevExpress.XtraBars.PopupMenu popupMenu;
		private Tortadex.CentaurClient.TableViewManager tableViewManager;
		private DevExpress.XtraBars.BarButtonItem btnRawData;
		private Zenrilin.Windows.Forms.LocalizableStringsControl localizable;
		private Zenrilin.Windows.Forms.LocalizableString Lang_RawConfigDialogTitleSuffix;
	}
}
