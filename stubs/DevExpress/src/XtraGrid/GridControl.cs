// Stand-in for the DevExpress WinForms suite: GridControl, a DataGridView that shows the rows of its DataSource in the columns of its main view.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraGrid
{
    /// <summary>
    /// The grid shows one DataGridView column per shown column of MainView, in VisibleIndex
    /// order, with the column's display text. A view without columns gets one per field of the
    /// data source.
    /// </summary>
    public class GridControl : DataGridView
    {
        /// <summary>The row handle of no row.</summary>
        public const int InvalidRowHandle = -2147483648;

        /// <summary>The row handle of the new item row (the stand-in's grid shows none, so no row has it).</summary>
        public const int NewItemRowHandle = -2147483647;

        BaseView _MainView;
        object _DataSource;
        string _DataMember = string.Empty;
        readonly List<BaseView> _ViewCollection = new List<BaseView>();
        int _SyncLock;

        public GridControl()
        {
            AutoGenerateColumns = false;
            AllowUserToAddRows = false;
            AllowUserToDeleteRows = false;
            RowHeadersVisible = false;
            SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            ReadOnly = true;
            BackgroundColor = System.Drawing.SystemColors.Window;
        }

        [DefaultValue(null)]
        public BaseView MainView
        {
            get
            {
                if (_MainView == null) MainView = new GridView();
                return _MainView;
            }
            set
            {
                if (_MainView == value) return;
                _MainView = value;
                if (value != null)
                {
                    if (!_ViewCollection.Contains(value)) _ViewCollection.Add(value);
                    value.GridControl = this;
                }
                SyncColumns();
            }
        }

        public List<BaseView> ViewCollection
        {
            get { return _ViewCollection; }
        }

        readonly GridEmbeddedNavigator _EmbeddedNavigator = new GridEmbeddedNavigator();
        readonly DevExpress.XtraEditors.Repository.RepositoryItemCollection _RepositoryItems = new DevExpress.XtraEditors.Repository.RepositoryItemCollection();
        int _UpdateLock;

        /// <summary>The record navigator (the stand-in shows none).</summary>
        public GridEmbeddedNavigator EmbeddedNavigator
        {
            get { return _EmbeddedNavigator; }
        }

        [DefaultValue(false)]
        public bool UseEmbeddedNavigator { get; set; }

        readonly DevExpress.LookAndFeel.UserLookAndFeel _LookAndFeel = new DevExpress.LookAndFeel.UserLookAndFeel();
        DevExpress.Utils.ToolTipController _ToolTipController;

        /// <summary>The skin settings of the grid (kept only).</summary>
        public DevExpress.LookAndFeel.UserLookAndFeel LookAndFeel
        {
            get { return _LookAndFeel; }
        }

        /// <summary>The component the grid's own menus would be shown through (the stand-in shows none; kept only).</summary>
        [DefaultValue(null)]
        public DevExpress.Utils.Menu.IDXMenuManager MenuManager { get; set; }

        /// <summary>Only detail views the designer made are shown (the stand-in shows no detail views; kept only).</summary>
        [DefaultValue(false)]
        public bool ShowOnlyPredefinedDetails { get; set; }

        /// <summary>The controller that shows the grid's tooltips and asks its handlers for them as the mouse moves.</summary>
        [DefaultValue(null)]
        public DevExpress.Utils.ToolTipController ToolTipController
        {
            get { return _ToolTipController; }
            set
            {
                if (_ToolTipController == value) return;
                if (_ToolTipController != null) _ToolTipController.RemoveClientControl(this);
                _ToolTipController = value;
                if (value != null) value.AddClientControl(this);
            }
        }

        /// <summary>Binds the data source now, so that the views' rows and columns are ready before the grid is shown.</summary>
        public void ForceInitialize()
        {
            if (base.DataSource != _DataSource || base.DataMember != _DataMember) RefreshDataSource();
            else SyncColumns();
        }

        /// <summary>The editors the columns of the views may use.</summary>
        public DevExpress.XtraEditors.Repository.RepositoryItemCollection RepositoryItems
        {
            get { return _RepositoryItems; }
        }

        /// <summary>Stops the grid's layout until the matching EndUpdate.</summary>
        public void BeginUpdate()
        {
            if (_UpdateLock++ == 0) SuspendLayout();
        }

        public void EndUpdate()
        {
            if (_UpdateLock == 0) return;
            if (--_UpdateLock == 0)
            {
                ResumeLayout();
                Invalidate();
            }
        }

        [DefaultValue(null), AttributeProvider(typeof(IListSource))]
        public new object DataSource
        {
            get { return _DataSource; }
            set
            {
                _DataSource = value;
                RefreshDataSource();
            }
        }

        [DefaultValue("")]
        public new string DataMember
        {
            get { return _DataMember; }
            set
            {
                _DataMember = value ?? string.Empty;
                RefreshDataSource();
            }
        }

        /// <summary>Binds the grid to DataSource again and rebuilds its columns.</summary>
        public void RefreshDataSource()
        {
            _SyncLock++;
            try
            {
                base.DataMember = string.Empty;
                base.DataSource = _DataSource;
                base.DataMember = _DataMember;
            }
            finally
            {
                _SyncLock--;
            }
            ColumnView view = MainView as ColumnView;
            GridView populating = view as GridView;
            if (view != null && view.Columns.Count == 0 && _DataSource != null && (populating == null || populating.OptionsBehavior.AutoPopulateColumns)) view.PopulateColumns();
            SyncColumns();
            GridView gridView = _MainView as GridView;
            if (gridView != null) gridView.ApplySortInfo();
        }

        internal PropertyDescriptorCollection GetItemProperties()
        {
            if (_DataSource == null) return null;
            // The list first: Mono does not implement the (dataSource, dataMember, accessors) overload.
            return ListBindingHelper.GetListItemProperties(ListBindingHelper.GetList(_DataSource, _DataMember));
        }

        /// <summary>Makes the DataGridView columns match the view's shown columns.</summary>
        internal void SyncColumns()
        {
            if (_SyncLock > 0) return;
            ColumnView view = _MainView as ColumnView;
            if (view == null) return;
            GridView gridView = view as GridView;
            bool allowSort = gridView == null || gridView.OptionsCustomization.AllowSort;
            _SyncLock++;
            try
            {
                Columns.Clear();
                AllowUserToOrderColumns = gridView == null || gridView.OptionsCustomization.AllowColumnMoving;
                foreach (GridColumn c in view.VisibleColumns)
                {
                    DataGridViewTextBoxColumn col = new DataGridViewTextBoxColumn();
                    col.DataPropertyName = c.FieldName;
                    col.HeaderText = c.GetTextCaption();
                    int minWidth = Math.Max(2, c.MinWidth);
                    col.Width = Math.Max(c.Width, minWidth);
                    col.MinimumWidth = minWidth;
                    col.ToolTipText = c.ToolTip;
                    if (!allowSort) col.SortMode = DataGridViewColumnSortMode.NotSortable;
                    col.Tag = c;
                    Columns.Add(col);
                }
            }
            finally
            {
                _SyncLock--;
            }
        }

        /// <summary>A column that allows no edit keeps its cells shut in an editable view.</summary>
        protected override void OnCellBeginEdit(DataGridViewCellCancelEventArgs e)
        {
            GridColumn column = e.ColumnIndex >= 0 && e.ColumnIndex < Columns.Count ? Columns[e.ColumnIndex].Tag as GridColumn : null;
            if (column != null && (!column.OptionsColumn.AllowEdit || column.OptionsColumn.ReadOnly)) e.Cancel = true;
            base.OnCellBeginEdit(e);
        }

        protected override void OnCellFormatting(DataGridViewCellFormattingEventArgs e)
        {
            base.OnCellFormatting(e);
            if (e.ColumnIndex < 0 || e.ColumnIndex >= Columns.Count) return;
            GridColumn column = Columns[e.ColumnIndex].Tag as GridColumn;
            if (column == null) return;
            ColumnView view = _MainView as ColumnView;
            e.Value = view != null && e.RowIndex >= 0 ? view.GetColumnDisplayText(e.RowIndex, column, e.Value) : column.GetDisplayText(e.Value);
            e.FormattingApplied = true;
        }
    }
}
