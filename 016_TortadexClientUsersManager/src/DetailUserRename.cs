/*
 * Shows a modal dialog for changing an account's login name and display name. DialogExecute first
 * fetches the current LOGIN_NAME and USER_NAME for the assigned UID through get_account_info and
 * fills the editors, so UID must be set before it is called. btnOk_Click validates the login and
 * sends all three values through account_rename. It sets DialogResult to OK, closing the dialog
 * with true, only when the response code is zero.
 */
using System;
using Zenrilin.Windows.Forms;
using Centaur.Data;
using Centaur.Client;
using Zenrilin.Windows.Forms.DevExpress;
using DevExpress.XtraEditors;
using System.Windows.Forms;
using DevExpress.XtraBars;
using Tortadex.Application;
using DevExpress.XtraEditors.Repository;
using Zenrilin.Utils;

namespace Tortadex.Client.UsersManager
{
    public partial class DetailUserRename : ExecuteFormBase
    {
        private string _UID = string.Empty;

        public DetailUserRename()
        {
            InitializeComponent();
        }

        public string UID
        {
            set { _UID = value; }
            get { return _UID; }
        }

        public bool DialogExecute()
        {
            getAccountInfo.Params.Clear();
            getAccountInfo.Params.Add("UID", DataType.Varchar, _UID);
            getAccountInfo.ExecuteRequest();

            // The fetched values become the editors' starting text, so unchanged fields are sent
            // back as they were loaded.
            edit_LOGIN_NAME.Text = (string)getAccountInfo.Response.Params["LOGIN_NAME"];
            edit_USER_NAME.Text = (string)getAccountInfo.Response.Params["USER_NAME"];

            // diálogo para nombrar el user_id
            return (ShowDialog() == DialogResult.OK);
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // Convert.ToString treats a null EditValue as empty. An empty login is caught here
            // before the length check.
            if (Convert.ToString(edit_LOGIN_NAME.EditValue).Length == 0)
            {
                MessageBox.Show(Lang_NameRequired);
                return;
            }

            // EditValue is non-null here because the check above returned on null, so a login of
            // "abc" is rejected and "abcd" passes.
            if (edit_LOGIN_NAME.EditValue.ToString().Length < 4)
            {
                MessageBox.Show(Lang_LoginNameAtLeast4CharsLong);
                return;
            }

            accountRename.Params.Clear();
            accountRename.Params.Add("UID", DataType.Varchar, _UID);
            accountRename.Params.Add("LOGIN_NAME", DataType.Varchar, edit_LOGIN_NAME.Text);
            accountRename.Params.Add("USER_NAME", DataType.Varchar, edit_USER_NAME.Text);
            accountRename.ExecuteRequest();

            // On a nonzero code the server message is placed into the localized text and the
            // dialog stays open, so the user can edit and retry.
            if (accountRename.ResponseCode != 0)
            {
                MessageBox.Show(string.Format(Lang_NameChangeError, accountRename.ResponseMessage));
                return;
            }

            DialogResult = DialogResult.OK;
        }

        private void Detail_user_rename_Load(object sender, EventArgs e)
        {
            this.Icon = Properties.Resources.user;
        }
    }
}
