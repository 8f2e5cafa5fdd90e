/*
 * Shows a dialog that lists data scripts fetched from the server and returns the script text of
 * the row the user picks. ExecuteSelectDataScript sets the captions for select or run mode, then
 * calls LoadData before PreselectValue, because the preselection walks the loaded table.
 * SelectedDataScript reads the Script column of the focused row once the dialog closes with OK.
 * Focus changes refresh the name and description labels. A plain left double-click on a data row
 * closes the dialog with OK.
 */
namespace EasyWeb.Client.DataScripts
{
    using Centaur.Client;
    using Centaur.Client.Qx;
    using DevExpress.XtraGrid.Views.Grid.ViewInfo;
    using EasyWeb.Client.Properties;
    using EasyWeb.Client.Icons;
    using Tortadex.Application;
    using System;
    using System.Data;
    using Zenrilin.Data;

    [PluginForm(Singleton = true)]
    [PluginActionIcon("icon_data_scripts", typeof(ResourceIcons), MainIcon = true)]
    public partial class DialogSelectDataScript : ExecuteFormBase
    {
        /// <summary>
        /// Table returned by the server, null until LoadData runs; it backs the grid and is scanned
        /// by PreselectValue.
        /// </summary>
        DataTable _DataTable;

        public DialogSelectDataScript()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Выбирает и запускает импорт данных
        /// </summary>
        public static bool ExecuteSelectDataScript(string aPreselectedValue, out string result, bool aSelectOnly)
        {
            // Stays null on every path that returns false; it is also null after OK if no data row
            // is focused.
            result = null;

            using (var dialog = new DialogSelectDataScript())
            {
                if (aSelectOnly)
                {
                    dialog.btnOk.Text = EasyWeb.Client.Properties.Resources.DialogSelectDataScript_ExecuteSelectDataScriptName_Select;
                    dialog.Text = EasyWeb.Client.Properties.Resources.DialogSelectDataScript_ExecuteSelectDataScriptName_SelectDataScript;
                }
                else
                {
                    dialog.btnOk.Text = EasyWeb.Client.Properties.Resources.DialogSelectDataScript_ExecuteSelectDataScriptName_Run;
                    dialog.Text = EasyWeb.Client.Properties.Resources.DialogSelectDataScript_ExecuteSelectDataScriptName_SelectDataScriptToStart;
                }
                // LoadData must come first: PreselectValue iterates _DataTable and would fail on
                // null.
                dialog.LoadData();
                dialog.PreselectValue(aPreselectedValue);
                // The result is read inside the using block, before the dialog and its grid are
                // disposed.
                if (dialog.ShowDialogOnTop() == System.Windows.Forms.DialogResult.OK)
                {
                    result = dialog.SelectedDataScript;
                    return true;
                }

                return false;
            }
        }

        /// <summary>
        /// Предварительный выбор значения
        /// </summary>
        void PreselectValue(string aPreselectedValue)
        {
            System.Boolean lPreselected = false;

            foreach (DataRow lRow in _DataTable.Rows)
            {
                // Names are compared ordinally ignoring case, so a preselected "import" matches a
                // row named "Import". The loop does not stop, so with duplicate names the last
                // match stays focused; a null value matches no row, since Convert.ToString turns
                // DBNull into an empty string.
                if (StringComparer.OrdinalIgnoreCase.Compare(Convert.ToString(lRow["Name"]), aPreselectedValue) == 0)
                {
                    // Нашли
                    Int32 lRowHandle = _DataTable.Rows.IndexOf(lRow);
                    if (lRowHandle != -1)
                    {
                        // Converts the table index to a view row handle, because the view sorts by
                        // Name and view order can differ from table order.
                        int lViewRowHandle = gridViewMain.GetRowHandle(lRowHandle);
                        gridViewMain.FocusedRowHandle = lViewRowHandle;
                        gridViewMain.SelectRow(lViewRowHandle);
                        lPreselected = true;
                    }
                }
            }

            // With no match, focus goes to the first visible row so SelectedDataScript has a row
            // to return.
            if (!lPreselected)
            {
                gridViewMain.MoveFirst();
            }
        }

        protected string SelectedDataScript
        {
            get
            {
                DataRow info = gridViewMain.GetDataRow(gridViewMain.FocusedRowHandle);
                // Null when the focused handle is not a data row, such as an empty list, giving a
                // null script.
                if (info != null)
                {
                    return Convert.ToString(info["Script"]);
                }

                return null;
            }
        }
		
		void LoadData()
        {
            var lResponse = moduleIndex.QxModule.Connection.ExecuteParams("ew_system:data_scripts:get_script_list", new Centaur.Data.Params().Add("AsDataTable", true));
            
            // Получили данные
            _DataTable = (System.Data.DataTable)lResponse.Params["Data"];
            gridControl.DataSource =_DataTable;
        }

        private void gridViewMain_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            RefreshInfo();
        }

        void RefreshInfo()
        {
            DataRow info = gridViewMain.GetDataRow(gridViewMain.FocusedRowHandle);
            // Clears both labels when no data row is focused, so stale text from a previous row is
            // not shown.
            if (info != null)
            {
                label_ImportName.Text = Convert.ToString(info["Name"]);
                label_Description.Text = Convert.ToString(info["Description"]);
            }
            else
            {
                label_ImportName.Text = String.Empty;
                label_Description.Text = String.Empty;
            }
        }

        private void gridViewMain_DoubleClick(object sender, EventArgs e)
        {
            // Ignores double-clicks made while Shift, Ctrl or Alt is held.
            if (ModifierKeys != System.Windows.Forms.Keys.None) return;

            if (((System.Windows.Forms.MouseEventArgs)e).Button == System.Windows.Forms.MouseButtons.Left)
            {
                GridHitInfo aHitInfo = this.gridViewMain.CalcHitInfo(((System.Windows.Forms.MouseEventArgs)e).Location);

                // Only a double-click on a cell of a data row accepts; headers, empty space and
                // negative handles are ignored.
                if (aHitInfo.InRowCell && aHitInfo.RowHandle != DevExpress.XtraGrid.GridControl.InvalidRowHandle && aHitInfo.RowHandle >= 0)
                {
                    this.DialogResult = System.Windows.Forms.DialogResult.OK;
                    this.Close();
                }
            }
        }
    }
}
