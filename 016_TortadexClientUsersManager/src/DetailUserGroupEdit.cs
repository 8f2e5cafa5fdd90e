/*
 * Modal dialog that either creates a user group or edits the login and display names of an
 * existing one. The mode depends on which entry point the caller uses. DialogExecuteCreate sets
 * _Action to "create". DialogExecuteEdit sets "edit" and first loads the current names through
 * get_account_info for a UID the caller must assign beforehand. btnOk_Click checks the login
 * length, then sends either account_create with USER_TYPE "g" or account_rename with the stored
 * UID. A success sets DialogResult to OK, closing the form so the entry point returns true; after
 * a create, UID holds the new group's id.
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

    public class DetailUserGroupEdit : ExecuteFormBase
    {
        private IContainer components;
        public string UserClass = "main";
        /// <summary>
        /// Defaults to "create"; both public entry points overwrite it before ShowDialog, and
        /// btnOk_Click branches on it.
        /// </summary>
        private string _Action = "create";
        /// <summary>
        /// In edit mode it must be set through UID before DialogExecuteEdit; in create mode it
        /// receives the id returned by account_create.
        /// </summary>
        private string _UID = string.Empty;
        private RepositoryItemCheckEdit repositoryItemCheckEdit1;
        private Label label2;
        private Label label3;
        private Zenrilin.Windows.Forms.DevExpress.SimpleButton btnOk;
        private Zenrilin.Windows.Forms.DevExpress.SimpleButton btnCancel;
        private TextEdit edit_LoginName;
        private CentaurParamsService getAccountInfo;
        private CentaurParamsService accountCreate;
        private CentaurParamsService accountRename;
        private ModuleIndex moduleIndex;
        private TextEdit edit_UserName;
        private LocalizableStringsControl localizable;
        private LocalizableString Lang_CreateGroup;
        private LocalizableString Lang_EditGroup;
        private LocalizableString Lang_LoginNameAtLEast4CharsLong;
        private LocalizableString Lang_LoginNameRequired;
        private LocalizableString Lang_CreateGroupError;
        private LocalizableString Lang_RenameGroupError;

        public DetailUserGroupEdit()
        {
            this.InitializeComponent();
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // A null or empty EditValue converts to "" and stops here with length 0, as does any
            // login shorter than 4 characters.
            if (Convert.ToString(this.edit_LoginName.EditValue).Length < 4)
            {
                MessageBox.Show((string) this.Lang_LoginNameAtLEast4CharsLong);
            }
            else if (Convert.ToString(this.edit_LoginName.EditValue).Length == 0)
            {
                MessageBox.Show((string) this.Lang_LoginNameRequired);
            }
            else
            {
                // These branches act as a string switch: "create" falls through to the
                // account_create block, "edit" runs account_rename, and any other value returns
                // without a request.
                string str = this._Action;
                if (str != null)
                {
                    if (!(str == "create"))
                    {
                        if (str == "edit")
                        {
                            // Cleared first because the service object is reused across clicks;
                            // the rename keeps the group's UID and sends the trimmed login with
                            // the display name as typed.
                            this.accountRename.Params.Clear();
                            this.accountRename.Params.Add("UID", DataType.String, this._UID);
                            this.accountRename.Params.Add("LOGIN_NAME", DataType.String, this.edit_LoginName.Text.NotNull().Trim());
                            this.accountRename.Params.Add("USER_NAME", DataType.String, this.edit_UserName.Text);
                            this.accountRename.ExecuteRequest();
                            // On failure the dialog stays open with the error text, so the user
                            // can correct the names and press OK again.
                            if (this.accountRename.ResponseCode != 0)
                            {
                                MessageBox.Show(string.Format((string) this.Lang_RenameGroupError, this.accountRename.ResponseMessage));
                            }
                            else
                            {
                                base.DialogResult = DialogResult.OK;
                            }
                        }
                        // This return keeps the edit path from reaching the create block below.
                        return;
                    }
                    this.accountCreate.Params.Clear();
                    this.accountCreate.Params.Add("USER_TYPE", DataType.String, "g");
                    this.accountCreate.Params.Add("USER_CLASS", DataType.String, this.UserClass);
                    this.accountCreate.Params.Add("LOGIN_NAME", DataType.String, this.edit_LoginName.Text.NotNull().Trim());
                    this.accountCreate.Params.Add("USER_NAME", DataType.String, this.edit_UserName.Text);
                    // The group form has no password field, so NEW_PASSWORD is sent empty.
                    this.accountCreate.Params.Add("NEW_PASSWORD", DataType.String, "");
                    this.accountCreate.ExecuteRequest();
                    if (this.accountCreate.ResponseCode != 0)
                    {
                        MessageBox.Show(string.Format((string) this.Lang_CreateGroupError, this.accountCreate.ResponseMessage));
                    }
                    else
                    {
                        // The new id replaces _UID so the caller can read it from UID after
                        // DialogExecuteCreate returns true.
                        this._UID = (string) this.accountCreate.Response.Params["UID"];
                        base.DialogResult = DialogResult.OK;
                    }
                }
            }
        }

        public bool DialogExecuteCreate()
        {
            this._Action = "create";
            // The window title comes from the localized string for the chosen mode.
            this.Text= (string)Lang_CreateGroup;
            return (base.ShowDialog() == DialogResult.OK);
        }

        public bool DialogExecuteEdit()
        {
            this._Action = "edit";
            this.Text = (string)Lang_EditGroup;
            // The current names are fetched before the form is shown so the edit boxes open
            // filled. If UID was never assigned, the request carries the default empty string.
            this.getAccountInfo.Params.Clear();
            this.getAccountInfo.Params.Add("UID", DataType.String, this._UID);
            this.getAccountInfo.ExecuteRequest();
            this.edit_LoginName.Text = (string) this.getAccountInfo.Response.Params["LOGIN_NAME"];
            this.edit_UserName.Text = (string) this.getAccountInfo.Response.Params["USER_NAME"];
            return (base.ShowDialog() == DialogResult.OK);
        }

        private void Detail_group_edit_Load(object sender, EventArgs e) => 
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DetailUserGroupEdit));
            this.repositoryItemCheckEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.edit_LoginName = new DevExpress.XtraEditors.TextEdit();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.btnOk = new Zenrilin.Windows.Forms.DevExpress.SimpleButton();
            this.btnCancel = new Zenrilin.Windows.Forms.DevExpress.SimpleButton();
            this.edit_UserName = new DevExpress.XtraEditors.TextEdit();
            this.getAccountInfo = new Centaur.Client.CentaurParamsService(this.components);
            this.moduleIndex = new Tortadex.Client.UsersManager.ModuleIndex();
            this.accountCreate = new Centaur.Client.CentaurParamsService(this.components);
            this.accountRename = new Centaur.Client.CentaurParamsService(this.components);
            this.localizable = new Zenrilin.Windows.Forms.LocalizableStringsControl();
            this.Lang_CreateGroup = new Zenrilin.Windows.Forms.LocalizableString();
            this.Lang_EditGroup = new Zenrilin.Windows.Forms.LocalizableString();
            this.Lang_LoginNameAtLEast4CharsLong = new Zenrilin.Windows.Forms.LocalizableString();
            this.Lang_LoginNameRequired = new Zenrilin.Windows.Forms.LocalizableString();
            this.Lang_CreateGroupError = new Zenrilin.Windows.Forms.LocalizableString();
            this.Lang_RenameGroupError = new Zenrilin.Windows.Forms.LocalizableString();
            ((System.ComponentModel.ISupportInitialize) this.repositoryItemCheckEdit1).BeginInit();
            ((System.ComponentModel.ISupportInitialize) this.edit_LoginName.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize) this.edit_UserName.Properties).BeginInit();
            base.SuspendLayout();
            resources.ApplyResources(this.repositoryItemCheckEdit1, "repositoryItemCheckEdit1");
            this.repositoryItemCheckEdit1.Name = "repositoryItemCheckEdit1";
            this.repositoryItemCheckEdit1.ValueChecked = "Y";
            this.repositoryItemCheckEdit1.ValueUnchecked = "N";
            resources.ApplyResources(this.edit_LoginName, "edit_LoginName");
            this.edit_LoginName.Name = "edit_LoginName";
            this.edit_LoginName.Properties.MaxLength = 30;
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
            resources.ApplyResources(this.edit_UserName, "edit_UserName");
            this.edit_UserName.Name = "edit_UserName";
            this.edit_UserName.Properties.MaxLength = 30;
            this.getAccountInfo.Action = "get_account_info";
            this.getAccountInfo.Lines = new string[0];
            this.getAccountInfo.ModuleProvider = this.moduleIndex.ModuleUsersManager;
            this.accountCreate.Action = "account_create";
            this.accountCreate.ErrorHandling = CentaurErrorHandling.ReturnError;
            this.accountCreate.Lines = new string[0];
            this.accountCreate.ModuleProvider = this.moduleIndex.ModuleUsersManager;
            this.accountRename.Action = "account_rename";
            this.accountRename.ErrorHandling = CentaurErrorHandling.ReturnError;
            this.accountRename.Lines = new string[0];
            this.accountRename.ModuleProvider = this.moduleIndex.ModuleUsersManager;
            this.localizable.Strings.Add(this.Lang_CreateGroup);
            this.localizable.Strings.Add(this.Lang_EditGroup);
            this.localizable.Strings.Add(this.Lang_LoginNameAtLEast4CharsLong);
            this.localizable.Strings.Add(this.Lang_LoginNameRequired);
            this.localizable.Strings.Add(this.Lang_CreateGroupError);
            this.localizable.Strings.Add(this.Lang_RenameGroupError);
            resources.ApplyResources(this.Lang_CreateGroup, "Lang_CreateGroup");
            resources.ApplyResources(this.Lang_EditGroup, "Lang_EditGroup");
            resources.ApplyResources(this.Lang_LoginNameAtLEast4CharsLong, "Lang_LoginNameAtLEast4CharsLong");
            resources.ApplyResources(this.Lang_LoginNameRequired, "Lang_LoginNameRequired");
            resources.ApplyResources(this.Lang_CreateGroupError, "Lang_CreateGroupError");
            resources.ApplyResources(this.Lang_RenameGroupError, "Lang_RenameGroupError");
            resources.ApplyResources(this, "$this");
            base.Controls.Add(this.edit_UserName);
            base.Controls.Add(this.btnCancel);
            base.Controls.Add(this.btnOk);
            base.Controls.Add(this.label3);
            base.Controls.Add(this.edit_LoginName);
            base.Controls.Add(this.label2);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            base.Name = "DetailUserGroupEdit";
            base.Load += new EventHandler(this.Detail_group_edit_Load);
            ((System.ComponentModel.ISupportInitialize) this.repositoryItemCheckEdit1).EndInit();
            ((System.ComponentModel.ISupportInitialize) this.edit_LoginName.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize) this.edit_UserName.Properties).EndInit();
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
