#region Using directives

using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Zenrilin.Windows.Forms;

#endregion

namespace Tortadex.Client.UsersManager
{
    public partial class PermGroupContextSelector : RefsUserControl
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;
        private DevExpress.XtraGrid.GridControl gridControl;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewMain;
        private DataSet dataSet;
        private DataTable tableContexts;
        private DataColumn colCtx_CONTEXT_NAME;
        private DataColumn colCtx_CONTEXT_ID;
        private ModuleIndex moduleIndex;
        private DevExpress.XtraGrid.Columns.GridColumn colNAME;
        private Centaur.Client.Qx.CentaurDataQuery getPermGroupContextsQuery;
        private Timer timerPosChange;
        private DevExpress.XtraBars.PopupMenu popupMenuGrid;
        private DevExpress.XtraBars.BarButtonItem btnRefresh;
        private DevExpress.XtraBars.BarManager barManager;
        private DevExpress.XtraBars.BarDockControl barDockControl1;
        private DevExpress.XtraBars.BarDockControl barDockControl2;
        private DevExpress.XtraBars.BarDockControl barDockControl3;
        private DevExpress.XtraBars.BarDockControl barDockControl4;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PermGroupContextSelector));
            this.gridControl = new DevExpress.XtraGrid.GridControl();
            this.tableContexts = new System.Data.DataTable();
            this.colCtx_CONTEXT_NAME = new System.Data.DataColumn();
            this.colCtx_CONTEXT_ID = new System.Data.DataColumn();
            this.gridViewMain = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colNAME = new DevExpress.XtraGrid.Columns.GridColumn();
            this.dataSet = new System.Data.DataSet();
            this.moduleIndex = new Tortadex.Client.UsersManager.ModuleIndex();
            this.getPermGroupContextsQuery = new Centaur.Client.Qx.CentaurDataQuery(this.components);
            this.timerPosChange = new System.Windows.Forms.Timer(this.components);
            this.popupMenuGrid = new DevExpress.XtraBars.PopupMenu(this.components);
            this.btnRefresh = new DevExpress.XtraBars.BarButtonItem();
            this.barManager = new DevExpress.XtraBars.BarManager(this.components);
            this.barDockControl1 = new DevExpress.XtraBars.BarDockControl();
            this.barDockControl2 = new DevExpress.XtraBars.BarDockControl();
            this.barDockControl3 = new DevExpress.XtraBars.BarDockControl();
            this.barDockControl4 = new DevExpress.XtraBars.BarDockControl();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tableContexts)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewMain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataSet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).BeginInit();
            this.SuspendLayout();
            // 
            // gridControl
            // 
            this.gridControl.DataSource = this.tableContexts;
            resources.ApplyResources(this.gridControl, "gridControl");
            // 
            // gridControl.EmbeddedNavigator
            // 
            this.gridControl.EmbeddedNavigator.Buttons.Append.Visible = false;
            this.gridControl.EmbeddedNavigator.Buttons.CancelEdit.Visible = false;
            this.gridControl.EmbeddedNavigator.Buttons.Edit.Visible = false;
            this.gridControl.EmbeddedNavigator.Buttons.EndEdit.Visible = false;
            this.gridControl.EmbeddedNavigator.Buttons.Remove.Visible = false;
            this.gridControl.EmbeddedNavigator.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Flat;
            this.gridControl.MainView = this.gridViewMain;
            this.gridControl.Name = "gridControl";
            this.gridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewMain});
            // 
            // tableContexts
            // 
            this.tableContexts.Columns.AddRange(new System.Data.DataColumn[] {
            this.colCtx_CONTEXT_NAME,
            this.colCtx_CONTEXT_ID});
            this.tableContexts.TableName = "Contexts";
            this.colCtx_CONTEXT_NAME.Caption = "Název kontextu";
            this.colCtx_CONTEXT_NAME.ColumnName = "NAME";
            this.colCtx_CONTEXT_ID.ColumnName = "CONTEXT_ID";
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
            this.colNAME});
            this.gridViewMain.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.CellFocus;
            this.gridViewMain.GridControl = this.gridControl;
            this.gridViewMain.Name = "gridViewMain";
            this.gridViewMain.OptionsBehavior.AllowIncrementalSearch = true;
            this.gridViewMain.OptionsBehavior.Editable = false;
            this.gridViewMain.OptionsNavigation.UseTabKey = false;
            this.gridViewMain.OptionsView.ColumnAutoWidth = false;
            this.gridViewMain.OptionsView.ShowGroupPanel = false;
            this.gridViewMain.OptionsView.ShowIndicator = false;
            this.gridViewMain.PaintStyleName = "Flat";
            this.gridViewMain.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.colNAME, DevExpress.Data.ColumnSortOrder.Ascending)});
            // 
            // colNAME
            // 
            resources.ApplyResources(this.colNAME, "colNAME");
            this.colNAME.FieldName = "NAME";
            this.colNAME.Name = "colNAME";
            this.colNAME.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.colNAME.OptionsColumn.AllowMove = false;
            this.colNAME.OptionsColumn.AllowSize = false;
            this.colNAME.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colNAME.OptionsColumn.ShowInCustomizationForm = false;
            this.colNAME.OptionsFilter.AllowFilter = false;
            // 
            // dataSet
            // 
            this.dataSet.DataSetName = "NewDataSet";
            this.dataSet.Locale = new System.Globalization.CultureInfo("cs-CZ");
            this.dataSet.Tables.AddRange(new System.Data.DataTable[] {
            this.tableContexts});
            // 
            // getPermGroupContextsQuery
            // 
            this.getPermGroupContextsQuery.Action = "get_perm_group_contexts";
            this.getPermGroupContextsQuery.Lines = new string[0];
            this.getPermGroupContextsQuery.ModuleProvider = this.moduleIndex.ModuleUsersManager;
            this.getPermGroupContextsQuery.OutDataTable = this.tableContexts;
            // 
            // timerPosChange
            // 
            this.timerPosChange.Interval = 150;
            this.timerPosChange.Tick += new System.EventHandler(this.timerPosChange_Tick);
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
            resources.ApplyResources(this.btnRefresh, "btnRefresh");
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
            // PermGroupContextSelector
            // 
            this.Controls.Add(this.gridControl);
            this.Controls.Add(this.barDockControl3);
            this.Controls.Add(this.barDockControl4);
            this.Controls.Add(this.barDockControl2);
            this.Controls.Add(this.barDockControl1);
            this.Name = "PermGroupContextSelector";
            resources.ApplyResources(this, "$this");
            this.Load += new System.EventHandler(this.PermGroupContextSelector_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tableContexts)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewMain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataSet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
