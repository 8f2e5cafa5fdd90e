/*
 * Read-only grid of cookie consents with a Refresh button on a tool strip. LoadData runs the Qx
 * query, turns each returned row into a CookieOptOutDataItem, binds the list to the grid and then
 * notifies AfterLoadData subscribers. It is called from OnLoad in runtime mode and from Refresh.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using Centaur.Client.Qx;
using Tortadex.Application;

namespace EasyWeb.Client.Components
{
    /// <summary>
    /// List of the consents the web's visitors gave in the cookie opt-out panel, one row per visitor
    /// (CookieOptOutDataItem), read with the query "ew_system:EwCookieOptOut_select" (columns Id,
    /// AdStorage, AnalyticsStorage, FunctionalityStorage, PersonalizationStorage, SecurityStorage,
    /// AdPersonalization, AdUserData, TsModified). It loads when shown and on Refresh, and raises
    /// AfterLoadData after every load.
    /// </summary>
    public class UcEwCookieOptOutView : UserControl
    {
        private const string cQueryIdentifier = "EwCookieOptOut_select";

        private readonly DataGridView _Grid;

        public UcEwCookieOptOutView()
        {
            var toolBar = new ToolStrip();
            toolBar.Name = "toolBar";
            toolBar.GripStyle = ToolStripGripStyle.Hidden;
            var btnRefresh = new ToolStripButton("Refresh");
            btnRefresh.Name = "btnRefresh";
            // Refresh reloads everything, and the new list replaces the grid's previous data
            // source.
            btnRefresh.Click += (sender, e) => LoadData();
            toolBar.Items.Add(btnRefresh);

            _Grid = new DataGridView();
            _Grid.Name = "grid";
            _Grid.Dock = DockStyle.Fill;
            _Grid.ReadOnly = true;
            _Grid.AllowUserToAddRows = false;
            _Grid.AllowUserToDeleteRows = false;
            _Grid.RowHeadersVisible = false;
            _Grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            _Grid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;

            // The grid is added before the tool strip, so the tool strip is docked at the top
            // first and the grid fills the space below it.
            Controls.Add(_Grid);
            Controls.Add(toolBar);
            Name = "UcEwCookieOptOutView";
        }

        [Category("EasyWeb")]
        public event EventHandler AfterLoadData;

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Outside runtime mode no query is run and the grid stays empty.
            if (TortadexApplication.RuntimeMode)
                LoadData();
        }

        /// <summary>
        /// Reads the consents from the server and shows them.
        /// </summary>
        public void LoadData()
        {
            // The whole result is read at once; with no rows the grid is bound to an empty list.
            DataTable table = ModuleIndex.GetQxModule().ExecuteQxQueryTable(cQueryIdentifier);

            var items = new List<CookieOptOutDataItem>();
            foreach (DataRow row in table.Rows)
            {
                // Convert throws on a DBNull in any of these columns. That ends LoadData before
                // the grid is changed or AfterLoadData is raised.
                items.Add(new CookieOptOutDataItem
                {
                    Id = Convert.ToInt64(row["Id"]),
                    AdStorage = Convert.ToBoolean(row["AdStorage"]),
                    AnalyticsStorage = Convert.ToBoolean(row["AnalyticsStorage"]),
                    FunctionalityStorage = Convert.ToBoolean(row["FunctionalityStorage"]),
                    PersonalizationStorage = Convert.ToBoolean(row["PersonalizationStorage"]),
                    SecurityStorage = Convert.ToBoolean(row["SecurityStorage"]),
                    AdPersonalization = Convert.ToBoolean(row["AdPersonalization"]),
                    AdUserData = Convert.ToBoolean(row["AdUserData"]),
                    TsModified = Convert.ToDateTime(row["TsModified"])
                });
            }
            // Binding a List shows one row per item, with columns taken from the item's public
            // properties.
            _Grid.DataSource = items;

            // The handler is copied to a local so that a subscriber removed between the check and
            // the call cannot cause a null call.
            var handler = AfterLoadData;
            if (handler != null)
                handler(this, EventArgs.Empty);
        }
    }
}
