using System.Collections.Generic;
using EasyWeb.Client.Interfaces.SubViews;

namespace EasyWeb.Client.Components.SubViews
{
  partial class SubViewsDefinitionControl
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
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SubViewsDefinitionControl));
      this.barManager = new Zenrilin.Windows.Forms.DevExpress.BarManager();
      this.bar1 = new DevExpress.XtraBars.Bar();
      this.btn_RefreshLinks = new DevExpress.XtraBars.BarButtonItem();
      this.btn_CreateView = new DevExpress.XtraBars.BarButtonItem();
      this.btn_Edit = new DevExpress.XtraBars.BarButtonItem();
      this.btn_Configure = new DevExpress.XtraBars.BarButtonItem();
      this.moduleIndex = new ModuleIndex();
      this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
      this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
      this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
      this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
      this.btn_Delete = new DevExpress.XtraBars.BarButtonItem();
      this.popupMenu = new DevExpress.XtraBars.PopupMenu();
      this.tableViewManager = new Tortadex.CentaurClient.TableViewManager();
      this.gridViewMain = new DevExpress.XtraGrid.Views.Grid.GridView();
      this.colSubViewPlacementDisplayName = new DevExpress.XtraGrid.Columns.GridColumn();
      this.colMasterObjectSummary = new DevExpress.XtraGrid.Columns.GridColumn();
      this.colSubViewIdentifier = new DevExpress.XtraGrid.Columns.GridColumn();
      this.colCaption = new DevExpress.XtraGrid.Columns.GridColumn();
      this.colPosIndex = new DevExpress.XtraGrid.Columns.GridColumn();
      this.colNote = new DevExpress.XtraGrid.Columns.GridColumn();
      this.colIsActive = new DevExpress.XtraGrid.Columns.GridColumn();
      this.standardCheck = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
      this.gridControl = new DevExpress.XtraGrid.GridControl();
      this.tableGrid = new System.Data.DataTable();
      this.tableGrid_Id = new System.Data.DataColumn();
      this.tableGrid_SubViewIdentifier = new System.Data.DataColumn();
      this.tableGrid_Caption = new System.Data.DataColumn();
      this.tableGrid_SubViewPlacementIdentifier = new System.Data.DataColumn();
      this.tableGrid_MasterObject = new System.Data.DataColumn();
      this.tableGrid_MasterObjectSummary = new System.Data.DataColumn();
      this.tableGrid_PosIndex = new System.Data.DataColumn();
      this.tableGrid_Note = new System.Data.DataColumn();
      this.tableGrid_SubViewDisplayName = new System.Data.DataColumn();
      this.tableGrid_SubViewPlacementDisplayName = new System.Data.DataColumn();
      this.tableGrid_XmlConfig = new System.Data.DataColumn();
      this.tableGrid_IsActive = new System.Data.DataColumn();
      this.qxQueryGrid = new Centaur.Client.Qx.QxQuery();
      this.dsGrid = new System.Data.DataSet();
      this.localizable = new Zenrilin.Windows.Forms.LocalizableStringsControl();
      this.Lang_CannotConfig1 = new Zenrilin.Windows.Forms.LocalizableString();
      this.Lang_CannotConfig2 = new Zenrilin.Windows.Forms.LocalizableString();
      this.Lang_CannotConfig3 = new Zenrilin.Windows.Forms.LocalizableString();
      ((System.ComponentModel.ISupportInitialize)(this.barManager)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.popupMenu)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.tableViewManager)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.gridViewMain)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.standardCheck)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.gridControl)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.tableGrid)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.dsGrid)).BeginInit();
      this.SuspendLayout();
      // 
      // barManager
      // 
      this.barManager.AllowCustomization = false;
      this.barManager.AllowMoveBarOnToolbar = false;
      this.barManager.AllowQuickCustomization = false;
      this.barManager.AllowShowToolbarsPopup = false;
      this.barManager.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.bar1});
      this.barManager.Controller = this.moduleIndex.SharedResources.BarAndDockingControllerMain;
      this.barManager.DockControls.Add(this.barDockControlTop);
      this.barManager.DockControls.Add(this.barDockControlBottom);
      this.barManager.DockControls.Add(this.barDockControlLeft);
      this.barManager.DockControls.Add(this.barDockControlRight);
      this.barManager.Form = this;
      this.barManager.HideBarsWhenMerging = false;
      this.barManager.Images = this.moduleIndex.SharedResources.SharedImages;
      this.barManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.btn_Edit,
            this.btn_Delete,
            this.btn_RefreshLinks,
            this.btn_CreateView,
            this.btn_Configure});
      this.barManager.MaxItemId = 12;
      // 
      // bar1
      // 
      this.bar1.BarName = "Top";
      this.bar1.CanDockStyle = DevExpress.XtraBars.BarCanDockStyle.Top;
      this.bar1.DockCol = 0;
      this.bar1.DockRow = 0;
      this.bar1.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
      this.bar1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.btn_RefreshLinks),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.btn_CreateView, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.btn_Edit, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(this.btn_Configure, true)});
      this.bar1.OptionsBar.AllowQuickCustomization = false;
      this.bar1.OptionsBar.DisableClose = true;
      this.bar1.OptionsBar.DisableCustomization = true;
      resources.ApplyResources(this.bar1, "bar1");
      // 
      // btn_RefreshLinks
      // 
      resources.ApplyResources(this.btn_RefreshLinks, "btn_RefreshLinks");
      this.btn_RefreshLinks.Id = 9;
      this.btn_RefreshLinks.ImageIndex = 0;
      this.btn_RefreshLinks.Name = "btn_RefreshLinks";
      this.btn_RefreshLinks.Tag = "refresh";
      // 
      // btn_CreateView
      // 
      resources.ApplyResources(this.btn_CreateView, "btn_CreateView");
      this.btn_CreateView.Id = 10;
      this.btn_CreateView.ImageIndex = 1;
      this.btn_CreateView.Name = "btn_CreateView";
      this.btn_CreateView.Tag = "create";
      // 
      // btn_Edit
      // 
      resources.ApplyResources(this.btn_Edit, "btn_Edit");
      this.btn_Edit.Id = 2;
      this.btn_Edit.ImageIndex = 2;
      this.btn_Edit.Name = "btn_Edit";
      this.btn_Edit.Tag = "edit";
      // 
      // btn_Configure
      // 
      resources.ApplyResources(this.btn_Configure, "btn_Configure");
      this.btn_Configure.Id = 11;
      this.btn_Configure.ImageIndex = 25;
      this.btn_Configure.Name = "btn_Configure";
      this.btn_Configure.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
      this.btn_Configure.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btn_Configure_ItemClick);
      // 
      // barDockControlTop
      // 
      this.barDockControlTop.CausesValidation = false;
      resources.ApplyResources(this.barDockControlTop, "barDockControlTop");
      // 
      // barDockControlBottom
      // 
      this.barDockControlBottom.CausesValidation = false;
      resources.ApplyResources(this.barDockControlBottom, "barDockControlBottom");
      // 
      // barDockControlLeft
      // 
      this.barDockControlLeft.CausesValidation = false;
      resources.ApplyResources(this.barDockControlLeft, "barDockControlLeft");
      // 
      // barDockControlRight
      // 
      this.barDockControlRight.CausesValidation = false;
      resources.ApplyResources(this.barDockControlRight, "barDockControlRight");
      // 
      // btn_Delete
      // 
      resources.ApplyResources(this.btn_Delete, "btn_Delete");
      this.btn_Delete.Id = 3;
      this.btn_Delete.ImageIndex = 4;
      this.btn_Delete.Name = "btn_Delete";
      this.btn_Delete.Tag = "delete";
      // 
      // popupMenu
      // 
      this.popupMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.btn_Edit, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.btn_Configure),
            new DevExpress.XtraBars.LinkPersistInfo(this.btn_Delete, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.btn_RefreshLinks, true)});
      this.popupMenu.Manager = this.barManager;
      this.popupMenu.Name = "popupMenu";
      // 
      // tableViewManager
      // 
      this.tableViewManager.AllowDeleteMultiselect = true;
      this.tableViewManager.AllowFieldsCustomize = false;
      this.tableViewManager.AutoLoadDataOnInit = true;
      this.tableViewManager.BarManager = this.barManager;
      this.tableViewManager.DataClass = "ew_system:EwSysSubViewPlacement";
      this.tableViewManager.Form = this;
      this.tableViewManager.GridContextMenu = this.popupMenu;
      this.tableViewManager.GridView = this.gridViewMain;
      this.tableViewManager.GridViewMultiselect = true;
      this.tableViewManager.IsLoaded = false;
      this.tableViewManager.QxQuery = this.qxQueryGrid;
      this.tableViewManager.StateStorageContainer = this;
      this.tableViewManager.Table = this.tableGrid;
      this.tableViewManager.SelectionChanged += new System.EventHandler(this.tableViewManager_SelectionChanged);
      this.tableViewManager.CustomEdit += new Tortadex.CentaurClient.CustomActionHandler(this.tableViewManager_CustomEdit);
      this.tableViewManager.CustomCreate += new Tortadex.CentaurClient.CustomActionHandler(this.tableViewManager_CustomCreate);
      this.tableViewManager.RowCellStyle += new DevExpress.XtraGrid.Views.Grid.RowCellStyleEventHandler(this.tableViewManager_RowCellStyle);
      this.tableViewManager.SelectionChangedDelayed += new System.EventHandler(this.tableViewManager_SelectionChangedDelayed);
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
            this.colSubViewPlacementDisplayName,
            this.colMasterObjectSummary,
            this.colSubViewIdentifier,
            this.colCaption,
            this.colPosIndex,
            this.colNote,
            this.colIsActive});
      this.gridViewMain.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
      this.gridViewMain.GridControl = this.gridControl;
      this.gridViewMain.Name = "gridViewMain";
      this.gridViewMain.OptionsBehavior.AllowIncrementalSearch = true;
      this.gridViewMain.OptionsBehavior.Editable = false;
      this.gridViewMain.OptionsMenu.EnableColumnMenu = false;
      this.gridViewMain.OptionsMenu.EnableFooterMenu = false;
      this.gridViewMain.OptionsMenu.EnableGroupPanelMenu = false;
      this.gridViewMain.OptionsSelection.MultiSelect = true;
      this.gridViewMain.OptionsView.ColumnAutoWidth = false;
      this.gridViewMain.OptionsView.ShowGroupPanel = false;
      this.gridViewMain.PaintStyleName = "Flat";
      this.gridViewMain.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.colSubViewIdentifier, DevExpress.Data.ColumnSortOrder.Ascending)});
      this.gridViewMain.CustomColumnDisplayText += new DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventHandler(this.gridViewMain_CustomColumnDisplayText);
      // 
      // colSubViewPlacementDisplayName
      // 
      resources.ApplyResources(this.colSubViewPlacementDisplayName, "colSubViewPlacementDisplayName");
      this.colSubViewPlacementDisplayName.FieldName = "SubViewPlacementDisplayName";
      this.colSubViewPlacementDisplayName.FilterMode = DevExpress.XtraGrid.ColumnFilterMode.DisplayText;
      this.colSubViewPlacementDisplayName.Name = "colSubViewPlacementDisplayName";
      this.colSubViewPlacementDisplayName.SortMode = DevExpress.XtraGrid.ColumnSortMode.DisplayText;
      // 
      // colMasterObjectSummary
      // 
      resources.ApplyResources(this.colMasterObjectSummary, "colMasterObjectSummary");
      this.colMasterObjectSummary.FieldName = "MasterObjectSummary";
      this.colMasterObjectSummary.Name = "colMasterObjectSummary";
      // 
      // colSubViewIdentifier
      // 
      resources.ApplyResources(this.colSubViewIdentifier, "colSubViewIdentifier");
      this.colSubViewIdentifier.FieldName = "SubViewDisplayName";
      this.colSubViewIdentifier.Name = "colSubViewIdentifier";
      // 
      // colCaption
      // 
      resources.ApplyResources(this.colCaption, "colCaption");
      this.colCaption.FieldName = "Caption";
      this.colCaption.Name = "colCaption";
      // 
      // colPosIndex
      // 
      resources.ApplyResources(this.colPosIndex, "colPosIndex");
      this.colPosIndex.FieldName = "PosIndex";
      this.colPosIndex.Name = "colPosIndex";
      // 
      // colNote
      // 
      resources.ApplyResources(this.colNote, "colNote");
      this.colNote.FieldName = "Note";
      this.colNote.Name = "colNote";
      // 
      // colIsActive
      // 
      resources.ApplyResources(this.colIsActive, "colIsActive");
      this.colIsActive.ColumnEdit = this.standardCheck;
      this.colIsActive.FieldName = "IsActive";
      this.colIsActive.Name = "colIsActive";
      // 
      // standardCheck
      // 
      resources.ApplyResources(this.standardCheck, "standardCheck");
      this.standardCheck.Name = "standardCheck";
      // 
      // gridControl
      // 
      this.gridControl.Cursor = System.Windows.Forms.Cursors.Default;
      this.gridControl.DataSource = this.tableGrid;
      resources.ApplyResources(this.gridControl, "gridControl");
      this.gridControl.EmbeddedNavigator.Buttons.Append.Visible = false;
      this.gridControl.EmbeddedNavigator.Buttons.CancelEdit.Visible = false;
      this.gridControl.EmbeddedNavigator.Buttons.Edit.Visible = false;
      this.gridControl.EmbeddedNavigator.Buttons.EndEdit.Visible = false;
      this.gridControl.EmbeddedNavigator.Buttons.Remove.Visible = false;
      this.gridControl.EmbeddedNavigator.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Flat;
      this.gridControl.MainView = this.gridViewMain;
      this.gridControl.Name = "gridControl";
      this.gridControl.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.standardCheck});
      this.gridControl.UseEmbeddedNavigator = true;
      this.gridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewMain});
      // 
      // tableGrid
      // 
      this.tableGrid.Columns.AddRange(new System.Data.DataColumn[] {
            this.tableGrid_Id,
            this.tableGrid_SubViewIdentifier,
            this.tableGrid_Caption,
            this.tableGrid_SubViewPlacementIdentifier,
            this.tableGrid_MasterObject,
            this.tableGrid_MasterObjectSummary,
            this.tableGrid_PosIndex,
            this.tableGrid_Note,
            this.tableGrid_SubViewDisplayName,
            this.tableGrid_SubViewPlacementDisplayName,
            this.tableGrid_XmlConfig,
            this.tableGrid_IsActive});
      this.tableGrid.TableName = "Grid";
      // 
      // tableGrid_Id
      // 
      this.tableGrid_Id.ColumnName = "Id";
      this.tableGrid_Id.DataType = typeof(int);
      // 
      // tableGrid_SubViewIdentifier
      // 
      this.tableGrid_SubViewIdentifier.ColumnName = "SubViewIdentifier";
      // 
      // tableGrid_Caption
      // 
      this.tableGrid_Caption.ColumnName = "Caption";
      // 
      // tableGrid_SubViewPlacementIdentifier
      // 
      this.tableGrid_SubViewPlacementIdentifier.ColumnName = "SubViewPlacementIdentifier";
      // 
      // tableGrid_MasterObject
      // 
      this.tableGrid_MasterObject.ColumnName = "MasterObjectId";
      // 
      // tableGrid_MasterObjectSummary
      // 
      this.tableGrid_MasterObjectSummary.ColumnName = "MasterObjectSummary";
      // 
      // tableGrid_PosIndex
      // 
      this.tableGrid_PosIndex.ColumnName = "PosIndex";
      this.tableGrid_PosIndex.DataType = typeof(int);
      // 
      // tableGrid_Note
      // 
      this.tableGrid_Note.ColumnName = "Note";
      // 
      // tableGrid_SubViewDisplayName
      // 
      this.tableGrid_SubViewDisplayName.ColumnName = "SubViewDisplayName";
      // 
      // tableGrid_SubViewPlacementDisplayName
      // 
      this.tableGrid_SubViewPlacementDisplayName.ColumnName = "SubViewPlacementDisplayName";
      // 
      // tableGrid_XmlConfig
      // 
      this.tableGrid_XmlConfig.ColumnName = "XmlConfig";
      // 
      // tableGrid_IsActive
      // 
      this.tableGrid_IsActive.Caption = "Active";
      this.tableGrid_IsActive.ColumnName = "IsActive";
      this.tableGrid_IsActive.DataType = typeof(bool);
      // 
      // qxQueryGrid
      // 
      this.qxQueryGrid.OutDataTable = this.tableGrid;
      this.qxQueryGrid.Params.Add(new Centaur.Data.Param("SubViewPlacementIdentifier", Centaur.Data.DataType.String, 0, "", true));
      this.qxQueryGrid.Params.Add(new Centaur.Data.Param("MasterObjectId", Centaur.Data.DataType.String, 0, "", true));
      this.qxQueryGrid.Params.Add(new Centaur.Data.Param("Lang", Centaur.Data.DataType.String, 0, "", true));
      this.qxQueryGrid.QueryIdentifier = "EwSysSubViewPlacementBaseView";
      this.qxQueryGrid.QxModuleProvider = this.moduleIndex.QxModule;
      // 
      // dsGrid
      // 
      this.dsGrid.DataSetName = "dsGrid";
      this.dsGrid.Locale = new System.Globalization.CultureInfo("cs-CZ");
      this.dsGrid.Tables.AddRange(new System.Data.DataTable[] {
            this.tableGrid});
      // 
      // localizable
      // 
      this.localizable.Strings.Add(this.Lang_CannotConfig1);
      this.localizable.Strings.Add(this.Lang_CannotConfig2);
      this.localizable.Strings.Add(this.Lang_CannotConfig3);
      resources.ApplyResources(this.Lang_CannotConfig1, "Lang_CannotConfig1");
      resources.ApplyResources(this.Lang_CannotConfig2, "Lang_CannotConfig2");
      resources.ApplyResources(this.Lang_CannotConfig3, "Lang_CannotConfig3");
      // 
      // SubViewsDefinitionControl
      // 
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
      this.Controls.Add(this.gridControl);
      this.Controls.Add(this.barDockControlLeft);
      this.Controls.Add(this.barDockControlRight);
      this.Controls.Add(this.barDockControlBottom);
      this.Controls.Add(this.barDockControlTop);
      this.Name = "SubViewsDefinitionControl";
      ((System.ComponentModel.ISupportInitialize)(this.barManager)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.popupMenu)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.tableViewManager)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.gridViewMain)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.standardCheck)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.gridControl)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.tableGrid)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.dsGrid)).EndInit();
      this.ResumeLayout(false);

    }

    #endregion

    private Zenrilin.Windows.Forms.DevExpress.BarManager barManager;
    private DevExpress.XtraBars.Bar bar1;
    private DevExpress.XtraBars.BarButtonItem btn_RefreshLinks;
    private DevExpress.XtraBars.BarButtonItem btn_Edit;
    private DevExpress.XtraBars.BarDockControl barDockControlTop;
    private DevExpress.XtraBars.BarDockControl barDockControlBottom;
    private DevExpress.XtraBars.BarDockControl barDockControlLeft;
    private DevExpress.XtraBars.BarDockControl barDockControlRight;
    private DevExpress.XtraBars.BarButtonItem btn_Delete;
    private ModuleIndex moduleIndex;
    private DevExpress.XtraBars.PopupMenu popupMenu;
    private DevExpress.XtraBars.BarButtonItem btn_CreateView;
    private DevExpress.XtraGrid.GridControl gridControl;
    private System.Data.DataTable tableGrid;
    private DevExpress.XtraGrid.Views.Grid.GridView gridViewMain;
    private DevExpress.XtraGrid.Columns.GridColumn colSubViewIdentifier;
    private DevExpress.XtraGrid.Columns.GridColumn colCaption;
    private DevExpress.XtraGrid.Columns.GridColumn colMasterObjectSummary;
    private DevExpress.XtraGrid.Columns.GridColumn colPosIndex;
    private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit standardCheck;
    private DevExpress.XtraGrid.Columns.GridColumn colNote;
    private Tortadex.CentaurClient.TableViewManager tableViewManager;
    private Centaur.Client.Qx.QxQuery qxQueryGrid;
    private System.Data.DataSet dsGrid;
    private System.Data.DataColumn tableGrid_Id;
    private System.Data.DataColumn tableGrid_SubViewIdentifier;
    private System.Data.DataColumn tableGrid_Caption;
    private System.Data.DataColumn tableGrid_SubViewPlacementIdentifier;
    private System.Data.DataColumn tableGrid_MasterObject;
    private System.Data.DataColumn tableGrid_MasterObjectSummary;
    private System.Data.DataColumn tableGrid_PosIndex;
    private System.Data.DataColumn tableGrid_Note;
    private System.Data.DataColumn tableGrid_SubViewDisplayName;
    private System.Data.DataColumn tableGrid_SubViewPlacementDisplayName;
    private DevExpress.XtraGrid.Columns.GridColumn colSubViewPlacementDisplayName;
    private DevExpress.XtraBars.BarButtonItem btn_Configure;
    private System.Data.DataColumn tableGrid_XmlConfig;
    private Zenrilin.Windows.Forms.LocalizableStringsControl localizable;
    private Zenrilin.Windows.Forms.LocalizableString Lang_CannotConfig1;
    private Zenrilin.Windows.Forms.LocalizableString Lang_CannotConfig2;
    private Zenrilin.Windows.Forms.LocalizableString Lang_CannotConfig3;
    private DevExpress.XtraGrid.Columns.GridColumn colIsActive;
    private System.Data.DataColumn tableGrid_IsActive;

    private int _ColSubViewPlacementDisplayNameVisibleIndexOriginal = -1;
    private int _ColMasterObjectSummaryVisibleIndexOriginal = -1;

    private Dictionary<string, ISubViewProvider> _SubViewProviders = new Dictionary<string, ISubViewProvider>();
    private Dictionary<string, ISubViewPlacementProvider> _SubViewPlacementProviders = new Dictionary<string, ISubViewPlacementProvider>();
  }
}
