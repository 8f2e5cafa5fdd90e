/*
 * Shows a modal dialog that sets a new password for the account whose UID the caller assigns,
 * optionally ending that user's session too. DialogSetUserNewPassword sets the localized title and
 * blocks in ShowDialog. btnOk_Click sends UID, the trimmed password and the logout flag through
 * the user_change_password request. Only a zero response code sets DialogResult to OK, which
 * closes the dialog and makes the caller get true.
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
    public partial class DetailUserPasswordChange : ExecuteFormBase
    {
        private string _UID = string.Empty;

        public DetailUserPasswordChange()
        {
            InitializeComponent();
        }

        public string UID
        {
            set { _UID = value; }
            get { return _UID; }
        }

        public bool DialogSetUserNewPassword()
        {
            Text = Lang_PasswordChange;

            // diálogo de cambio de password del usuario
            return (ShowDialog() == DialogResult.OK);
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // The entries are compared before trimming, so "abc " and "abc" count as different,
            // while two copies of "abc " pass and "abc" is sent.
            if (edit_PASSWORD_NEW.Text != edit_PASSWORD_NEW_2.Text)
            {
                MessageBox.Show(Lang_ConfirmPasswordDifferent);
                return;
            }

            userChangePassword.Params.Clear();
            userChangePassword.Params.Add("UID", DataType.Varchar, _UID);
            userChangePassword.Params.Add("NEW_PASSWORD", DataType.Varchar, edit_PASSWORD_NEW.Text.NotNull().Trim());
            userChangePassword.Params.Add("LogoutUserSession", DataType.Boolean, chb_LogoutUser.Checked);
            userChangePassword.ExecuteRequest();

            // On a nonzero code the server message is shown and the dialog stays open, so the user
            // can retry.
            if (userChangePassword.ResponseCode != 0)
            {
                MessageBox.Show(string.Format(Lang_PasswordChangeError, userChangePassword.ResponseMessage));
                return;
            }

            DialogResult = DialogResult.OK;
        }

        private void Detail_user_password_change_Load(object sender, EventArgs e)
        {
            this.Icon = Properties.Resources.user;
        }
    }
}
