namespace EasyWeb.Client.EwObjects.EwSysObjectRelation {
    partial class EwSysObjectRelationParentsControlGrid {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose( bool disposing ) {
            if(disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof( EwSysObjectRelationParentsControlGrid ) );
            this.moduleIndex = new ModuleIndex();
            this.gridControl = new DevExpress.XtraGrid.GridControl();
            this.bsData = new System.Windows.Forms.BindingSource( this.components );
            this.dataSet = new System.Data.DataSet();
            this.tableGrid = new System.Data.DataTable();
            this.tableGrid_Id = new System.Data.DataColumn();
            this.tableGrid_RelationNote = new System.Data.DataColumn();
            this.tableGrid_RelationTags = new System.Data.DataColumn();
            this.tableGrid_RelationPosition = new System.Data.DataColumn();
            this.tableGrid_RelationTypeIdentifier = new System.Data.DataColumn();
            this.tableGrid_RelationItemObjectId = new System.Data.DataColumn();
            this.tableGrid_RelationParentObjectId = new System.Data.DataColumn();
            this.gridViewMain = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colId = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colRelationNote = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colRelationTags = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colRelationPosition = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colRelationTypeIdentifier = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colRelationItemObjectId = new DevExpress.XtraGrid.Columns.GridColumn();
            this.tableViewManager = new Tortadex.CentaurClient.TableViewManager( this.components );
            this.barManager = new Zenrilin.Windows.Forms.DevExpress.BarManager( this.components );
            this.toolBar = new DevExpress.XtraBars.Bar();
            this.btnRefresh = new DevExpress.XtraBars.BarButtonItem();
            this.btnInsert = new DevExpress.XtraBars.BarButtonItem();
            this.btnEdit = new DevExpress.XtraBars.BarButtonItem();
            this.smenu_BatchFunctions = new DevExpress.XtraBars.BarSubItem();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.btnDelete = new DevExpress.XtraBars.BarButtonItem();
            this.btn_CopyObjectIdToClipboard = new DevExpress.XtraBars.BarButtonItem();
            this.btn_AddRelatedFromClipboard = new DevExpress.XtraBars.BarButtonItem();
            this.btn_CopySelectedIdList = new DevExpress.XtraBars.BarButtonItem();
            this.btn_RemoveRelatedObjects = new DevExpress.XtraBars.BarButtonItem();
            this.editYear = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.popupMenuGrid = new DevExpress.XtraBars.PopupMenu( this.components );
            this.qxQuery = new Centaur.Client.Qx.QxQuery( this.components );
            ((System.ComponentModel.ISupportInitialize)(this.gridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsData)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataSet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tableGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewMain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tableViewManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.editYear)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuGrid)).BeginInit();
            this.SuspendLayout();
            // 
            // gridControl
            // 
            this.gridControl.AllowDrop = true;
            this.gridControl.DataSource = this.bsData;
            resources.ApplyResources( this.gridControl, "gridControl" );
            this.gridControl.EmbeddedNavigator.AllowHtmlTextInToolTip = ((DevExpress.Utils.DefaultBoolean)(resources.GetObject( "gridControl.EmbeddedNavigator.AllowHtmlTextInToolTip" )));
            this.gridControl.EmbeddedNavigator.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject( "gridControl.EmbeddedNavigator.Anchor" )));
            this.gridControl.EmbeddedNavigator.BackgroundImageLayout = ((System.Windows.Forms.ImageLayout)(resources.GetObject( "gridControl.EmbeddedNavigator.BackgroundImageLayout" )));
            this.gridControl.EmbeddedNavigator.Buttons.Append.Hint = resources.GetString( "gridControl.EmbeddedNavigator.Buttons.Append.Hint" );
            this.gridControl.EmbeddedNavigator.Buttons.Append.Visible = false;
            this.gridControl.EmbeddedNavigator.Buttons.CancelEdit.Hint = resources.GetString( "gridControl.EmbeddedNavigator.Buttons.CancelEdit.Hint" );
            this.gridControl.EmbeddedNavigator.Buttons.CancelEdit.Visible = false;
            this.gridControl.EmbeddedNavigator.Buttons.Edit.Hint = resources.GetString( "gridControl.EmbeddedNavigator.Buttons.Edit.Hint" );
            this.gridControl.EmbeddedNavigator.Buttons.Edit.Visible = false;
            this.gridControl.EmbeddedNavigator.Buttons.EndEdit.Hint = resources.GetString( "gridControl.EmbeddedNavigator.Buttons.EndEdit.Hint" );
            this.gridControl.EmbeddedNavigator.Buttons.EndEdit.Visible = false;
            this.gridControl.EmbeddedNavigator.Buttons.Remove.Hint = resources.GetString( "gridControl.EmbeddedNavigator.Buttons.Remove.Hint" );
            this.gridControl.EmbeddedNavigator.Buttons.Remove.Visible = false;
            this.gridControl.EmbeddedNavigator.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.gridControl.EmbeddedNavigator.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject( "gridControl.EmbeddedNavigator.ImeMode" )));
            this.gridControl.EmbeddedNavigator.TextLocation = ((DevExpress.XtraEditors.NavigatorButtonsTextLocation)(resources.GetObject( "gridControl.EmbeddedNavigator.TextLocation" )));
            this.gridControl.EmbeddedNavigator.ToolTipIconType = ((DevExpress.Utils.ToolTipIconType)(resources.GetObject( "gridControl.EmbeddedNavigator.ToolTipIconType" )));
            this.gridControl.MainView = this.gridViewMain;
            this.gridControl.Name = "gridControl";
            this.gridControl.UseEmbeddedNavigator = true;
            this.gridControl.ViewCollection.AddRange( new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewMain} );
            // 
            // bsData
            // 
            this.bsData.DataMember = "TableGrid";
            this.bsData.DataSource = this.dataSet;
            // 
            // dataSet
            // 
            this.dataSet.DataSetName = "DataSet";
            this.dataSet.Tables.AddRange( new System.Data.DataTable[] {
            this.tableGrid} );
            // 
            // tableGrid
            // 
            this.tableGrid.Columns.AddRange( new System.Data.DataColumn[] {
            this.tableGrid_Id,
            this.tableGrid_RelationNote,
            this.tableGrid_RelationTags,
            this.tableGrid_RelationPosition,
            this.tableGrid_RelationTypeIdentifier,
            this.tableGrid_RelationItemObjectId,
            this.tableGrid_RelationParentObjectId} );
            this.tableGrid.TableName = "TableGrid";
            // 
            // tableGrid_Id
            // 
            this.tableGrid_Id.ColumnName = "Id";
            this.tableGrid_Id.DataType = typeof( int );
            // 
            // tableGrid_RelationNote
            // 
            this.tableGrid_RelationNote.ColumnName = "RelationNote";
            // 
            // tableGrid_RelationTags
            // 
            this.tableGrid_RelationTags.ColumnName = "RelationTags";
            // 
            // tableGrid_RelationPosition
            // 
            this.tableGrid_RelationPosition.ColumnName = "RelationPosition";
            this.tableGrid_RelationPosition.DataType = typeof( int );
            // 
            // tableGrid_RelationTypeIdentifier
            // 
            this.tableGrid_RelationTypeIdentifier.ColumnName = "RelationTypeIdentifier";
            // 
            // tableGrid_RelationItemObjectId
            // 
            this.tableGrid_RelationItemObjectId.ColumnName = "RelationItemObjectId";
            // 
            // tableGrid_RelationParentObjectId
            // 
            this.tableGrid_RelationParentObjectId.ColumnName = "RelationParentObjectId";
            // 
            // gridViewMain
            // 
            this.gridViewMain.Appearance.ColumnFilterButton.BackColor = ((System.Drawing.Color)(resources.GetObject( "gridViewMain.Appearance.ColumnFilterButton.BackColor" )));
            this.gridViewMain.Appearance.ColumnFilterButton.BackColor2 = ((System.Drawing.Color)(resources.GetObject( "gridViewMain.Appearance.ColumnFilterButton.BackColor2" )));
            this.gridViewMain.Appearance.ColumnFilterButton.BorderColor = ((System.Drawing.Color)(resources.GetObject( "gridViewMain.Appearance.ColumnFilterButton.BorderColor" )));
            this.gridViewMain.Appearance.ColumnFilterButton.ForeColor = ((System.Drawing.Color)(resources.GetObject( "gridViewMain.Appearance.ColumnFilterButton.ForeColor" )));
            this.gridViewMain.Appearance.ColumnFilterButton.Options.UseBackColor = true;
            this.gridViewMain.Appearance.ColumnFilterButton.Options.UseBorderColor = true;
            this.gridViewMain.Appearance.ColumnFilterButton.Options.UseForeColor = true;
            this.gridViewMain.Appearance.ColumnFilterButtonActive.BackColor = ((System.Drawing.Color)(resources.GetObject( "gridViewMain.Appearance.ColumnFilterButtonActive.BackColor" )));
            this.gridViewMain.Appearance.ColumnFilterButtonActive.BackColor2 = ((System.Drawing.Color)(resources.GetObject( "gridViewMain.Appearance.ColumnFilterButtonActive.BackColor2" )));
            this.gridViewMain.Appearance.ColumnFilterButtonActive.BorderColor = ((System.Drawing.Color)(resources.GetObject( "gridViewMain.Appearance.ColumnFilterButtonActive.BorderColor" )));
            this.gridViewMain.Appearance.ColumnFilterButtonActive.Options.UseBackColor = true;
            this.gridViewMain.Appearance.ColumnFilterButtonActive.Options.UseBorderColor = true;
            this.gridViewMain.Appearance.DetailTip.BackColor = ((System.Drawing.Color)(resources.GetObject( "gridViewMain.Appearance.DetailTip.BackColor" )));
            this.gridViewMain.Appearance.DetailTip.ForeColor = ((System.Drawing.Color)(resources.GetObject( "gridViewMain.Appearance.DetailTip.ForeColor" )));
            this.gridViewMain.Appearance.DetailTip.Options.UseBackColor = true;
            this.gridViewMain.Appearance.DetailTip.Options.UseForeColor = true;
            this.gridViewMain.Appearance.Empty.BackColor = ((System.Drawing.Color)(resources.GetObject( "gridViewMain.Appearance.Empty.BackColor" )));
            this.gridViewMain.Appearance.Empty.ForeColor = ((System.Drawing.Color)(resources.GetObject( "gridViewMain.Appearance.Empty.ForeColor" )));
            this.gridViewMain.Appearance.Empty.Options.UseBackColor = true;
            this.gridViewMain.Appearance.Empty.Options.UseForeColor = true;
            this.gridViewMain.Appearance.EvenRow.BackColor = ((System.Drawing.Color)(resources.GetObject( "gridViewMain.Appearance.EvenRow.BackColor" )));
            this.gridViewMain.Appearance.EvenRow.ForeColor = ((System.Drawing.Color)(resources.GetObject( "gridViewMain.Appearance.EvenRow.ForeColor" )));
            this.gridViewMain.Appearance.EvenRow.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject( "gridViewMain.Appearance.EvenRow.GradientMode" )));
            this.gridViewMain.Appearance.EvenRow.Options.UseBackColor = true;
            this.gridViewMain.Appearance.EvenRow.Options.UseForeColor = true;
            this.gridViewMain.Appearance.FilterCloseButton.BackColor = ((System.Drawing.Color)(resources.GetObject( "gridViewMain.Appearance.FilterCloseButton.BackColor" )));
            this.gridViewMain.Appearance.FilterCloseButton.BorderColor = ((System.Drawing.Color)(resources.GetObject( "gridViewMain.Appearance.FilterCloseButton.BorderColor" )));
            this.gridViewMain.Appearance.FilterCloseButton.ForeColor = ((System.Drawing.Color)(resources.GetObject( "gridViewMain.Appearance.FilterCloseButton.ForeColor" )));
            this.gridViewMain.Appearance.FilterCloseButton.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject( "gridViewMain.Appearance.FilterCloseButton.GradientMode" )));
            this.gridViewMain.Appearance.FilterCloseButton.Options.UseBackColor = true;
            this.gridViewMain.Appearance.FilterCloseButton.Options.UseBorderColor = true;
            this.gridViewMain.Appearance.FilterCloseButton.Options.UseForeColor = true;
            this.gridViewMain.Appearance.FilterPanel.BackColor = ((System.Drawing.Color)(resources.GetObject( "gridViewMain.Appearance.FilterPanel.BackColor" )));
            this.gridViewMain.Appearance.FilterPanel.ForeColor = ((System.Drawing.Color)(resources.GetObject( "gridViewMain.Appearance.FilterPanel.ForeColor" )));
            this.gridViewMain.Appearance.FilterPanel.Options.UseBackColor = true;
            this.gridViewMain.Appearance.FilterPanel.Options.UseForeColor = true;
            this.gridViewMain.Appearance.FixedLine.BackColor = ((System.Drawing.Color)(resources.GetObject( "gridViewMain.Appearance.FixedLine.BackColor" )));
            this.gridViewMain.Appearance.FixedLine.ForeColor = ((System.Drawing.Color)(resources.GetObject( "gridViewMain.Appearance.FixedLine.ForeColor" )));
            this.gridViewMain.Appearance.FixedLine.Options.UseBackColor = true;
            this.gridViewMain.Appearance.FixedLine.Options.UseForeColor = true;
            this.gridViewMain.Appearance.FocusedCell.BackColor = ((System.Drawing.Color)(resources.GetObject( "gridViewMain.Appearance.FocusedCell.BackColor" )));
            this.gridViewMain.Appearance.FocusedCell.ForeColor = ((System.Drawing.Color)(resources.GetObject( "gridViewMain.Appearance.FocusedCell.ForeColor" )));
            this.gridViewMain.Appearance.FocusedCell.Options.UseBackColor = true;
            this.gridViewMain.Appearance.FocusedCell.Options.UseForeColor = true;
            this.gridViewMain.Appearance.FocusedRow.BackColor = ((System.Drawing.Color)(resources.GetObject( "gridViewMain.Appearance.FocusedRow.BackColor" )));
            this.gridViewMain.Appearance.FocusedRow.ForeColor = ((System.Drawing.Color)(resources.GetObject( "gridViewMain.Appearance.FocusedRow.ForeColor" )));
            this.gridViewMain.Appearance.FocusedRow.Options.UseBackColor = true;
            this.gridViewMain.Appearance.FocusedRow.Options.UseForeColor = true;
            this.gridViewMain.Appearance.FooterPanel.BackColor = ((System.Drawing.Color)(resources.GetObject( "gridViewMain.Appearance.FooterPanel.BackColor" )));
            this.gridViewMain.Appearance.FooterPanel.BorderColor = ((System.Drawing.Color)(resources.GetObject( "gridViewMain.Appearance.FooterPanel.BorderColor" )));
            this.gridViewMain.Appearance.FooterPanel.ForeColor = ((System.Drawing.Color)(resources.GetObject( "gridViewMain.Appearance.FooterPanel.ForeColor" )));
            this.gridViewMain.Appearance.FooterPanel.Options.UseBackColor = true;
            this.gridViewMain.Appearance.FooterPanel.Options.UseBorderColor = true;
            this.gridViewMain.Appearance.FooterPanel.Options.UseForeColor = true;
            this.gridViewMain.Appearance.GroupButton.BackColor = ((System.Drawing.Color)(resources.GetObject( "gridViewMain.Appearance.GroupButton.BackColor" )));
            this.gridViewMain.Appearance.GroupButton.BorderColor = ((System.Drawing.Color)(resources.GetObject( "gridViewMain.Appearance.GroupButton.BorderColor" )));
            this.gridViewMain.Appearance.GroupButton.ForeColor = ((System.Drawing.Color)(resources.GetObject( "gridViewMain.Appearance.GroupButton.ForeColor" )));
            this.gridViewMain.Appearance.GroupButton.Options.UseBackColor = true;
            this.gridViewMain.Appearance.GroupButton.Options.UseBorderColor = true;
            this.gridViewMain.Appearance.GroupButton.Options.UseForeColor = true;
            this.gridViewMain.Appearance.GroupFooter.BackColor = ((System.Drawing.Color)(resources.GetObject( "gridViewMain.Appearance.GroupFooter.BackColor" )));
            this.gridViewMain.Appearance.GroupFooter.BorderColor = ((System.Drawing.Color)(resources.GetObject( "gridViewMain.Appearance.GroupFooter.BorderColor" )));
            this.gridViewMain.Appearance.GroupFooter.ForeColor = ((System.Drawing.Color)(resources.GetObject( "gridViewMain.Appearance.GroupFooter.ForeColor" )));
            this.gridViewMain.Appearance.GroupFooter.Options.UseBackColor = true;
            this.gridViewMain.Appearance.GroupFooter.Options.UseBorderColor = true;
            this.gridViewMain.Appearance.GroupFooter.Options.UseForeColor = true;
            this.gridViewMain.Appearance.GroupPanel.BackColor = ((System.Drawing.Color)(resources.GetObject( "gridViewMain.Appearance.GroupPanel.BackColor" )));
            this.gridViewMain.Appearance.GroupPanel.BackColor2 = ((System.Drawing.Color)(resources.GetObject( "gridViewMain.Appearance.GroupPanel.BackColor2" )));
            this.gridViewMain.Appearance.GroupPanel.ForeColor = ((System.Drawing.Color)(resources.GetObject( "gridViewMain.Appearance.GroupPanel.ForeColor" )));
            this.gridViewMain.Appearance.GroupPanel.Options.UseBackColor = true;
            this.gridViewMain.Appearance.GroupPanel.Options.UseForeColor = true;
            this.gridViewMain.Appearance.GroupRow.BackColor = ((System.Drawing.Color)(resources.GetObject( "gridViewMain.Appearance.GroupRow.BackColor" )));
            this.gridViewMain.Appearance.GroupRow.ForeColor = ((System.Drawing.Color)(resources.GetObject( "gridViewMain.Appearance.GroupRow.ForeColor" )));
            this.gridViewMain.Appearance.GroupRow.Options.UseBackColor = true;
            this.gridViewMain.Appearance.GroupRow.Options.UseForeColor = true;
            this.gridViewMain.Appearance.HeaderPanel.BackColor = ((System.Drawing.Color)(resources.GetObject( "gridViewMain.Appearance.HeaderPanel.BackColor" )));
            this.gridViewMain.Appearance.HeaderPanel.BorderColor = ((System.Drawing.Color)(resources.GetObject( "gridViewMain.Appearance.HeaderPanel.BorderColor" )));
            this.gridViewMain.Appearance.HeaderPanel.ForeColor = ((System.Drawing.Color)(resources.GetObject( "gridViewMain.Appearance.HeaderPanel.ForeColor" )));
            this.gridViewMain.Appearance.HeaderPanel.Options.UseBackColor = true;
            this.gridViewMain.Appearance.HeaderPanel.Options.UseBorderColor = true;
            this.gridViewMain.Appearance.HeaderPanel.Options.UseForeColor = true;
            this.gridViewMain.Appearance.HideSelectionRow.BackColor = ((System.Drawing.Color)(resources.GetObject( "gridViewMain.Appearance.HideSelectionRow.BackColor" )));
            this.gridViewMain.Appearance.HideSelectionRow.ForeColor = ((System.Drawing.Color)(resources.GetObject( "gridViewMain.Appearance.HideSelectionRow.ForeColor" )));
            this.gridViewMain.Appearance.HideSelectionRow.Options.UseBackColor = true;
            this.gridViewMain.Appearance.HideSelectionRow.Options.UseForeColor = true;
            this.gridViewMain.Appearance.HorzLine.BackColor = ((System.Drawing.Color)(resources.GetObject( "gridViewMain.Appearance.HorzLine.BackColor" )));
            this.gridViewMain.Appearance.HorzLine.ForeColor = ((System.Drawing.Color)(resources.GetObject( "gridViewMain.Appearance.HorzLine.ForeColor" )));
            this.gridViewMain.Appearance.HorzLine.Options.UseBackColor = true;
            this.gridViewMain.Appearance.HorzLine.Options.UseForeColor = true;
            this.gridViewMain.Appearance.OddRow.BackColor = ((System.Drawing.Color)(resources.GetObject( "gridViewMain.Appearance.OddRow.BackColor" )));
            this.gridViewMain.Appearance.OddRow.BackColor2 = ((System.Drawing.Color)(resources.GetObject( "gridViewMain.Appearance.OddRow.BackColor2" )));
            this.gridViewMain.Appearance.OddRow.ForeColor = ((System.Drawing.Color)(resources.GetObject( "gridViewMain.Appearance.OddRow.ForeColor" )));
            this.gridViewMain.Appearance.OddRow.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject( "gridViewMain.Appearance.OddRow.GradientMode" )));
            this.gridViewMain.Appearance.OddRow.Options.UseBackColor = true;
            this.gridViewMain.Appearance.OddRow.Options.UseForeColor = true;
            this.gridViewMain.Appearance.Preview.BackColor = ((System.Drawing.Color)(resources.GetObject( "gridViewMain.Appearance.Preview.BackColor" )));
            this.gridViewMain.Appearance.Preview.BackColor2 = ((System.Drawing.Color)(resources.GetObject( "gridViewMain.Appearance.Preview.BackColor2" )));
            this.gridViewMain.Appearance.Preview.ForeColor = ((System.Drawing.Color)(resources.GetObject( "gridViewMain.Appearance.Preview.ForeColor" )));
            this.gridViewMain.Appearance.Preview.Options.UseBackColor = true;
            this.gridViewMain.Appearance.Preview.Options.UseForeColor = true;
            this.gridViewMain.Appearance.Row.BackColor = ((System.Drawing.Color)(resources.GetObject( "gridViewMain.Appearance.Row.BackColor" )));
            this.gridViewMain.Appearance.Row.ForeColor = ((System.Drawing.Color)(resources.GetObject( "gridViewMain.Appearance.Row.ForeColor" )));
            this.gridViewMain.Appearance.Row.Options.UseBackColor = true;
            this.gridViewMain.Appearance.Row.Options.UseForeColor = true;
            this.gridViewMain.Appearance.RowSeparator.BackColor = ((System.Drawing.Color)(resources.GetObject( "gridViewMain.Appearance.RowSeparator.BackColor" )));
            this.gridViewMain.Appearance.RowSeparator.BackColor2 = ((System.Drawing.Color)(resources.GetObject( "gridViewMain.Appearance.RowSeparator.BackColor2" )));
            this.gridViewMain.Appearance.RowSeparator.ForeColor = ((System.Drawing.Color)(resources.GetObject( "gridViewMain.Appearance.RowSeparator.ForeColor" )));
            this.gridViewMain.Appearance.RowSeparator.Options.UseBackColor = true;
            this.gridViewMain.Appearance.RowSeparator.Options.UseForeColor = true;
            this.gridViewMain.Appearance.SelectedRow.BackColor = ((System.Drawing.Color)(resources.GetObject( "gridViewMain.Appearance.SelectedRow.BackColor" )));
            this.gridViewMain.Appearance.SelectedRow.ForeColor = ((System.Drawing.Color)(resources.GetObject( "gridViewMain.Appearance.SelectedRow.ForeColor" )));
            this.gridViewMain.Appearance.SelectedRow.Options.UseBackColor = true;
            this.gridViewMain.Appearance.SelectedRow.Options.UseForeColor = true;
            this.gridViewMain.Appearance.VertLine.BackColor = ((System.Drawing.Color)(resources.GetObject( "gridViewMain.Appearance.VertLine.BackColor" )));
            this.gridViewMain.Appearance.VertLine.ForeColor = ((System.Drawing.Color)(resources.GetObject( "gridViewMain.Appearance.VertLine.ForeColor" )));
            this.gridViewMain.Appearance.VertLine.Options.UseBackColor = true;
            this.gridViewMain.Appearance.VertLine.Options.UseForeColor = true;
            this.gridViewMain.Columns.AddRange( new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colId,
            this.colRelationNote,
            this.colRelationTags,
            this.colRelationPosition,
            this.colRelationTypeIdentifier,
            this.colRelationItemObjectId} );
            this.gridViewMain.GridControl = this.gridControl;
            this.gridViewMain.Name = "gridViewMain";
            this.gridViewMain.OptionsBehavior.AllowIncrementalSearch = true;
            this.gridViewMain.OptionsBehavior.Editable = false;
            this.gridViewMain.OptionsMenu.EnableColumnMenu = false;
            this.gridViewMain.OptionsMenu.EnableFooterMenu = false;
            this.gridViewMain.OptionsMenu.EnableGroupPanelMenu = false;
            this.gridViewMain.OptionsSelection.EnableAppearanceHideSelection = false;
            this.gridViewMain.OptionsSelection.MultiSelect = true;
            this.gridViewMain.OptionsView.ColumnAutoWidth = false;
            this.gridViewMain.OptionsView.ShowGroupPanel = false;
            this.gridViewMain.PaintStyleName = "Web";
            this.gridViewMain.PreviewFieldName = "ExDescription";
            this.gridViewMain.CustomDrawColumnHeader += new DevExpress.XtraGrid.Views.Grid.ColumnHeaderCustomDrawEventHandler( this.gridViewMain_CustomDrawColumnHeader );
            this.gridViewMain.CustomColumnDisplayText += new DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventHandler( this.gridViewMain_CustomColumnDisplayText );
            this.gridViewMain.KeyDown += new System.Windows.Forms.KeyEventHandler( this.gridViewMain_KeyDown );
            // 
            // colId
            // 
            resources.ApplyResources( this.colId, "colId" );
            this.colId.FieldName = "Id";
            this.colId.Name = "colId";
            // 
            // colRelationNote
            // 
            resources.ApplyResources( this.colRelationNote, "colRelationNote" );
            this.colRelationNote.FieldName = "RelationNote";
            this.colRelationNote.Name = "colRelationNote";
            // 
            // colRelationTags
            // 
            resources.ApplyResources( this.colRelationTags, "colRelationTags" );
            this.colRelationTags.FieldName = "RelationTags";
            this.colRelationTags.Name = "colRelationTags";
            // 
            // colRelationPosition
            // 
            resources.ApplyResources( this.colRelationPosition, "colRelationPosition" );
            this.colRelationPosition.FieldName = "RelationPosition";
            this.colRelationPosition.Name = "colRelationPosition";
            // 
            // colRelationTypeIdentifier
            // 
            this.colRelationTypeIdentifier.FieldName = "RelationTypeIdentifier";
            this.colRelationTypeIdentifier.Name = "colRelationTypeIdentifier";
            // 
            // colRelationItemObjectId
            // 
            this.colRelationItemObjectId.FieldName = "RelationItemObjectId";
            this.colRelationItemObjectId.Name = "colRelationItemObjectId";
            // 
            // tableViewManager
            // 
            this.tableViewManager.AllowDeleteMultiselect = true;
            this.tableViewManager.BarManager = this.barManager;
            this.tableViewManager.ConfirmDelete = false;
            this.tableViewManager.DataClass = "ew_system:EwSysObjectRelation";
            this.tableViewManager.DragStartEnabled = false;
            this.tableViewManager.Form = this;
            this.tableViewManager.GridContextMenu = this.popupMenuGrid;
            this.tableViewManager.GridView = this.gridViewMain;
            this.tableViewManager.GridViewColorStyle = Tortadex.CentaurClient.GridViewColorStyleType.Light;
            this.tableViewManager.GridViewMultiselect = true;
            this.tableViewManager.IsLoaded = false;
            this.tableViewManager.QxQuery = this.qxQuery;
            this.tableViewManager.StateStorageContainer = this;
            this.tableViewManager.Table = this.tableGrid;
            this.tableViewManager.CustomRefreshDataRow += new Tortadex.CentaurClient.TableViewRefreshDataRowHandler( this.tableViewManager_CustomRefreshDataRow );
            this.tableViewManager.CustomCreate += new Tortadex.CentaurClient.CustomActionHandler( this.tableViewManager_CustomCreate );
            this.tableViewManager.CustomDelete += new Tortadex.CentaurClient.CustomActionHandler( this.tableViewManager_CustomDelete );
            this.tableViewManager.RefreshActionsOnSelectionChange += new System.EventHandler( this.tableViewManager_RefreshActionsOnSelectionChange );
            this.tableViewManager.RowCellStyle += new DevExpress.XtraGrid.Views.Grid.RowCellStyleEventHandler( this.tableViewManager_RowCellStyle );
            // 
            // barManager
            // 
            this.barManager.AllowCustomization = false;
            this.barManager.AllowMoveBarOnToolbar = false;
            this.barManager.AllowQuickCustomization = false;
            this.barManager.AllowShowToolbarsPopup = false;
            this.barManager.Bars.AddRange( new DevExpress.XtraBars.Bar[] {
            this.toolBar} );
            this.barManager.Controller = this.moduleIndex.SharedResources.BarAndDockingControllerMain;
            this.barManager.DockControls.Add( this.barDockControlTop );
            this.barManager.DockControls.Add( this.barDockControlBottom );
            this.barManager.DockControls.Add( this.barDockControlLeft );
            this.barManager.DockControls.Add( this.barDockControlRight );
            this.barManager.Form = this;
            this.barManager.HideBarsWhenMerging = false;
            this.barManager.Images = this.moduleIndex.SharedResources.SharedImages;
            this.barManager.Items.AddRange( new DevExpress.XtraBars.BarItem[] {
            this.btnEdit,
            this.btnInsert,
            this.btnRefresh,
            this.btnDelete,
            this.btn_CopyObjectIdToClipboard,
            this.smenu_BatchFunctions,
            this.btn_AddRelatedFromClipboard,
            this.btn_CopySelectedIdList,
            this.btn_RemoveRelatedObjects} );
            this.barManager.MaxItemId = 39;
            this.barManager.RepositoryItems.AddRange( new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.editYear} );
            // 
            // toolBar
            // 
            this.toolBar.BarAppearance.Normal.BackColor = ((System.Drawing.Color)(resources.GetObject( "toolBar.BarAppearance.Normal.BackColor" )));
            this.toolBar.BarName = "toolBar";
            this.toolBar.CanDockStyle = DevExpress.XtraBars.BarCanDockStyle.Top;
            this.toolBar.DockCol = 0;
            this.toolBar.DockRow = 0;
            this.toolBar.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.toolBar.FloatLocation = new System.Drawing.Point( 556, 220 );
            this.toolBar.LinksPersistInfo.AddRange( new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.btnRefresh),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnInsert, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnEdit),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.smenu_BatchFunctions, "", true, true, true, 0, null, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph)} );
            this.toolBar.OptionsBar.AllowDelete = true;
            this.toolBar.OptionsBar.AllowQuickCustomization = false;
            this.toolBar.OptionsBar.UseWholeRow = true;
            resources.ApplyResources( this.toolBar, "toolBar" );
            // 
            // btnRefresh
            // 
            resources.ApplyResources( this.btnRefresh, "btnRefresh" );
            this.btnRefresh.Id = 2;
            this.btnRefresh.ImageIndex = 0;
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Tag = "reload";
            // 
            // btnInsert
            // 
            resources.ApplyResources( this.btnInsert, "btnInsert" );
            this.btnInsert.Id = 1;
            this.btnInsert.ImageIndex = 1;
            this.btnInsert.Name = "btnInsert";
            this.btnInsert.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.btnInsert.Tag = "create";
            // 
            // btnEdit
            // 
            resources.ApplyResources( this.btnEdit, "btnEdit" );
            this.btnEdit.Id = 0;
            this.btnEdit.ImageIndex = 2;
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.btnEdit.Tag = "edit";
            // 
            // smenu_BatchFunctions
            // 
            resources.ApplyResources( this.smenu_BatchFunctions, "smenu_BatchFunctions" );
            this.smenu_BatchFunctions.Id = 23;
            this.smenu_BatchFunctions.ImageIndex = 25;
            this.smenu_BatchFunctions.Name = "smenu_BatchFunctions";
            this.smenu_BatchFunctions.Tag = "multi";
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            resources.ApplyResources( this.barDockControlTop, "barDockControlTop" );
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            resources.ApplyResources( this.barDockControlBottom, "barDockControlBottom" );
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            resources.ApplyResources( this.barDockControlLeft, "barDockControlLeft" );
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            resources.ApplyResources( this.barDockControlRight, "barDockControlRight" );
            // 
            // btnDelete
            // 
            resources.ApplyResources( this.btnDelete, "btnDelete" );
            this.btnDelete.Id = 5;
            this.btnDelete.ImageIndex = 4;
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Tag = "delete";
            // 
            // btn_CopyObjectIdToClipboard
            // 
            resources.ApplyResources( this.btn_CopyObjectIdToClipboard, "btn_CopyObjectIdToClipboard" );
            this.btn_CopyObjectIdToClipboard.Id = 6;
            this.btn_CopyObjectIdToClipboard.Name = "btn_CopyObjectIdToClipboard";
            this.btn_CopyObjectIdToClipboard.Tag = "single";
            this.btn_CopyObjectIdToClipboard.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler( this.btn_CopyObjectIdToClipboard_ItemClick );
            // 
            // btn_AddRelatedFromClipboard
            // 
            resources.ApplyResources( this.btn_AddRelatedFromClipboard, "btn_AddRelatedFromClipboard" );
            this.btn_AddRelatedFromClipboard.Id = 36;
            this.btn_AddRelatedFromClipboard.Name = "btn_AddRelatedFromClipboard";
            this.btn_AddRelatedFromClipboard.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler( this.btn_AddRelatedFromClipboard_ItemClick );
            // 
            // btn_CopySelectedIdList
            // 
            resources.ApplyResources( this.btn_CopySelectedIdList, "btn_CopySelectedIdList" );
            this.btn_CopySelectedIdList.Id = 37;
            this.btn_CopySelectedIdList.Name = "btn_CopySelectedIdList";
            this.btn_CopySelectedIdList.Tag = "multi";
            this.btn_CopySelectedIdList.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler( this.btn_CopySelectedIdList_ItemClick );
            // 
            // btn_RemoveRelatedObjects
            // 
            this.btn_RemoveRelatedObjects.Id = 38;
            this.btn_RemoveRelatedObjects.Name = "btn_RemoveRelatedObjects";
            this.btn_RemoveRelatedObjects.Tag = "multi";
            this.btn_RemoveRelatedObjects.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler( this.btn_RemoveRelatedObjects_ItemClick );
            // 
            // editYear
            // 
            resources.ApplyResources( this.editYear, "editYear" );
            this.editYear.Mask.EditMask = resources.GetString( "editYear.Mask.EditMask" );
            this.editYear.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject( "editYear.Mask.IgnoreMaskBlank" )));
            this.editYear.Mask.SaveLiteral = ((bool)(resources.GetObject( "editYear.Mask.SaveLiteral" )));
            this.editYear.Mask.ShowPlaceHolders = ((bool)(resources.GetObject( "editYear.Mask.ShowPlaceHolders" )));
            this.editYear.Name = "editYear";
            // 
            // popupMenuGrid
            // 
            this.popupMenuGrid.LinksPersistInfo.AddRange( new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.btnEdit),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnInsert),
            new DevExpress.XtraBars.LinkPersistInfo(this.smenu_BatchFunctions),
            new DevExpress.XtraBars.LinkPersistInfo(this.btn_AddRelatedFromClipboard, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.btn_RemoveRelatedObjects),
            new DevExpress.XtraBars.LinkPersistInfo(this.btn_CopySelectedIdList, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.btn_CopyObjectIdToClipboard),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnDelete, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnRefresh, true)} );
            this.popupMenuGrid.Manager = this.barManager;
            this.popupMenuGrid.Name = "popupMenuGrid";
            // 
            // qxQuery
            // 
            this.qxQuery.Connection = this.moduleIndex.CentaurProvider.CentaurConnection;
            this.qxQuery.OutDataTable = this.tableGrid;
            this.qxQuery.Params.Add( new Centaur.Data.Param( "Lang", Centaur.Data.DataType.String, 0, "", true, " " ) );
            this.qxQuery.Params.Add( new Centaur.Data.Param( "ParentObject", Centaur.Data.DataType.String, 0, "", true ) );
            this.qxQuery.Params.Add( new Centaur.Data.Param( "RelationTypeIdentifier", Centaur.Data.DataType.String, 0, "", true ) );
            this.qxQuery.QueryIdentifier = "EwSysObjectRelationBaseView";
            this.qxQuery.QxModuleProvider = this.moduleIndex.QxModule;
            // 
            // EwSysObjectRelationParentsControlGrid
            // 
            resources.ApplyResources( this, "$this" );
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add( this.gridControl );
            this.Controls.Add( this.barDockControlLeft );
            this.Controls.Add( this.barDockControlRight );
            this.Controls.Add( this.barDockControlBottom );
            this.Controls.Add( this.barDockControlTop );
            this.Name = "EwSysObjectRelationParentsSubViewControlGrid";
            this.OnStateRead += new Tortadex.Application.OnStateReadHandler( this.SubViewControl_OnStateRead );
            this.OnStateWrite += new Tortadex.Application.OnStateWriteHandler( this.SubViewControl_OnStateWrite );
            ((System.ComponentModel.ISupportInitialize)(this.gridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsData)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataSet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tableGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewMain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tableViewManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.editYear)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuGrid)).EndInit();
            this.ResumeLayout( false );
        }

        private ModuleIndex moduleIndex;
        private DevExpress.XtraGrid.GridControl gridControl;
        private System.Windows.Forms.BindingSource bsData;
        private System.Data.DataSet dataSet;
        private System.Data.DataTable tableGrid;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewMain;
        private DevExpress.XtraGrid.Columns.GridColumn colId;
        private DevExpress.XtraGrid.Columns.GridColumn colRelationNote;
        private DevExpress.XtraGrid.Columns.GridColumn colRelationTags;
        private DevExpress.XtraGrid.Columns.GridColumn colRelationPosition;
        private DevExpress.XtraGrid.Columns.GridColumn colRelationTypeIdentifier;
        private DevExpress.XtraGrid.Columns.GridColumn colRelationItemObjectId;
        private Tortadex.CentaurClient.TableViewManager tableViewManager;
        private Zenrilin.Windows.Forms.DevExpress.BarManager barManager;
        private DevExpress.XtraBars.Bar toolBar;
        private DevExpress.XtraBars.BarButtonItem btnRefresh;
        private DevExpress.XtraBars.BarButtonItem btnInsert;
        private DevExpress.XtraBars.BarButtonItem btnEdit;
        private DevExpress.XtraBars.BarButtonItem btnDelete;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarButtonItem btn_CopyObjectIdToClipboard;
        private DevExpress.XtraBars.BarSubItem smenu_BatchFunctions;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit editYear;
        private DevExpress.XtraBars.PopupMenu popupMenuGrid;
        private Centaur.Client.Qx.QxQuery qxQuery;
        private DevExpress.XtraBars.BarButtonItem btn_AddRelatedFromClipboard;
        private DevExpress.XtraBars.BarButtonItem btn_CopySelectedIdList;
        private DevExpress.XtraBars.BarButtonItem btn_RemoveRelatedObjects;
        private System.Data.DataColumn tableGrid_Id;
        private System.Data.DataColumn tableGrid_RelationNote;
        private System.Data.DataColumn tableGrid_RelationTags;
        private System.Data.DataColumn tableGrid_RelationPosition;
        private System.Data.DataColumn tableGrid_RelationTypeIdentifier;
        private System.Data.DataColumn tableGrid_RelationItemObjectId;
        private System.Data.DataColumn tableGrid_RelationParentObjectId;
    }
}
