using Centaur.Client;
using Centaur.Client.Qx;
using Centaur.Data;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using Tortadex.Application.DetailEditors;
using System.ComponentModel;
using Zenrilin;

namespace Tortadex.CentaurClient
{
    /// <summary>
    /// A derived class of <see cref="TableViewManagerBase"/> class that handle table view manager in server mode using a <see cref="IQxQueryDataSourceComponent"/> component.
    /// </summary>
    public abstract class TableViewManagerQxServerModeBase : TableViewManagerTypedBase
    {
        /// <summary>
        /// Returns the <see cref="IQxQueryDataSourceComponent"/> component linked to the grid.
        /// </summary>
        protected abstract IQxQueryDataSourceComponent GetQueryDataSourceInternal();

        protected TableViewManagerQxServerModeBase(IContainer container)
            : base(container)
        {
            CodeInit();
        }

        protected TableViewManagerQxServerModeBase()
        {
            CodeInit();
        }

        private void CodeInit()
        {
        }

        /// <summary>
        /// Refresh the table view manager clearing the grid and reloading the resultset.
        /// </summary>
        public void RefreshView()
        {
            LoadDataInternal(true);
        }

        /// <summary>
        /// Execute Query descendant performer, by means the internal QxQuery for load datas.
        /// </summary>
        protected override void LoadDataExecuteInternal()
        {
            // The data source is disabled in InitializeAll, so it has to be enabled before Reload
            // or no data would load.
            var queryDataSource = GetQueryDataSourceInternal();
            queryDataSource.Disable = false;
            queryDataSource.Reload();
        }

        protected override void LoadDataExecuteInternalAfter()
        {
        }

        protected override Params GetQueryParams()
        {
            return GetQueryDataSourceInternal().Params;
        }

        /// <summary>
        /// Selection is stored as row keys, not handles, because row indexes change after the
        /// server query reloads.
        /// </summary>
        protected override ITableViewManagerSelection GetSelectionDataInternal()
        {
            return new TableViewManagerSelectionTyped(GetSelectedRowKeys(), GetFocusedRowKey());
        }

        protected override void ApplySelectionDataInternal(ITableViewManagerSelection selectionData)
        {
            var queryDataSource = GetQueryDataSourceInternal();
            // The old selection is always cleared, even when the new one is empty.
            GridView.ClearSelection();
            if (selectionData.Count == 0)
            {
                return;
            }
            var rowKeys = selectionData.EnumSelectedRowKeys;
            int j = 0;
            foreach (var key in rowKeys)
            {
                // Keys missing from the reloaded result give no valid row handle and are skipped, but j still
                // counts them so FocusedRowIndex stays aligned with the key order.
                var i = GridView.GetRowHandle(queryDataSource.GetRowIndexByKey(key));
                if (i > -1)
                {
                    GridView.SelectRow(i);
                    // FocusedRowIndex is a position in the key list, not a grid row; for keys [7,
                    // 9] with focus index 1, the row holding key 9 gets focus.
                    if (selectionData.FocusedRowIndex == j)
                    {
                        GridView.FocusedRowHandle = i;
                    }
                }

                j++;
            }
        }

        /// <summary>
        /// Set internal selection of grid.
        /// </summary>
        /// <param name="keys">Keys of rows. The first key is used to focus the first row of grid.</param>
        public void SetSelection(object[] keys)
        {
            // A null or empty array leaves the current selection and focus unchanged.
            if (keys == null || keys.Length == 0)
            {
                return;
            }
            // The first key is passed as the focused key, so that row takes the focus.
            var selection = new TableViewManagerSelectionTyped(keys, keys[0]);
            ApplySelectionDataInternal(selection);
        }

        /// <summary>
        /// Rows are deleted one by one so each delete reports its own key. Row update notifications
        /// are muted meanwhile, so the grid does not reload after each row.
        /// </summary>
        protected override void DeltailDeleteExecuteInternal()
        {
            //debo hacerlo uno a uno para hacer el evento OnDetailedDeleted que indica la key que se ha borrado.
            BeginDisableListenToRowsUpdate();
            int i = 0;
            try
            {
                var keyFields = DetailEditorInfo.KeyFields;
                // The delete sends a single key field, so composite keys are rejected before
                // anything is deleted.
                if (keyFields.Length > 1)
                {
                    throw new CentaurClientException("Can't apply delete operation for server mode table view manager on dataclass when more than one key field is used!");
                }
                // With no key fields declared, "Id" is used as the key field, matching the default
                // KeyFieldNameInternal.
                string keyField = "Id";
                if (keyFields.Length != 0)
                {
                    keyField = keyFields[0];
                }
                var selectedKeys = GetSelectedRowKeys();

                foreach (var key in selectedKeys)
                {
                    NamedParams dataKey = new NamedParams();

                    dataKey[keyField] = key;

                    if (DetailEditorInfo.Delete(dataKey))
                    {
                        i++;
                    }
                }
            }
            finally
            {
                EndDisableListenToRowsUpdate();
                // Reloads in finally, so the grid still matches the server when a delete throws
                // after others went through. If nothing was deleted, no reload happens.
                if (i > 0)
                {
                    RefreshView();
                }
            }
        }

        protected override void InitializeAll()
        {
            // Disabled here so the query does not run during initialization;
            // LoadDataExecuteInternal enables it again.
            GetQueryDataSourceInternal().Disable = true;
            base.InitializeAll();
        }

        protected override void DataClassItemUpdated(Tortadex.Application.DetailEditors.DetailEditorInfo detailEditor, Tortadex.Application.DetailEditors.DataClassItemUpdatedEventArgs updatedEventArgs)
        {
            // Reacts only to this manager's own detail editor, and not while
            // DeltailDeleteExecuteInternal has muted listening.
            if (DetailEditorInfo != null && DetailEditorInfo == detailEditor && ListenToRowsUpdate)
            {
                // BeginUpdate wraps the reload and reselection so the grid repaints once.
                GridView.BeginUpdate();
                try
                {
                    RefreshView();
                    if(updatedEventArgs.UpdateType == DataClassItemUpdateType.Inserted && SelectCreatedRow)
                    {
                        // Selection must follow the reload, since SetSelection finds rows by key
                        // in the loaded result.
                        SetSelection(new object[] { updatedEventArgs.ItemId });
                    }

                }
                finally
                {
                    GridView.EndUpdate();
                }
            }
        }
    }
}
