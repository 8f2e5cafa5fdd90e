/*
 * Shows one user's permissions for a permission group and context, and lets the user toggle their
 * own grant. LoadPermList stores the user, group and context keys and then reloads, so those keys
 * must be set before any query runs. The get_perm_group query fills tablePerms, which the grid
 * shows through bindingSource sorted by PRIORITY descending and then by NAME. Double-click or
 * Space sends set_perm for the focused row and flips the local flag only if the call succeeds.
 * Focus changes show the row's description, and the description panel's height is saved and
 * restored with the control's state.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using Zenrilin;

using Centaur.Data;
using Centaur.Client;

using Tortadex.Application;
using System.Data;


namespace Tortadex.Client.UsersManager
{
    public partial class UserPermsList : UserControlWithState
    {
        /// <summary>
        /// These keys stay empty until LoadPermList runs, and ClearList empties them again; the
        /// refresh button treats an empty _UID as nothing being loaded.
        /// </summary>
        private string _UID = "";
        private string _PermGroupIdentifier = "";
        private string _ContextID = "";

        public UserPermsList()
        {
            InitializeComponent();
        }

        public string UID
        {
            get { return _UID; }
        }

        public string PermGroupIdentifier
        {
            get { return _PermGroupIdentifier; }
        }

        public string ContextID
        {
            get { return _ContextID; }
        }

        /// <summary>
        /// The parameters are cleared and added again on each call, so every query carries exactly
        /// the three current keys.
        /// </summary>
        private void ReloadList()
        {
            gridControl.BeginUpdate();
            try
            {
                getPermGroupQuery.Params.Clear();
                getPermGroupQuery.Params.Add("UID", DataType.String, _UID);
                getPermGroupQuery.Params.Add("PERM_GROUP_IDENTIFIER", DataType.String, _PermGroupIdentifier);
                getPermGroupQuery.Params.Add("CONTEXT_ID", DataType.String, _ContextID);
          
                getPermGroupQuery.ExecuteFillDataTable();

                // procházet všechna práva
                foreach (DataRow rw in tablePerms.Rows)
                {
                    // A leading underscore marks a privileged right: "_Admin" becomes NAME_TEXT
                    // "Admin" with STYLE "bold", while "Read" stays "Read" with an empty style.
                    // TrimStart removes every leading underscore, so "__X" becomes "X".
                    string name = Convert.ToString(rw["NAME"]);
                    string style = string.Empty;

                    rw["NAME_TEXT"] = name.TrimStart('_');

                    if (name.StartsWith("_"))
                    {
                        style = "bold"; // privilegovaný
                    }

                    rw["STYLE"] = style;
                }

                // MoveFirst runs only when there are rows. The handler below takes null arguments
                // because it reads the current row from the CurrencyManager, not from the event.
                if (gridViewMain.RowCount > 0)
                {
                    gridViewMain.MoveFirst();
                }

                // v každém případě zavolat handler
                gridViewMain_FocusedRowChanged(null, null);
            }
            finally
            {
                gridControl.EndUpdate();
            }
        }

        /// <summary>
        /// The fields must be assigned first because ReloadList reads them to build the query.
        /// </summary>
        public void LoadPermList(string aUID, string aPermGroupIdentifier, string aContextID)
        {
            _UID = aUID;
            _PermGroupIdentifier = aPermGroupIdentifier;
            _ContextID = aContextID;

            ReloadList();
        }

        /// <summary>
        /// Empties the list and blanks the description locally without querying the server.
        /// </summary>
        public void ClearList()
        {
            _UID = string.Empty;
            _PermGroupIdentifier = string.Empty;
            _ContextID = string.Empty;

            gridControl.BeginUpdate();
            try
            {
                tablePerms.Rows.Clear();
                
                gridViewMain_FocusedRowChanged(null, null);
            }
            finally
            {
                gridControl.EndUpdate();
            }
        }

        /// <summary>
        /// Refresh does nothing until LoadPermList has set a user.
        /// </summary>
        private void btnRefresh_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (_UID != String.Empty)
            {
                ReloadList();
            }
        }

        /// <summary>
        /// Acts on the CurrencyManager's current row of bindingSource, which follows the sorted
        /// view. It sends the negated CHECKED_BY_USER value; CHECKED_BY_GROUP is never changed
        /// here.
        /// </summary>
        private void gridControl_DoubleClick(object sender, EventArgs e)
        {
            CurrencyManager cm = (CurrencyManager)this.BindingContext[bindingSource];
            DataRowView drv = null;

            if (cm.Count > 0)
            {
                drv = (DataRowView)cm.Current;
            }

            if (drv != null)
            {
                setPerm.Params.Clear();
                setPerm.Params.Add("UID", DataType.String, _UID);
                setPerm.Params.Add("PERM_FULL_IDENTIFIER", DataType.String, drv["PERM_FULL_IDENTIFIER"]);
                setPerm.Params.Add("CONTEXT_ID", DataType.String, _ContextID);
                setPerm.Params.Add("CHECKED", DataType.Boolean, !(bool)drv["CHECKED_BY_USER"]);
                
                setPerm.ExecuteRequest();

                // setPerm has error handling disabled, so a nonzero code is reported here with the
                // server message and the local value is left as it was.
                if (0 != setPerm.ResponseCode)
                {
                    MessageBox.Show(string.Format((string)Lang_PermChangeError, setPerm.ResponseMessage));
                    return;
                }

                drv["CHECKED_BY_USER"] = !(bool)drv["CHECKED_BY_USER"];

                // AcceptChanges commits the flip so the row no longer counts as modified in
                // tablePerms.
                drv.Row.AcceptChanges();
            }
        }

        /// <summary>
        /// Space triggers the same toggle as a double-click; the null arguments are unused there.
        /// </summary>
        private void gridControl_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Space)
            {
                gridControl_DoubleClick(null, null);
            }
        }

        /// <summary>
        /// Colours only the NAME_TEXT cell. It is green when the right is granted directly or
        /// through the group, so user false and group true gives green; otherwise it is red. STYLE
        /// "bold" is matched after trimming and lowercasing.
        /// </summary>
        private void gridViewMain_RowCellStyle(object sender, DevExpress.XtraGrid.Views.Grid.RowCellStyleEventArgs e)
        {
            DataRow rw = gridViewMain.GetDataRow(e.RowHandle);

            if (null != rw)
            {
                bool chk = (bool)rw["CHECKED_BY_USER"] || (bool)rw["CHECKED_BY_GROUP"];

                if (e.Column.FieldName == "NAME_TEXT")
                {
                    if (chk)
                    {
                        e.Appearance.BackColor = Color.DarkGreen;
                        e.Appearance.ForeColor = Color.White;
                    }
                    else
                    {
                        e.Appearance.BackColor = Color.DarkRed;
                        e.Appearance.ForeColor = Color.White;
                    }

                    if (Convert.ToString(rw["STYLE"]).Trim().ToLower() == "bold")
                    {
                        e.Appearance.Font = new Font(e.Appearance.Font, FontStyle.Bold);
                        e.Appearance.Options.UseFont = true;
                    }
                }
            }
        }

        private void UserPermsList_OnStateRead(StateReadWriteEventArgs e)
        {
            // Falls back to the current height when no value is saved under
            // "layout"/"description_height".
            panel_Description.Height = e.StateReadWrite.ReadInt("layout", "description_height", panel_Description.Height);
        }

        private void UserPermsList_OnStateWrite(StateReadWriteEventArgs e)
        {
            e.StateReadWrite.Write("layout", "description_height", panel_Description.Height);
        }

        /// <summary>
        /// Both arguments are unused. With no rows, the description is blanked.
        /// </summary>
        private void gridViewMain_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            CurrencyManager cm = (CurrencyManager)this.BindingContext[bindingSource];
            DataRowView drv = null;

            if (cm.Count > 0)
            {
                drv = (DataRowView)cm.Current;
            }

            if (drv != null)
            {
                label_Description.Text = Convert.ToString(drv["DESCRIPTION"]);
            }
            else
            {
                label_Description.Text = string.Empty;
            }
        }
    }
}
