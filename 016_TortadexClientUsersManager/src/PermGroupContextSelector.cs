/*
 * Shows the permission group contexts returned by the users_manager query for one UID and
 * permission group identifier, and reports which one is focused. LoadContextsList stores both keys
 * and reloads, and the refresh menu reloads with the stored keys. Each reload and each binding
 * position change restarts a short timer. The timer's tick raises PermGroupContextSelected once
 * with the current row, or with null.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace Tortadex.Client.UsersManager
{
    /// <summary>
    /// Handlers receive the focused context row, or null when no row is current.
    /// </summary>
    public delegate void PermGroupContextSelected(System.Data.DataRow aContextList);

    public partial class PermGroupContextSelector : Zenrilin.Windows.Forms.RefsUserControl
    {
        /// <summary>
        /// Stays empty until LoadContextsList is called; refresh reuses these keys.
        /// </summary>
        private string _UID = "";
        private string _PermGroupIdentifier = "";
        
        public PermGroupContextSelector()
        {
            InitializeComponent();
        }

        public event PermGroupContextSelected PermGroupContextSelected; 

        public string UID
        {
            get { return _UID; }
        }

        public string PermGroupIdentifier
        {
            get { return _PermGroupIdentifier; }
        }

        private void ReloadContextsList()
        {
            // Loading and grid updates stay suspended during the fill, and the finally block
            // resumes them even if the query throws.
            tableContexts.BeginLoadData();
            gridControl.BeginUpdate();
            try
            {
                // Clearing first keeps parameters from earlier reloads from piling up.
                getPermGroupContextsQuery.Params.Clear();
                getPermGroupContextsQuery.Params.Add("UID", Centaur.Data.DataType.Text, _UID);
                getPermGroupContextsQuery.Params.Add("PERM_GROUP_IDENTIFIER", Centaur.Data.DataType.Text, _PermGroupIdentifier);
                getPermGroupContextsQuery.ExecuteFillDataTable();
                gridViewMain.MoveFirst();
            } finally
            {
                gridControl.EndUpdate();
                tableContexts.EndLoadData();
            }
            // Forces a selection event even when the position stays at 0 and PositionChanged does
            // not fire.
            mgr_PositionChanged(null, null);
        }
        
        public void LoadContextsList(string aUID, string aPermGroupIdentifier)
        {
            _UID = aUID;
            _PermGroupIdentifier = aPermGroupIdentifier;
            ReloadContextsList();
        }

        /// <summary>
        /// Nastane při změně pozice v datove tabulce
        /// </summary>
        private void mgr_PositionChanged(object sender, EventArgs e)
        {
            // Disabling then enabling restarts the interval, so rapid moves yield one event after
            // the last move.
            timerPosChange.Enabled = false;
            timerPosChange.Enabled = true;
        }

        private void PermGroupContextSelector_Load(object sender, EventArgs e)
        {
            ((CurrencyManager)BindingContext[tableContexts]).PositionChanged += new EventHandler(mgr_PositionChanged);
        }

        private void timerPosChange_Tick(object sender, EventArgs e)
        {
            // Stopping first makes each tick a one-shot.
            timerPosChange.Enabled = false;
            if (PermGroupContextSelected != null)
            {
                CurrencyManager mgr = (CurrencyManager)BindingContext[tableContexts];
                // -1 means no current row, for example an empty table.
                if (mgr.Position != -1)
                {
                    DataRowView currentRow = (DataRowView)mgr.Current;
                    if (currentRow != null)
                    {
                        PermGroupContextSelected(currentRow.Row);
                    }
                    else
                    {
                        PermGroupContextSelected(null);
                    }
                }
                else
                {
                    PermGroupContextSelected(null);
                }
            }
        }

        private void btnRefresh_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            ReloadContextsList();
        }
    }
}
