namespace EasyWeb.Client.News
{
    partial class WorkTabNewsBrowser
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// The news list: a grid on the query EwNwsNewsItemBrowse of the ew_news module (the rows of
        /// EwNwsNewsItem with their category, owner and publisher names), a toolbar under the header
        /// and the grid's popup menu. The fields are declared in WorkTabNewsBrowser.cs.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.moduleIndex = new EasyWeb.Client.News.ModuleIndex();
            this.workTabHeader = new EasyWeb.Client.Components.Shared.WorkTabHeader();
            this.gridControl = new DevExpress.XtraGrid.GridControl();
            this.bsData = new System.Windows.Forms.BindingSource(this.components);
            this.dataSet = new System.Data.DataSet();
            this.tableGrid = new System.Data.DataTable();
            this.tableGrid_Id = new System.Data.DataColumn();
            this.tableGrid_ItemId = new System.Data.DataColumn();
            this.tableGrid_EwNwsCategoryId = new System.Data.DataColumn();
            this.tableGrid_Title = new System.Data.DataColumn();
            this.tableGrid_SysUserOwnerId = new System.Data.DataColumn();
            this.tableGrid_TsActiveFrom = new System.Data.DataColumn();
            this.tableGrid_TsActiveTo = new System.Data.DataColumn();
            this.tableGrid_Status = new System.Data.DataColumn();
            this.tableGrid_ItemDate = new System.Data.DataColumn();
            this.tableGrid_Year = new System.Data.DataColumn();
            this.tableGrid_Lang = new System.Data.DataColumn();
            this.tableGrid_Priority = new System.Data.DataColumn();
            this.tableGrid_KeyWords = new System.Data.DataColumn();
            this.tableGrid_Text = new System.Data.DataColumn();
            this.tableGrid_Sufix = new System.Data.DataColumn();
            this.tableGrid_IsPublished = new System.Data.DataColumn();
            this.tableGrid_SysUserPublishId = new System.Data.DataColumn();
            this.tableGrid_UserData1 = new System.Data.DataColumn();
            this.tableGrid_UserData2 = new System.Data.DataColumn();
            this.tableGrid_ShowLinkToDetail = new System.Data.DataColumn();
            this.tableGrid_CategoryName = new System.Data.DataColumn();
            this.tableGrid_IsMy = new System.Data.DataColumn();
            this.tableGrid_StatusName = new System.Data.DataColumn();
            this.tableGrid_UserOwner = new System.Data.DataColumn();
            this.tableGrid_UserPublish = new System.Data.DataColumn();
            this.dataColumn1 = new System.Data.DataColumn();
            this.gridViewMain = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colStatusName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTitle = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colItemDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCategoryName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colLang = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colIsPublished = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPriority = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colUserOwner = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colUserPublish = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colUserData1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colUserData2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTsActiveFrom = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTsActiveTo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colKeyWords = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colId = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colItemId = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colShowLinkToDetail = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colStatus = new DevExpress.XtraGrid.Columns.GridColumn();
            this.standardCheck = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.tableViewManager = new Tortadex.CentaurClient.TableViewManager(this.components);
            this.qxQuery = new Centaur.Client.Qx.QxQuery(this.components);
            this.barManager = new Zenrilin.Windows.Forms.DevExpress.BarManager(this.components);
            this.toolBar = new DevExpress.XtraBars.Bar();
            this.btnRefresh = new DevExpress.XtraBars.BarButtonItem();
            this.btnInsert = new DevExpress.XtraBars.BarButtonItem();
            this.btnEdit = new DevExpress.XtraBars.BarButtonItem();
            this.btnDelete = new DevExpress.XtraBars.BarButtonItem();
            this.btn_CopyGuildToClipboard = new DevExpress.XtraBars.BarButtonItem();
            this.btn_EditContent = new DevExpress.XtraBars.BarButtonItem();
            this.btn_StatusPublished = new DevExpress.XtraBars.BarButtonItem();
            this.btn_StatusTo_Publish = new DevExpress.XtraBars.BarButtonItem();
            this.btn_StatusInactive = new DevExpress.XtraBars.BarButtonItem();
            this.menu_UrlMapsDialog = new DevExpress.XtraBars.BarButtonItem();
            this.smenu_Statuses = new DevExpress.XtraBars.BarSubItem();
            this.check_ShowTexts = new DevExpress.XtraBars.BarCheckItem();
            this.check_ShowOnlyOwn = new DevExpress.XtraBars.BarCheckItem();
            this.filter_Year = new DevExpress.XtraBars.BarEditItem();
            this.editYear = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.filterYear = new EasyWeb.Client.News.FilterControlYear(this.components);
            this.standaloneBarDockControl = new DevExpress.XtraBars.StandaloneBarDockControl();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.popupMenuGrid = new DevExpress.XtraBars.PopupMenu(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsData)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataSet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tableGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewMain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.standardCheck)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tableViewManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.editYear)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.filterYear)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuGrid)).BeginInit();
            this.SuspendLayout();
            // 
            // workTabHeader
            // 
            this.workTabHeader.Caption = "News";
            this.workTabHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.workTabHeader.Image = global::EasyWeb.Client.News.Properties.Resources.png48_news;
            this.workTabHeader.Location = new System.Drawing.Point(0, 0);
            this.workTabHeader.Name = "workTabHeader";
            this.workTabHeader.Size = new System.Drawing.Size(800, 52);
            this.workTabHeader.TabIndex = 0;
            // 
            // standaloneBarDockControl
            // 
            this.standaloneBarDockControl.CausesValidation = false;
            this.standaloneBarDockControl.Dock = System.Windows.Forms.DockStyle.Top;
            this.standaloneBarDockControl.Location = new System.Drawing.Point(0, 52);
            this.standaloneBarDockControl.Name = "standaloneBarDockControl";
            this.standaloneBarDockControl.Size = new System.Drawing.Size(800, 26);
            this.standaloneBarDockControl.TabIndex = 1;
            // 
            // gridControl
            // 
            this.gridControl.DataSource = this.bsData;
            this.gridControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl.Location = new System.Drawing.Point(0, 78);
            this.gridControl.MainView = this.gridViewMain;
            this.gridControl.Name = "gridControl";
            this.gridControl.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.standardCheck});
            this.gridControl.Size = new System.Drawing.Size(800, 522);
            this.gridControl.TabIndex = 2;
            this.gridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewMain});
            // 
            // dataSet
            // 
            this.dataSet.DataSetName = "DataSet";
            this.dataSet.Tables.AddRange(new System.Data.DataTable[] {
            this.tableGrid});
            // 
            // tableGrid
            // 
            this.tableGrid.Columns.AddRange(new System.Data.DataColumn[] {
            this.tableGrid_Id,
            this.tableGrid_ItemId,
            this.tableGrid_EwNwsCategoryId,
            this.tableGrid_Title,
            this.tableGrid_SysUserOwnerId,
            this.tableGrid_TsActiveFrom,
            this.tableGrid_TsActiveTo,
            this.tableGrid_Status,
            this.tableGrid_ItemDate,
            this.tableGrid_Year,
            this.tableGrid_Lang,
            this.tableGrid_Priority,
            this.tableGrid_KeyWords,
            this.tableGrid_Text,
            this.tableGrid_Sufix,
            this.tableGrid_IsPublished,
            this.tableGrid_SysUserPublishId,
            this.tableGrid_UserData1,
            this.tableGrid_UserData2,
            this.tableGrid_ShowLinkToDetail,
            this.tableGrid_CategoryName,
            this.tableGrid_IsMy,
            this.tableGrid_StatusName,
            this.tableGrid_UserOwner,
            this.tableGrid_UserPublish,
            this.dataColumn1});
            this.tableGrid.TableName = "TableGrid";
            // 
            // tableGrid_Id
            // 
            this.tableGrid_Id.ColumnName = "Id";
            this.tableGrid_Id.DataType = typeof(System.Guid);
            // 
            // tableGrid_ItemId
            // 
            this.tableGrid_ItemId.ColumnName = "ItemId";
            this.tableGrid_ItemId.DataType = typeof(System.Guid);
            // 
            // tableGrid_EwNwsCategoryId
            // 
            this.tableGrid_EwNwsCategoryId.ColumnName = "EwNwsCategoryId";
            this.tableGrid_EwNwsCategoryId.DataType = typeof(System.Guid);
            // 
            // tableGrid_Title
            // 
            this.tableGrid_Title.ColumnName = "Title";
            // 
            // tableGrid_SysUserOwnerId
            // 
            this.tableGrid_SysUserOwnerId.ColumnName = "SysUserOwnerId";
            this.tableGrid_SysUserOwnerId.DataType = typeof(int);
            // 
            // tableGrid_TsActiveFrom
            // 
            this.tableGrid_TsActiveFrom.ColumnName = "TsActiveFrom";
            this.tableGrid_TsActiveFrom.DataType = typeof(System.DateTime);
            // 
            // tableGrid_TsActiveTo
            // 
            this.tableGrid_TsActiveTo.ColumnName = "TsActiveTo";
            this.tableGrid_TsActiveTo.DataType = typeof(System.DateTime);
            // 
            // tableGrid_Status
            // 
            this.tableGrid_Status.ColumnName = "Status";
            // 
            // tableGrid_ItemDate
            // 
            this.tableGrid_ItemDate.ColumnName = "ItemDate";
            this.tableGrid_ItemDate.DataType = typeof(System.DateTime);
            // 
            // tableGrid_Year
            // 
            this.tableGrid_Year.ColumnName = "Year";
            this.tableGrid_Year.DataType = typeof(int);
            // 
            // tableGrid_Lang
            // 
            this.tableGrid_Lang.ColumnName = "Lang";
            // 
            // tableGrid_Priority
            // 
            this.tableGrid_Priority.ColumnName = "Priority";
            this.tableGrid_Priority.DataType = typeof(int);
            // 
            // tableGrid_KeyWords
            // 
            this.tableGrid_KeyWords.ColumnName = "KeyWords";
            // 
            // tableGrid_Text
            // 
            this.tableGrid_Text.ColumnName = "Text";
            // 
            // tableGrid_Sufix
            // 
            this.tableGrid_Sufix.ColumnName = "Sufix";
            // 
            // tableGrid_IsPublished
            // 
            this.tableGrid_IsPublished.ColumnName = "IsPublished";
            this.tableGrid_IsPublished.DataType = typeof(bool);
            // 
            // tableGrid_SysUserPublishId
            // 
            this.tableGrid_SysUserPublishId.ColumnName = "SysUserPublishId";
            this.tableGrid_SysUserPublishId.DataType = typeof(int);
            // 
            // tableGrid_UserData1
            // 
            this.tableGrid_UserData1.ColumnName = "UserData1";
            // 
            // tableGrid_UserData2
            // 
            this.tableGrid_UserData2.ColumnName = "UserData2";
            // 
            // tableGrid_ShowLinkToDetail
            // 
            this.tableGrid_ShowLinkToDetail.ColumnName = "ShowLinkToDetail";
            this.tableGrid_ShowLinkToDetail.DataType = typeof(bool);
            // 
            // tableGrid_CategoryName
            // 
            this.tableGrid_CategoryName.ColumnName = "CategoryName";
            // 
            // tableGrid_IsMy
            // 
            this.tableGrid_IsMy.ColumnName = "IsMy";
            this.tableGrid_IsMy.DataType = typeof(bool);
            // 
            // tableGrid_StatusName
            // 
            this.tableGrid_StatusName.ColumnName = "StatusName";
            // 
            // tableGrid_UserOwner
            // 
            this.tableGrid_UserOwner.ColumnName = "UserOwner";
            // 
            // tableGrid_UserPublish
            // 
            this.tableGrid_UserPublish.ColumnName = "UserPublish";
            // 
            // dataColumn1
            // 
            this.dataColumn1.ColumnName = "TextStripped";
            // 
            // bsData (after the table it shows is in the data set: a data member the source lacks is dropped)
            // 
            this.bsData.DataSource = this.dataSet;
            this.bsData.DataMember = "TableGrid";
            // 
            // gridViewMain
            // 
            this.gridViewMain.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colStatusName,
            this.colTitle,
            this.colItemDate,
            this.colCategoryName,
            this.colLang,
            this.colIsPublished,
            this.colPriority,
            this.colUserOwner,
            this.colUserPublish,
            this.colUserData1,
            this.colUserData2,
            this.colTsActiveFrom,
            this.colTsActiveTo,
            this.colKeyWords,
            this.colId,
            this.colItemId,
            this.colShowLinkToDetail,
            this.colStatus});
            this.gridViewMain.GridControl = this.gridControl;
            this.gridViewMain.Name = "gridViewMain";
            this.gridViewMain.OptionsBehavior.AllowIncrementalSearch = true;
            this.gridViewMain.OptionsBehavior.Editable = false;
            this.gridViewMain.OptionsSelection.MultiSelect = false;
            this.gridViewMain.OptionsView.ColumnAutoWidth = false;
            this.gridViewMain.OptionsView.ShowGroupPanel = false;
            this.gridViewMain.OptionsView.ShowPreview = false;
            this.gridViewMain.PreviewFieldName = "TextStripped";
            // 
            // colStatusName
            // 
            this.colStatusName.Caption = "Status";
            this.colStatusName.FieldName = "StatusName";
            this.colStatusName.Name = "colStatusName";
            this.colStatusName.Visible = true;
            this.colStatusName.VisibleIndex = 0;
            this.colStatusName.Width = 90;
            // 
            // colTitle
            // 
            this.colTitle.Caption = "Title";
            this.colTitle.FieldName = "Title";
            this.colTitle.Name = "colTitle";
            this.colTitle.Visible = true;
            this.colTitle.VisibleIndex = 1;
            this.colTitle.Width = 260;
            // 
            // colItemDate
            // 
            this.colItemDate.Caption = "Date";
            this.colItemDate.FieldName = "ItemDate";
            this.colItemDate.Name = "colItemDate";
            this.colItemDate.Visible = true;
            this.colItemDate.VisibleIndex = 2;
            this.colItemDate.Width = 80;
            // 
            // colCategoryName
            // 
            this.colCategoryName.Caption = "Category";
            this.colCategoryName.FieldName = "CategoryName";
            this.colCategoryName.Name = "colCategoryName";
            this.colCategoryName.Visible = true;
            this.colCategoryName.VisibleIndex = 3;
            this.colCategoryName.Width = 120;
            // 
            // colLang
            // 
            this.colLang.Caption = "Language";
            this.colLang.FieldName = "Lang";
            this.colLang.Name = "colLang";
            this.colLang.Visible = true;
            this.colLang.VisibleIndex = 4;
            this.colLang.Width = 60;
            // 
            // colIsPublished
            // 
            this.colIsPublished.Caption = "Published";
            this.colIsPublished.ColumnEdit = this.standardCheck;
            this.colIsPublished.FieldName = "IsPublished";
            this.colIsPublished.Name = "colIsPublished";
            this.colIsPublished.Visible = true;
            this.colIsPublished.VisibleIndex = 5;
            this.colIsPublished.Width = 60;
            // 
            // colPriority
            // 
            this.colPriority.Caption = "Priority";
            this.colPriority.FieldName = "Priority";
            this.colPriority.Name = "colPriority";
            this.colPriority.Visible = true;
            this.colPriority.VisibleIndex = 6;
            this.colPriority.Width = 50;
            // 
            // colUserOwner
            // 
            this.colUserOwner.Caption = "Owner";
            this.colUserOwner.FieldName = "UserOwner";
            this.colUserOwner.Name = "colUserOwner";
            this.colUserOwner.Visible = true;
            this.colUserOwner.VisibleIndex = 7;
            this.colUserOwner.Width = 100;
            // 
            // colUserPublish
            // 
            this.colUserPublish.Caption = "Published by";
            this.colUserPublish.FieldName = "UserPublish";
            this.colUserPublish.Name = "colUserPublish";
            this.colUserPublish.Visible = true;
            this.colUserPublish.VisibleIndex = 8;
            this.colUserPublish.Width = 100;
            // 
            // colUserData1
            // 
            this.colUserData1.Caption = "User data 1";
            this.colUserData1.FieldName = "UserData1";
            this.colUserData1.Name = "colUserData1";
            this.colUserData1.Width = 100;
            // 
            // colUserData2
            // 
            this.colUserData2.Caption = "User data 2";
            this.colUserData2.FieldName = "UserData2";
            this.colUserData2.Name = "colUserData2";
            this.colUserData2.Width = 100;
            // 
            // colTsActiveFrom
            // 
            this.colTsActiveFrom.Caption = "Active from";
            this.colTsActiveFrom.FieldName = "TsActiveFrom";
            this.colTsActiveFrom.Name = "colTsActiveFrom";
            this.colTsActiveFrom.Width = 90;
            // 
            // colTsActiveTo
            // 
            this.colTsActiveTo.Caption = "Active to";
            this.colTsActiveTo.FieldName = "TsActiveTo";
            this.colTsActiveTo.Name = "colTsActiveTo";
            this.colTsActiveTo.Width = 90;
            // 
            // colKeyWords
            // 
            this.colKeyWords.Caption = "Tags";
            this.colKeyWords.FieldName = "KeyWords";
            this.colKeyWords.Name = "colKeyWords";
            this.colKeyWords.Width = 120;
            // 
            // colId
            // 
            this.colId.Caption = "Id";
            this.colId.FieldName = "Id";
            this.colId.Name = "colId";
            this.colId.Width = 120;
            // 
            // colItemId
            // 
            this.colItemId.Caption = "Item Id";
            this.colItemId.FieldName = "ItemId";
            this.colItemId.Name = "colItemId";
            this.colItemId.Width = 120;
            // 
            // colShowLinkToDetail
            // 
            this.colShowLinkToDetail.Caption = "Link to detail";
            this.colShowLinkToDetail.ColumnEdit = this.standardCheck;
            this.colShowLinkToDetail.FieldName = "ShowLinkToDetail";
            this.colShowLinkToDetail.Name = "colShowLinkToDetail";
            this.colShowLinkToDetail.Width = 60;
            // 
            // colStatus
            // 
            this.colStatus.Caption = "Status code";
            this.colStatus.FieldName = "Status";
            this.colStatus.Name = "colStatus";
            this.colStatus.Width = 80;
            // 
            // standardCheck
            // 
            this.standardCheck.Name = "standardCheck";
            // 
            // tableViewManager
            // 
            this.tableViewManager.BarManager = this.barManager;
            this.tableViewManager.DataClass = "ew_news:EwNwsNewsItem";
            this.tableViewManager.Form = this;
            this.tableViewManager.GridContextMenu = this.popupMenuGrid;
            this.tableViewManager.GridView = this.gridViewMain;
            this.tableViewManager.GridViewColorStyle = Tortadex.CentaurClient.GridViewColorStyleType.Standard;
            this.tableViewManager.IsLoaded = false;
            this.tableViewManager.QxQuery = this.qxQuery;
            this.tableViewManager.StateStorageContainer = this;
            this.tableViewManager.Table = this.tableGrid;
            this.tableViewManager.BeforeLoadData += new System.EventHandler(this.tableViewManager_BeforeLoadData);
            this.tableViewManager.CalcDataRow += new Tortadex.CentaurClient.CalcDataRowHandler(this.tableViewManager_CalcDataRow);
            this.tableViewManager.RefreshActionsOnSelectionChange += new System.EventHandler(this.tableViewManager_RefreshActionsOnSelectionChange);
            // 
            // qxQuery
            // 
            this.qxQuery.Connection = this.moduleIndex.CentaurProvider.CentaurConnection;
            this.qxQuery.OutDataTable = this.tableGrid;
            this.qxQuery.Params.Add(new Centaur.Data.Param("only_own", Centaur.Data.DataType.Bool, 0, "", true, false));
            this.qxQuery.Params.Add(new Centaur.Data.Param("Year", Centaur.Data.DataType.Int, 0, "", true));
            this.qxQuery.QueryIdentifier = "EwNwsNewsItemBrowse";
            this.qxQuery.QxModuleProvider = this.moduleIndex.QxModule;
            // 
            // barManager
            // 
            this.barManager.AllowCustomization = false;
            this.barManager.AllowMoveBarOnToolbar = false;
            this.barManager.AllowQuickCustomization = false;
            this.barManager.AllowShowToolbarsPopup = false;
            this.barManager.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.toolBar});
            this.barManager.DockControls.Add(this.barDockControlTop);
            this.barManager.DockControls.Add(this.barDockControlBottom);
            this.barManager.DockControls.Add(this.barDockControlLeft);
            this.barManager.DockControls.Add(this.barDockControlRight);
            this.barManager.DockControls.Add(this.standaloneBarDockControl);
            this.barManager.Form = this;
            this.barManager.HideBarsWhenMerging = false;
            this.barManager.Images = this.moduleIndex.SharedResources.SharedImages;
            this.barManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.btnRefresh,
            this.btnInsert,
            this.btnEdit,
            this.btnDelete,
            this.btn_CopyGuildToClipboard,
            this.btn_EditContent,
            this.smenu_Statuses,
            this.btn_StatusPublished,
            this.btn_StatusTo_Publish,
            this.btn_StatusInactive,
            this.check_ShowTexts,
            this.check_ShowOnlyOwn,
            this.filter_Year,
            this.menu_UrlMapsDialog});
            this.barManager.MaxItemId = 14;
            this.barManager.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.editYear});
            // 
            // toolBar
            // 
            this.toolBar.BarName = "toolBar";
            this.toolBar.CanDockStyle = DevExpress.XtraBars.BarCanDockStyle.Standalone;
            this.toolBar.DockCol = 0;
            this.toolBar.DockRow = 0;
            this.toolBar.DockStyle = DevExpress.XtraBars.BarDockStyle.Standalone;
            this.toolBar.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.btnRefresh),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnInsert, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnEdit),
            new DevExpress.XtraBars.LinkPersistInfo(this.btn_EditContent),
            new DevExpress.XtraBars.LinkPersistInfo(this.smenu_Statuses),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnDelete),
            new DevExpress.XtraBars.LinkPersistInfo(this.check_ShowTexts, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.check_ShowOnlyOwn),
            new DevExpress.XtraBars.LinkPersistInfo(this.filter_Year, true)});
            this.toolBar.OptionsBar.AllowQuickCustomization = false;
            this.toolBar.OptionsBar.UseWholeRow = true;
            this.toolBar.StandaloneBarDockControl = this.standaloneBarDockControl;
            this.toolBar.Text = "Tools";
            // 
            // btnRefresh
            // 
            this.btnRefresh.Caption = "Refresh";
            this.btnRefresh.Id = 0;
            this.btnRefresh.ImageIndex = 0;
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.btnRefresh.Tag = "reload";
            // 
            // btnInsert
            // 
            this.btnInsert.Caption = "New";
            this.btnInsert.Id = 1;
            this.btnInsert.ImageIndex = 1;
            this.btnInsert.Name = "btnInsert";
            this.btnInsert.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.btnInsert.Tag = "create";
            // 
            // btnEdit
            // 
            this.btnEdit.Caption = "Edit";
            this.btnEdit.Id = 2;
            this.btnEdit.ImageIndex = 2;
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.btnEdit.Tag = "edit";
            // 
            // btnDelete
            // 
            this.btnDelete.Caption = "Delete";
            this.btnDelete.Id = 3;
            this.btnDelete.ImageIndex = 4;
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.btnDelete.Tag = "delete";
            // 
            // btn_CopyGuildToClipboard
            // 
            this.btn_CopyGuildToClipboard.Caption = "Copy GUID to clipboard";
            this.btn_CopyGuildToClipboard.Id = 4;
            this.btn_CopyGuildToClipboard.Name = "btn_CopyGuildToClipboard";
            this.btn_CopyGuildToClipboard.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btn_CopyGuildToClipboard_ItemClick);
            // 
            // btn_EditContent
            // 
            this.btn_EditContent.Caption = "Edit content";
            this.btn_EditContent.Id = 5;
            this.btn_EditContent.Name = "btn_EditContent";
            this.btn_EditContent.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.btn_EditContent.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btn_EditContent_ItemClick);
            // 
            // smenu_Statuses
            // 
            this.smenu_Statuses.Caption = "Status";
            this.smenu_Statuses.Id = 6;
            this.smenu_Statuses.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.btn_StatusPublished),
            new DevExpress.XtraBars.LinkPersistInfo(this.btn_StatusTo_Publish),
            new DevExpress.XtraBars.LinkPersistInfo(this.btn_StatusInactive)});
            this.smenu_Statuses.Name = "smenu_Statuses";
            this.smenu_Statuses.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            // 
            // btn_StatusPublished
            // 
            this.btn_StatusPublished.Caption = "Published";
            this.btn_StatusPublished.Id = 7;
            this.btn_StatusPublished.Name = "btn_StatusPublished";
            this.btn_StatusPublished.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btn_StatusChange_ItemClick);
            // 
            // btn_StatusTo_Publish
            // 
            this.btn_StatusTo_Publish.Caption = "To publish";
            this.btn_StatusTo_Publish.Id = 8;
            this.btn_StatusTo_Publish.Name = "btn_StatusTo_Publish";
            this.btn_StatusTo_Publish.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btn_StatusChange_ItemClick);
            // 
            // btn_StatusInactive
            // 
            this.btn_StatusInactive.Caption = "Inactive";
            this.btn_StatusInactive.Id = 9;
            this.btn_StatusInactive.Name = "btn_StatusInactive";
            this.btn_StatusInactive.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btn_StatusChange_ItemClick);
            // 
            // check_ShowTexts
            // 
            this.check_ShowTexts.Caption = "Show texts";
            this.check_ShowTexts.Id = 10;
            this.check_ShowTexts.Name = "check_ShowTexts";
            this.check_ShowTexts.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.check_ShowTexts_CheckedChanged);
            // 
            // check_ShowOnlyOwn
            // 
            this.check_ShowOnlyOwn.Caption = "Only own";
            this.check_ShowOnlyOwn.Id = 11;
            this.check_ShowOnlyOwn.Name = "check_ShowOnlyOwn";
            this.check_ShowOnlyOwn.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.check_ShowOnlyOwn_CheckedChanged);
            // 
            // filter_Year
            // 
            this.filter_Year.Caption = "Year";
            this.filter_Year.Edit = this.editYear;
            this.filter_Year.Id = 12;
            this.filter_Year.Name = "filter_Year";
            this.filter_Year.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.Caption;
            this.filter_Year.Width = 70;
            // 
            // editYear
            // 
            this.editYear.AutoHeight = false;
            this.editYear.Name = "editYear";
            // 
            // filterYear
            // 
            this.filterYear.Editor = this.filter_Year;
            this.filterYear.FieldName = "Year";
            this.filterYear.FilteredView = this.tableViewManager;
            this.filterYear.StateStorageContainer = this;
            this.filterYear.StateStoragePath = "filter_news";
            // 
            // menu_UrlMapsDialog
            // 
            this.menu_UrlMapsDialog.Caption = "URL maps...";
            this.menu_UrlMapsDialog.Id = 13;
            this.menu_UrlMapsDialog.Name = "menu_UrlMapsDialog";
            this.menu_UrlMapsDialog.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.menu_UrlMapsDialog_ItemClick);
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            // 
            // popupMenuGrid
            // 
            this.popupMenuGrid.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.btnEdit),
            new DevExpress.XtraBars.LinkPersistInfo(this.btn_EditContent),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnInsert),
            new DevExpress.XtraBars.LinkPersistInfo(this.smenu_Statuses, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.menu_UrlMapsDialog, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.btn_CopyGuildToClipboard),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnDelete, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnRefresh, true)});
            this.popupMenuGrid.Manager = this.barManager;
            this.popupMenuGrid.Name = "popupMenuGrid";
            this.popupMenuGrid.Popup += new System.EventHandler(this.popupMenuGrid_Popup);
            // 
            // WorkTabNewsBrowser
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.gridControl);
            this.Controls.Add(this.standaloneBarDockControl);
            this.Controls.Add(this.workTabHeader);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "WorkTabNewsBrowser";
            this.Size = new System.Drawing.Size(800, 600);
            this.Load += new System.EventHandler(this.TestWorkTab_Load);
            this.OnStateRead += new Tortadex.Application.OnStateReadHandler(this.WorkTab_NewsBrowser_OnStateRead);
            this.OnStateWrite += new Tortadex.Application.OnStateWriteHandler(this.WorkTab_NewsBrowser_OnStateWrite);
            ((System.ComponentModel.ISupportInitialize)(this.tableGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataSet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsData)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewMain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.standardCheck)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tableViewManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.editYear)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.filterYear)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuGrid)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
