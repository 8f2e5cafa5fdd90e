/*
 * Shows the accounts of one user class in a grid and runs account actions on the focused row
 * through named server requests. Execute and ExecuteFocus read the class and title from the
 * params, then LoadUsersList fills tableGrid from the account list request, drops rows that do not
 * match the type filter and labels each row as user or group. Edit, block and delete handlers act
 * on the CurrencyManager's current row, which must be bound to tableGrid. After a change the code
 * either refreshes the single row through ReloadUserInfo or reloads the whole list and refocuses
 * by UID. It also expires the SharedDataSelectUser cache. UpdateControlsState runs after loads and
 * on every position change, so toolbar state follows the focused row.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Zenrilin;
using Centaur;
using Centaur.Data;
using Centaur.Client;
using Centaur.Client.Qx;
using Zenrilin.Windows.Forms;
using Tortadex.Application;

namespace Tortadex.Client.UsersManager
{
    [PluginForm(Singleton = true)]
    [PluginActionServer(ModuleIndex.cActionUsersManager)]
    [PluginActionIcon("user", typeof(Properties.Resources), MainIcon = true)]
    public partial class FormUsers : ExecuteFormBase
    {
        /// <summary>
        /// Sent as USER_CLASS with every list request, and handed to the create dialogs and the
        /// permission and group forms. SetParams resets it to "main" when the params do not
        /// override it.
        /// </summary>
        string _UserClass = "main";

        /// <summary>
        /// Index of the chosen item in the type combo: 1 keeps users, 2 keeps groups, and any other
        /// value, including -1 when the edit value is not among the items, filters nothing.
        /// </summary>
        int barEdit_UserTypes_SelectedIndex = 0;

        public FormUsers()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Resets class and caption before reading the params, so a later call without UserClass
        /// returns to "main" instead of keeping the previous class. Null params keep these
        /// defaults.
        /// </summary>
        private void SetParams(NamedParams aParams)
        {
            _UserClass = "main";
            this.Text = Lang_TextBasic;
            if (aParams == null) return;
            if (aParams.Contains("UserClass"))
                _UserClass = (string)aParams["UserClass"];
            if (aParams.Contains("UserTypeName"))
                this.Text = this.Text = String.Format(Lang_TextCustom, (string)aParams["UserTypeName"]);
        }

        /// <summary>
        /// Same steps as ExecuteFocus, except that the form is then shown as an MDI child instead
        /// of just focused.
        /// </summary>
        public override bool Execute(NamedParams aParams)
        {
            SetParams(aParams);
            LoadUsersList();
            ShowAsMdiChild();
            return true;
        }

        public override bool ExecuteFocus(NamedParams aParams)
        {
            SetParams(aParams);
            LoadUsersList();
            Focus();
            return true;
        }

        /// <summary>
        /// Refreshes only the focused row from the account info request, which is cheaper than
        /// LoadUsersList and keeps the focus in place. USER_TYPE_NAME is not in the response, so
        /// the labels are rebuilt afterwards.
        /// </summary>
        void ReloadUserInfo()
        {
            CurrencyManager cManager = (CurrencyManager)this.BindingContext[tableGrid];
            DataRowView mView = (DataRowView)((CurrencyManager)this.BindingContext[tableGrid]).Current;
            if (mView == null) return;
            // get info
            getAccountInfo.Params.Clear();
            // The UID cell is cast straight to string, so a row without a UID would throw here.
            getAccountInfo.Params.Add("UID", DataType.Text, (string)mView["UID"]);
            getAccountInfo.ExecuteRequest();
            mView["UID"] = getAccountInfo.Response.Params["UID"];
            mView["LOGIN_NAME"] = getAccountInfo.Response.Params["LOGIN_NAME"];
            mView["USER_NAME"] = getAccountInfo.Response.Params["USER_NAME"];
            mView["BLOCKED"] = getAccountInfo.Response.Params["BLOCKED"];
            // Marks the overwritten values as the row's original state.
            mView.Row.AcceptChanges();
            AddSpecialInfoUsers();
            // UPDATE CONTROL
            UpdateControlsState();
        }

        /// <summary>
        /// Walks every row, not just the changed one. For example, UID "G12" lowered to "g12" gets
        /// the group caption, and "u7" gets the user caption.
        /// </summary>
        void AddSpecialInfoUsers()
        {
            foreach (DataRow row in tableGrid.Rows)
            {
                if (((String)row["UID"]).ToLower().StartsWith("g"))
                {
                    row["USER_TYPE_NAME"] = Lang_Group;
                }
                else
                {
                    row["USER_TYPE_NAME"] = Lang_User;
                }
            }
        }

        /// <summary>
        /// Rows to drop are gathered first and removed in a second loop, because removing from
        /// tableGrid.Rows while a foreach is enumerating it throws.
        /// </summary>
        void FilterUsers()
        {
            ArrayList toRemove = new ArrayList();
            string Start = "";
            switch (this.barEdit_UserTypes_SelectedIndex)
            {
                case 1:
                    Start = "u";
                    break;
                case 2:
                    Start = "g";
                    break;
            }
            foreach (DataRow row in tableGrid.Rows)
            {
                // The compare lowercases the UID, so with index 2 both "g5" and "G5" are kept.
                if (!((String)row["UID"]).ToLower().StartsWith(Start))
                {
                    toRemove.Add(row);
                }
            }
            foreach (DataRow row in toRemove)
            {
                tableGrid.Rows.Remove(row);
            }
        }

        /// <summary>
        /// BeginUpdate holds grid repaints while the table is cleared and refilled. The finally
        /// block makes EndUpdate run even if the request throws. Filtering must precede labelling
        /// so that only the kept rows are touched.
        /// </summary>
        void LoadUsersList()
        {
            gridControl.BeginUpdate();
            try
            {
                tableGrid.Rows.Clear();
                getAccountsListQuery.Params.Clear();
                getAccountsListQuery.Params.Add("USER_CLASS", DataType.Text, _UserClass);
                getAccountsListQuery.ExecuteFillDataTable();
                // FILTER
                FilterUsers();
                AddSpecialInfoUsers();
            }
            finally
            {
                gridControl.EndUpdate();
            }
            UpdateControlsState();
        }

        /// <summary>
        /// Exact, case-sensitive compare. The loop does not stop at a match, so the last matching
        /// row wins. When no row matches, the focus is left unchanged.
        /// </summary>
        void FocusOnUserByUID(string aUID)
        {
            DataRow found_row = null;
            foreach (DataRow row in tableGrid.Rows)
            {
                if (((string)row["UID"]) == aUID)
                {
                    found_row = row;
                }
            }
            if (found_row != null) gridViewMain.FocusedRowHandle = FindRow(found_row);
        }

        /// <summary>
        /// PositionChanged drives UpdateControlsState, so every row change, whether by mouse, keys
        /// or a reload, updates the toolbar.
        /// </summary>
        private void this_form_Load(object sender, EventArgs e)
        {
            barManager.Controller = moduleIndex.SharedResources.BarAndDockingControllerMain;
            this.Icon = Tortadex.Client.UsersManager.Properties.Resources.user;
            CurrencyManager mgr = (CurrencyManager)this.BindingContext[tableGrid];
            mgr.PositionChanged += new EventHandler(mgr_PositionChanged);
        }

        private void btnEdit_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            DetailEdit();
        }

        /// <summary>
        /// Position is -1 when the table is empty, which shows the nothing-to-edit message instead
        /// of a dialog. A UID starting with u opens the rename dialog, and any other UID opens the
        /// group editor. On success only the current row is reloaded.
        /// </summary>
        void DetailEdit()
        {
            // zjisti jestli neni prazdna DataGridView
            if (((CurrencyManager)this.BindingContext[tableGrid]).Position > -1)
            {
                // tak to zjisti a vezmi si pozici radku
                DataRowView mView;
                mView = (DataRowView)((CurrencyManager)this.BindingContext[tableGrid]).Current;
                // zkontroluje
                if (mView != null)
                {
                    string UID = (String)mView["UID"];
                    if (UID.ToLower().StartsWith("u"))
                    {
                        DetailUserRename frm = new DetailUserRename();
                        frm.UID = UID;
                        if (frm.DialogExecute())
                        {
                            ReloadUserInfo();
							SharedDataSelectUser.CacheDataExpire();
                        }
                        frm.Dispose();
                    }
                    else
                    {
                        DetailUserGroupEdit frm = new DetailUserGroupEdit();
                        frm.UID = UID;
                        if (frm.DialogExecuteEdit())
                        {
                            ReloadUserInfo();
							SharedDataSelectUser.CacheDataExpire();
                        }
                        frm.Dispose();
                    }
                }
            }
            else
            {
                MessageBox.Show(Lang_NothingToEdit);
            }
        }

        /// <summary>
        /// The new UID is read from the dialog before LoadUsersList rebuilds the table, then used
        /// to focus the created row.
        /// </summary>
        void DetailCreateUser()
        {
            DetailUserCreate frm = new DetailUserCreate();
            frm.UserClass = _UserClass;
            if (frm.DialogExecute())
            {
                string UID = frm.UID;
                LoadUsersList();
                FocusOnUserByUID(UID);
				SharedDataSelectUser.CacheDataExpire();
            }
            frm.Dispose();
        }

        /// <summary>
        /// Same flow as DetailCreateUser, using the group dialog in create mode.
        /// </summary>
        void DetailCreateGroup()
        {
            DetailUserGroupEdit frm = new DetailUserGroupEdit();
            frm.UserClass = _UserClass;
            if (frm.DialogExecuteCreate())
            {
                string UID = frm.UID;
                LoadUsersList();
                FocusOnUserByUID(UID);
				SharedDataSelectUser.CacheDataExpire();
            }
            frm.Dispose();
        }

        private void gridViewMain_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter opens the edit dialog rather than moving to the next row. Ctrl+C copies only
            // the displayed text of the focused cell. The key is marked handled even when that
            // text is empty and nothing is copied.
            if (HotKeyUtils.GetHotKey(e) == HotKey.Enter)
            {
                DetailEdit();
                e.Handled = true;
            }
            if (e.Control && (e.KeyCode == Keys.C))
            {
                string focusedText = gridViewMain.GetFocusedDisplayText();
                if (!String.IsNullOrEmpty(focusedText)) Clipboard.SetText(focusedText);
                e.Handled = true;
            }
        }

        private void btnInsert_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            DetailCreateUser();
        }

        private void gridControl_DoubleClick(object sender, EventArgs e)
        {
            // Double-click opens permissions, not the edit dialog. Null arguments work because
            // that handler ignores them.
            btnEditPerms_ItemClick(null, null);
        }

        /// <summary>
        /// Linear search over the view's data row handles, 0 to DataRowCount-1, matching by
        /// reference. Returns int.MinValue when the row is not in the view.
        /// </summary>
        int FindRow(DataRow row)
        {
            for (int i = 0; i < gridViewMain.DataRowCount; i++)
            {
                if (gridViewMain.GetDataRow(i) == row)
                    return i;
            }
            return int.MinValue;
        }

        private void btnRefresh_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            LoadUsersList();
            // Focus jumps to the first row after a manual refresh, unlike create or edit, which
            // refocus the affected UID.
            gridViewMain.MoveFirst();
        }

        private void btnInsertGroup_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            DetailCreateGroup();
        }

        private void barEdit_UserTypes_EditValueChanged(object sender, EventArgs e)
        {
            DevExpress.XtraBars.BarEditItem edit = (DevExpress.XtraBars.BarEditItem)sender;
            // The new edit value is looked up in the combo's item list. Its position becomes the
            // filter index, and the list is reloaded so the server data is filtered afresh.
            this.barEdit_UserTypes_SelectedIndex = ((DevExpress.XtraEditors.Repository.RepositoryItemComboBox)edit.Edit).Items.IndexOf(edit.EditValue);
            LoadUsersList();
            gridViewMain.MoveFirst();
        }

        private void bar_ChangePassword_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // zjisti jestli neni prazdna DataGridView
            if (((CurrencyManager)this.BindingContext[tableGrid]).Position > -1)
            {
                // tak to zjisti a vezmi si pozici radku
                DataRowView mView;
                mView = (DataRowView)((CurrencyManager)this.BindingContext[tableGrid]).Current;
                // zkontroluje
                if (mView != null)
                {
                    DetailUserPasswordChange frm = new DetailUserPasswordChange();
                    string UID = (String)mView["UID"];
                    frm.UID = UID;
                    // After a successful password change the list is reloaded and the same UID is
                    // refocused.
                    if (frm.DialogSetUserNewPassword())
                    {
                        LoadUsersList();
                        FocusOnUserByUID(UID);
                    }
                    frm.Dispose();
                }
            }
            else
            {
                MessageBox.Show(Lang_NothingToEdit);
            }
        }

        void mgr_PositionChanged(object sender, EventArgs e)
        {
            UpdateControlsState();
        }

        void UpdateControlsState()
        {
            CurrencyManager cManager = (CurrencyManager)this.BindingContext[tableGrid];
            // Edit stays enabled for groups as well. Only password change and group membership
            // require a UID starting with lowercase u.
            btnEdit.Enabled = cManager.Position > -1;
            DataRowView mView = null;
            if (cManager.Position > -1) mView = (DataRowView)((CurrencyManager)this.BindingContext[tableGrid]).Current;
            if (mView != null && mView["UID"].ToString().StartsWith("u"))
            {
                btnChangePassword.Enabled = true;
                btnUserGroupsEdit.Enabled = true;
            }
            else
            {
                btnChangePassword.Enabled = false;
                btnUserGroupsEdit.Enabled = false;
            }
            // BLOCKED is cast to bool, so a null cell in a current row would throw. With no
            // current row, the caption falls back to the block text.
            if (mView != null && ((bool)mView["BLOCKED"]) == true)
            {
                btnBlockAccount.Caption = Lang_UnblockAccount;
            }
            else
            {
                btnBlockAccount.Caption = Lang_BlockAccount;
            }
        }

        private void btnBlockAccount_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            CurrencyManager cManager = (CurrencyManager)this.BindingContext[tableGrid];
            DataRowView mView = cManager.Position > -1 ? (DataRowView)cManager.Current : null;
            if (mView == null) return;
            // set
            accountSetBlocked.Params.Clear();
            accountSetBlocked.Params.Add("UID", DataType.Text, (string)mView["UID"]);
            // Sends the opposite of the displayed state, for example BLOCKED true sends false to
            // unblock. A nonzero ResponseCode shows the server message and leaves the row as it
            // was.
            accountSetBlocked.Params.Add("BLOCKED", DataType.YesNo, !(bool)mView["BLOCKED"]);
            accountSetBlocked.ExecuteRequest();
            if (accountSetBlocked.ResponseCode != 0)
            {
                MessageBox.Show(String.Format(Lang_BlockChangeError, accountSetBlocked.ResponseMessage));
                return;
            }
            ReloadUserInfo();
			SharedDataSelectUser.CacheDataExpire();
        }

        private void btn_DeleteAccount_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            CurrencyManager cManager = (CurrencyManager)this.BindingContext[tableGrid];
            DataRowView mView = cManager.Position > -1 ? (DataRowView)cManager.Current : null;
            if (mView == null) return;
            // Nothing is sent unless the user answers Yes.
            if (MessageBox.Show(Lang_ConfirmAccountDelete, Lang_Query, MessageBoxButtons.YesNo) != DialogResult.Yes) return;
            // delete
            string UID = (string)mView["UID"];
            accountDelete.Params.Clear();
            accountDelete.Params.Add("UID", DataType.Text, UID);
            accountDelete.ExecuteRequest();
            if (accountDelete.ResponseCode != 0)
            {
                MessageBox.Show(String.Format(Lang_AccountDeleteError, accountDelete.ResponseMessage));
                return;
            }
            // The whole list is reloaded because the deleted row must disappear.
            LoadUsersList();
            FocusOnUserByUID(UID);
			SharedDataSelectUser.CacheDataExpire();
        }

        private void btnEditPerms_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            CurrencyManager cManager = (CurrencyManager)this.BindingContext[tableGrid];
            DataRowView mView = cManager.Position > -1 ? (DataRowView)cManager.Current : null;
            if (mView == null) return;
            string UID = (string)mView["UID"];
            NamedParams parms = new NamedParams();
            parms["UID"] = UID;
            parms["UserClass"] = _UserClass;
            // The UID and class are passed as named params. TortadexApplication.ExecuteForm opens
            // the permission form.
            TortadexApplication.ExecuteForm(typeof(FormUserPermissions), parms);
        }

        private void btnUserGroupsEdit_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            CurrencyManager cManager = (CurrencyManager)this.BindingContext[tableGrid];
            // No Position check here; a null current row is the only guard.
            DataRowView mView = (DataRowView)((CurrencyManager)this.BindingContext[tableGrid]).Current;
            if (mView == null) return;
            string UID = (string)mView["UID"];
            NamedParams parms = new NamedParams();
            parms["UID"] = UID;
            parms["UserClass"] = _UserClass;
            TortadexApplication.ExecuteForm(typeof(FormUserGroups), parms);
        }

        private void gridControl_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Right)
            {
                // Uses the screen mouse position, so the popup appears at the cursor wherever the
                // grid sits.
                popupGrid.ShowPopup(Control.MousePosition);
            }
        }

        public override NamedParams GetFormInfo()
        {
            NamedParams result = base.GetFormInfo();
            // Adds the top submenu to the base form info under the DevExpress.Menu key for whoever
            // reads GetFormInfo.
            result["DevExpress.Menu"] = new DevExpress.XtraBars.BarSubItem[] { smenu_Top };
            return result;
        }

        private void barPassToClipboard_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            CurrencyManager cManager = (CurrencyManager)this.BindingContext[tableGrid];
            DataRowView mView = cManager.Position > -1 ? (DataRowView)cManager.Current : null;
            if (mView == null) return;
            // get info
            getAccountPass.Params.Clear();
            getAccountPass.Params.Add("UID", DataType.Text, (string)mView["UID"]);
            getAccountPass.ExecuteRequest();
            // Convert.ToString turns a missing password param into an empty string instead of
            // null.
            Clipboard.SetText(Convert.ToString(getAccountPass.Response.Params["password"]));
        }
    }
}
