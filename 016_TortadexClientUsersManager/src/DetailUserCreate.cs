/*
 * Modal dialog that creates a user account. btnOk_Click checks the login name and that the two
 * password boxes match. It then sends an account_create request through accountCreate with
 * USER_TYPE "u" and the public UserClass. On success it stores the returned UID and sets
 * DialogResult to OK, which closes the form so DialogExecute returns true and the caller can read
 * UID. On a nonzero response code the error text is shown and the dialog stays open for another
 * try.
 */
namespace Tortadex.Client.UsersManager
{
    using Centaur.Client;
    using Centaur.Data;
    using Tortadex.Application;
    using Zenrilin.Utils;
    using Zenrilin.Windows.Forms;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Repository;
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;

    public class DetailUserCreate : ExecuteFormBase
    {
        private IContainer components;
        /// <summary>
        /// Sent as USER_CLASS; a caller may change it before showing the dialog, because
        /// btnOk_Click reads it only when the request is built.
        /// </summary>
        public string UserClass = "main";
        private RepositoryItemCheckEdit repositoryItemCheckEdit1;
        private Label label2;
        private Label label3;
        private Zenrilin.Windows.Forms.DevExpress.SimpleButton btnOk;
        private Zenrilin.Windows.Forms.DevExpress.SimpleButton btnCancel;
        private TextEdit edit_LOGIN_NAME;
        private ModuleIndex moduleIndex;
        private TextEdit edit_PASSWORD_NEW_2;
        private Label label1;
        private TextEdit edit_PASSWORD_NEW;
        private Label label4;
        private CentaurParamsService accountCreate;
        private TextEdit edit_USER_NAME;
        /// <summary>
        /// Empty until a create succeeds; then it holds the UID the server returned.
        /// </summary>
        private string _UID = string.Empty;
        private LocalizableStringsControl localizable;
        private LocalizableString Lang_LoginNameAtLeast4CharsLong;
        private LocalizableString Lang_LoginNameRequired;
        private LocalizableString Lang_PasswordCheckMustBeSame;
        private LocalizableString Lang_CreateUserError;
        private LocalizableStringsControl localizableStringsControl1;

        public DetailUserCreate()
        {
            this.InitializeComponent();
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // Convert.ToString turns a null EditValue into an empty string, so an untouched field
            // gives length 0 and shows this message, as does a 3-character login such as "abc".
            if (Convert.ToString(this.edit_LOGIN_NAME.EditValue).Length < 4)
            {
                MessageBox.Show((string) this.Lang_LoginNameAtLeast4CharsLong);
            }
            else if (Convert.ToString(this.edit_LOGIN_NAME.EditValue).Length == 0)
            {
                MessageBox.Show((string) this.Lang_LoginNameRequired);
            }
            else if (((string) this.edit_PASSWORD_NEW.EditValue) != ((string) this.edit_PASSWORD_NEW_2.EditValue))
            {
                MessageBox.Show((string) this.Lang_PasswordCheckMustBeSame);
            }
            else
            {
                // The same service object is reused, so clearing first keeps parameters added by
                // an earlier failed attempt out of this request.
                this.accountCreate.Params.Clear();
                this.accountCreate.Params.Add("USER_TYPE", DataType.String, "u");
                this.accountCreate.Params.Add("USER_CLASS", DataType.String, this.UserClass);
                // Login name and password are trimmed before sending; the display name goes as
                // typed.
                this.accountCreate.Params.Add("LOGIN_NAME", DataType.String, this.edit_LOGIN_NAME.Text.NotNull().Trim());
                this.accountCreate.Params.Add("USER_NAME", DataType.String, this.edit_USER_NAME.Text);
                this.accountCreate.Params.Add("NEW_PASSWORD", DataType.String, Convert.ToString(this.edit_PASSWORD_NEW.EditValue).NotNull().Trim());
                this.accountCreate.ExecuteRequest();
                // ErrorHandling is ReturnError (set in InitializeComponent), so failure is read
                // here from ResponseCode, and ResponseMessage fills the placeholder in the
                // localized text.
                if (this.accountCreate.ResponseCode != 0)
                {
                    MessageBox.Show(string.Format((string) this.Lang_CreateUserError, this.accountCreate.ResponseMessage));
                }
                else
                {
                    this._UID = (string) this.accountCreate.Response.Params["UID"];
                    // Setting DialogResult on a modal form closes it, and ShowDialog in
                    // DialogExecute then returns OK.
                    base.DialogResult = DialogResult.OK;
                }
            }
        }

        public bool DialogExecute()
        {
            return (base.ShowDialog() == DialogResult.OK);
        }

        private void Detail_user_create_Load(object sender, EventArgs e) => 
            this.Icon = Tortadex.Client.UsersManager.Properties.Resources.user;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DetailUserCreate));
            this.repositoryItemCheckEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.edit_LOGIN_NAME = new DevExpress.XtraEditors.TextEdit();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.btnOk = new Zenrilin.Windows.Forms.DevExpress.SimpleButton();
            this.btnCancel = new Zenrilin.Windows.Forms.DevExpress.SimpleButton();
            this.edit_USER_NAME = new DevExpress.XtraEditors.TextEdit();
            this.moduleIndex = new Tortadex.Client.UsersManager.ModuleIndex();
            this.edit_PASSWORD_NEW_2 = new DevExpress.XtraEditors.TextEdit();
            this.label1 = new System.Windows.Forms.Label();
            this.edit_PASSWORD_NEW = new DevExpress.XtraEditors.TextEdit();
            this.label4 = new System.Windows.Forms.Label();
            this.accountCreate = new Centaur.Client.CentaurParamsService(this.components);
            this.localizable = new Zenrilin.Windows.Forms.LocalizableStringsControl();
            this.Lang_LoginNameAtLeast4CharsLong = new Zenrilin.Windows.Forms.LocalizableString();
            this.Lang_LoginNameRequired = new Zenrilin.Windows.Forms.LocalizableString();
            this.Lang_PasswordCheckMustBeSame = new Zenrilin.Windows.Forms.LocalizableString();
            this.Lang_CreateUserError = new Zenrilin.Windows.Forms.LocalizableString();
            this.localizableStringsControl1 = new Zenrilin.Windows.Forms.LocalizableStringsControl();
            ((System.ComponentModel.ISupportInitialize) this.repositoryItemCheckEdit1).BeginInit();
            ((System.ComponentModel.ISupportInitialize) this.edit_LOGIN_NAME.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize) this.edit_USER_NAME.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize) this.edit_PASSWORD_NEW_2.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize) this.edit_PASSWORD_NEW.Properties).BeginInit();
            base.SuspendLayout();
            resources.ApplyResources(this.repositoryItemCheckEdit1, "repositoryItemCheckEdit1");
            this.repositoryItemCheckEdit1.Name = "repositoryItemCheckEdit1";
            this.repositoryItemCheckEdit1.ValueChecked = "Y";
            this.repositoryItemCheckEdit1.ValueUnchecked = "N";
            resources.ApplyResources(this.edit_LOGIN_NAME, "edit_LOGIN_NAME");
            this.edit_LOGIN_NAME.Name = "edit_LOGIN_NAME";
            this.edit_LOGIN_NAME.Properties.MaxLength = 30;
            this.label2.BackColor = System.Drawing.Color.Gainsboro;
            this.label2.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            this.label3.BackColor = System.Drawing.Color.Gainsboro;
            this.label3.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            resources.ApplyResources(this.btnOk, "btnOk");
            this.btnOk.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.btnOk.ImageIndex = 3;
            this.btnOk.Name = "btnOk";
            this.btnOk.Click += new EventHandler(this.btnOk_Click);
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Name = "btnCancel";
            resources.ApplyResources(this.edit_USER_NAME, "edit_USER_NAME");
            this.edit_USER_NAME.Name = "edit_USER_NAME";
            this.edit_USER_NAME.Properties.MaxLength = 30;
            resources.ApplyResources(this.edit_PASSWORD_NEW_2, "edit_PASSWORD_NEW_2");
            this.edit_PASSWORD_NEW_2.Name = "edit_PASSWORD_NEW_2";
            this.edit_PASSWORD_NEW_2.Properties.MaxLength = 30;
            this.edit_PASSWORD_NEW_2.Properties.PasswordChar = '*';
            this.label1.BackColor = System.Drawing.Color.Gainsboro;
            this.label1.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            resources.ApplyResources(this.edit_PASSWORD_NEW, "edit_PASSWORD_NEW");
            this.edit_PASSWORD_NEW.Name = "edit_PASSWORD_NEW";
            this.edit_PASSWORD_NEW.Properties.MaxLength = 30;
            this.edit_PASSWORD_NEW.Properties.PasswordChar = '*';
            this.label4.BackColor = System.Drawing.Color.Gainsboro;
            this.label4.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            this.accountCreate.Action = "account_create";
            this.accountCreate.ErrorHandling = CentaurErrorHandling.ReturnError;
            this.accountCreate.Lines = new string[0];
            this.accountCreate.ModuleProvider = this.moduleIndex.ModuleUsersManager;
            this.localizable.Strings.Add(this.Lang_LoginNameAtLeast4CharsLong);
            this.localizable.Strings.Add(this.Lang_LoginNameRequired);
            this.localizable.Strings.Add(this.Lang_PasswordCheckMustBeSame);
            this.localizable.Strings.Add(this.Lang_CreateUserError);
            resources.ApplyResources(this.Lang_LoginNameAtLeast4CharsLong, "Lang_LoginNameAtLeast4CharsLong");
            resources.ApplyResources(this.Lang_LoginNameRequired, "Lang_LoginNameRequired");
            resources.ApplyResources(this.Lang_PasswordCheckMustBeSame, "Lang_PasswordCheckMustBeSame");
            resources.ApplyResources(this.Lang_CreateUserError, "Lang_CreateUserError");
            resources.ApplyResources(this, "$this");
            base.Controls.Add(this.edit_PASSWORD_NEW_2);
            base.Controls.Add(this.label1);
            base.Controls.Add(this.edit_PASSWORD_NEW);
            base.Controls.Add(this.label4);
            base.Controls.Add(this.edit_USER_NAME);
            base.Controls.Add(this.btnCancel);
            base.Controls.Add(this.btnOk);
            base.Controls.Add(this.label3);
            base.Controls.Add(this.edit_LOGIN_NAME);
            base.Controls.Add(this.label2);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            base.Name = "DetailUserCreate";
            base.Load += new EventHandler(this.Detail_user_create_Load);
            ((System.ComponentModel.ISupportInitialize) this.repositoryItemCheckEdit1).EndInit();
            ((System.ComponentModel.ISupportInitialize) this.edit_LOGIN_NAME.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize) this.edit_USER_NAME.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize) this.edit_PASSWORD_NEW_2.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize) this.edit_PASSWORD_NEW.Properties).EndInit();
            base.ResumeLayout(false);
        }

        public string UID
        {
            get => 
                this._UID;
            set => 
                this._UID = value;
        }
    }
}
