namespace Tortadex.Client.UsersManager
{
    partial class DetailUserRename
    {
        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DetailUserRename));
            this.repositoryItemCheckEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.edit_LOGIN_NAME = new DevExpress.XtraEditors.TextEdit();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.btnOk = new Zenrilin.Windows.Forms.DevExpress.SimpleButton();
            this.btnCancel = new Zenrilin.Windows.Forms.DevExpress.SimpleButton();
            this.edit_USER_NAME = new DevExpress.XtraEditors.TextEdit();
            this.moduleIndex = new ModuleIndex();
            this.accountRename = new Centaur.Client.CentaurParamsService(this.components);
            this.getAccountInfo = new Centaur.Client.CentaurParamsService(this.components);
            this.localizable = new Zenrilin.Windows.Forms.LocalizableStringsControl();
            this.Lang_LoginNameAtLeast4CharsLong = new Zenrilin.Windows.Forms.LocalizableString();
            this.Lang_NameRequired = new Zenrilin.Windows.Forms.LocalizableString();
            this.Lang_NameChangeError = new Zenrilin.Windows.Forms.LocalizableString();
            this.localizableStringsControl1 = new Zenrilin.Windows.Forms.LocalizableStringsControl();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edit_LOGIN_NAME.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edit_USER_NAME.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // repositoryItemCheckEdit1
            // 
            resources.ApplyResources(this.repositoryItemCheckEdit1, "repositoryItemCheckEdit1");
            this.repositoryItemCheckEdit1.Name = "repositoryItemCheckEdit1";
            this.repositoryItemCheckEdit1.ValueChecked = "Y";
            this.repositoryItemCheckEdit1.ValueUnchecked = "N";
            // 
            // edit_LOGIN_NAME
            // 
            resources.ApplyResources(this.edit_LOGIN_NAME, "edit_LOGIN_NAME");
            this.edit_LOGIN_NAME.Name = "edit_LOGIN_NAME";
            this.edit_LOGIN_NAME.Properties.MaxLength = 30;
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.Gainsboro;
            this.label2.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // label3
            // 
            this.label3.BackColor = System.Drawing.Color.Gainsboro;
            this.label3.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // btnOk
            // 
            resources.ApplyResources(this.btnOk, "btnOk");
            this.btnOk.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Flat;
            this.btnOk.ImageIndex = 3;
            this.btnOk.Name = "btnOk";
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Flat;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Name = "btnCancel";
            // 
            // edit_USER_NAME
            // 
            resources.ApplyResources(this.edit_USER_NAME, "edit_USER_NAME");
            this.edit_USER_NAME.Name = "edit_USER_NAME";
            this.edit_USER_NAME.Properties.MaxLength = 30;
            // 
            // accountRename
            // 
            this.accountRename.Action = "account_rename";
            this.accountRename.ErrorHandling = Centaur.Client.CentaurErrorHandling.None;
            this.accountRename.Lines = new string[0];
            this.accountRename.ModuleProvider = this.moduleIndex.ModuleUsersManager;
            // 
            // getAccountInfo
            // 
            this.getAccountInfo.Action = "get_account_info";
            this.getAccountInfo.Lines = new string[0];
            this.getAccountInfo.ModuleProvider = this.moduleIndex.ModuleUsersManager;
            // 
            // localizable
            // 
            this.localizable.Strings.Add(this.Lang_LoginNameAtLeast4CharsLong);
            this.localizable.Strings.Add(this.Lang_NameRequired);
            this.localizable.Strings.Add(this.Lang_NameChangeError);
            // 
            // Lang_LoginNameAtLeast4CharsLong
            // 
            resources.ApplyResources(this.Lang_LoginNameAtLeast4CharsLong, "Lang_LoginNameAtLeast4CharsLong");
            // 
            // Lang_NameRequired
            // 
            resources.ApplyResources(this.Lang_NameRequired, "Lang_NameRequired");
            // 
            // Lang_NameChangeError
            // 
            resources.ApplyResources(this.Lang_NameChangeError, "Lang_NameChangeError");
            // 
            // DetailUserRename
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.edit_USER_NAME);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.edit_LOGIN_NAME);
            this.Controls.Add(this.label2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "DetailUserRename";
            this.Load += new System.EventHandler(this.Detail_user_rename_Load);
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edit_LOGIN_NAME.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edit_USER_NAME.Properties)).EndInit();
            this.ResumeLayout(false);
        }

        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private Zenrilin.Windows.Forms.DevExpress.SimpleButton btnOk;
        private Zenrilin.Windows.Forms.DevExpress.SimpleButton btnCancel;
        private DevExpress.XtraEditors.TextEdit edit_LOGIN_NAME;
        private ModuleIndex moduleIndex;
        private Centaur.Client.CentaurParamsService accountRename;
        private Centaur.Client.CentaurParamsService getAccountInfo;
        private DevExpress.XtraEditors.TextEdit edit_USER_NAME;
        private Zenrilin.Windows.Forms.LocalizableStringsControl localizable;
        private Zenrilin.Windows.Forms.LocalizableString Lang_LoginNameAtLeast4CharsLong;
        private Zenrilin.Windows.Forms.LocalizableString Lang_NameRequired;
        private Zenrilin.Windows.Forms.LocalizableString Lang_NameChangeError;
        private Zenrilin.Windows.Forms.LocalizableStringsControl localizableStringsControl1;
    }
}
