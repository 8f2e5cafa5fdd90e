/*
 * Shows every group of one user class with a flag for whether a given account belongs to it, and
 * toggles that membership on double-click or Space. Execute and ExecuteFocus both go through
 * SetParams, which picks the class (default "main") and calls SetUser. SetUser fetches the account
 * info into _PermUserData, then reloads the groups. LoadGroups and DblClick both read the user's
 * UID from _PermUserData, so SetUser must have run before either of them.
 */
#region

using System;
using System.Data;
using System.Windows.Forms;
using Centaur.Client;
using Centaur.Client.Qx;
using Centaur.Data;
using DevExpress.XtraEditors.Repository;
using Tortadex.Application;
using Zenrilin;
using Zenrilin.Windows.Forms;

#endregion

// ReSharper disable LocalizableElement

namespace Tortadex.Client.UsersManager
{
    [PluginForm(Singleton = true)]
    public partial class FormUserGroups : ExecuteFormBase
    {
        /// <summary>
        /// Response parameters from get_account_info. This stays null until the first SetUser call.
        /// </summary>
        private Params _PermUserData;
        string _UserClass = "main";

        public FormUserGroups()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Falls back to "main" when UserClass is absent, so the class from an earlier call on this
        /// singleton form does not carry over.
        /// </summary>
        void SetParams(NamedParams aParams)
        {
            if (aParams.Contains("UserClass"))
            {
                _UserClass = (string) aParams["UserClass"];
            }
            else
            {
                _UserClass = "main";
            }

            SetUser((string) aParams["UID"]);
        }

        public override bool Execute(NamedParams aParams)
        {
            SetParams(aParams);

            ShowAsMdiChild();
            return true;
        }

        public override bool ExecuteFocus(NamedParams aParams)
        {
            SetParams(aParams);

            Focus();
            return true;
        }

        void SetUser(string aUID)
        {
            getAccountInfo.Params.Clear();
            getAccountInfo.Params.Add("UID", DataType.STRING, aUID);
            getAccountInfo.ExecuteRequest();

            _PermUserData = getAccountInfo.Response.Params;
            // The account's login name is formatted into the localized Lang_User text for the
            // header label.
            label1.Text = string.Format(Lang_User, (string) _PermUserData["LOGIN_NAME"]);
            LoadGroups();
        }

        void LoadGroups()
        {
            // BeginUpdate holds off grid repaints while the rows are cleared and refilled. The
            // finally block runs EndUpdate even if a request throws.
            gridControl.BeginUpdate();
            try
            {
                tableGroups.Rows.Clear();

                getGroupsListQuery.Params.Clear();
                getGroupsListQuery.Params.Add("USER_CLASS", DataType.STRING, _UserClass);
                getGroupsListQuery.ExecuteFillDataTable();

                getUserGroups.Params.Clear();
                getUserGroups.Params.Add("UID", DataType.STRING, _PermUserData["UID"]);
                getUserGroups.ExecuteRequest();

                foreach (DataRow row in tableGroups.Rows)
                {
                    // A row is marked as a membership when its UID appears in the response Lines.
                    // For example, with Lines {"G1","G3"}, row G1 gets true and row G2 gets false.
                    row["MEMBER_OF"] = getUserGroups.Response.Lines.Contains((string) row["UID"]);
                }

                // Accepting changes marks the computed flags as unchanged, so the table holds no
                // pending edits after a load.
                tableGroups.AcceptChanges();
            }
            finally
            {
                gridControl.EndUpdate();
            }
        }

        private void gridControl_DoubleClick(object sender, EventArgs e)
        {
            DblClick();
        }

        private void gridControl_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Space)
            {
                DblClick();
            }
        }

        private void DblClick()
        {
            CurrencyManager cm = (CurrencyManager) BindingContext[tableGroups];
            // Current throws when the table is empty and has no position, so it is read only when
            // a position exists; otherwise drv stays null.
            DataRowView drv = cm.Position >= 0 ? (DataRowView) cm.Current : null;

            if (drv != null)
            {
                // A member row asks the server to remove the user from the group; any other row
                // asks to add the user.
                if ((bool) drv["MEMBER_OF"])
                {
                    userRemoveFromGroup.Params.Clear();
                    userRemoveFromGroup.Params.Add("UID_USER", DataType.STRING, _PermUserData["UID"]);
                    userRemoveFromGroup.Params.Add("UID_GROUP", DataType.STRING, drv["UID"]);
                    userRemoveFromGroup.ExecuteRequest();
                    // On a nonzero response code the error is shown and the method returns, so the
                    // row keeps its old flag.
                    if (userRemoveFromGroup.ResponseCode != 0)
                    {
                        MessageBox.Show(string.Format(Lang_RemoveFromGroupError, userRemoveFromGroup.ResponseMessage));
                        return;
                    }

                    // The local flag is flipped only after the server reports success, then
                    // accepted so the row is not left modified.
                    drv["MEMBER_OF"] = false;
                    drv.Row.AcceptChanges();
                }
                else
                {
                    userAddToGroup.Params.Clear();
                    userAddToGroup.Params.Add("UID_USER", DataType.STRING, _PermUserData["UID"]);
                    userAddToGroup.Params.Add("UID_GROUP", DataType.STRING, drv["UID"]);
                    userAddToGroup.ExecuteRequest();
                    if (userAddToGroup.ResponseCode != 0)
                    {
                        MessageBox.Show(string.Format(Lang_AddToGroupError, userAddToGroup.ResponseMessage));
                        return;
                    }

                    drv["MEMBER_OF"] = true;
                    drv.Row.AcceptChanges();
                }
            }
        }

        private void f_user_groups_Load(object sender, EventArgs e)
        {
            // Sets the window icon from the project resources when the form loads.
            this.Icon = Properties.Resources.user;
        }
    }
}
