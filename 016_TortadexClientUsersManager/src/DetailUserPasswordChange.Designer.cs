namespace Tortadex.Client.UsersManager
{
    partial class DetailUserPasswordChange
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DetailUserPasswordChange));
            this.repositoryItemCheckEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.label3 = new System.Windows.Forms.Label();
            this.btnOk = new Zenrilin.Windows.Forms.DevExpress.SimpleButton();
            this.btnCancel = new Zenrilin.Windows.Forms.DevExpress.SimpleButton();
            this.edit_PASSWORD_NEW = new DevExpress.XtraEditors.TextEdit();
            this.edit_PASSWORD_NEW_2 = new DevExpress.XtraEditors.TextEdit();
            this.label1 = new System.Windows.Forms.Label();
            this.moduleIndex = new ModuleIndex();
            this.userChangePassword = new Centaur.Client.CentaurParamsService(this.components);
            this.localizable = new Zenrilin.Windows.Forms.LocalizableStringsControl();
            this.Lang_PasswordChange = new Zenrilin.Windows.Forms.LocalizableString();
            this.Lang_ConfirmPasswordDifferent = new Zenrilin.Windows.Forms.LocalizableString();
            this.Lang_PasswordChangeError = new Zenrilin.Windows.Forms.LocalizableString();
            this.localizableStringsControl1 = new Zenrilin.Windows.Forms.LocalizableStringsControl();
            this.chb_LogoutUser = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edit_PASSWORD_NEW.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edit_PASSWORD_NEW_2.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // repositoryItemCheckEdit1
            // 
            resources.ApplyResources(this.repositoryItemCheckEdit1, "repositoryItemCheckEdit1");
            this.repositoryItemCheckEdit1.Name = "repositoryItemCheckEdit1";
            this.repositoryItemCheckEdit1.ValueChecked = "Y";
            this.repositoryItemCheckEdit1.ValueUnchecked = "N";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.BackColor = System.Drawing.Color.Gainsboro;
            this.label3.ForeColor = System.Drawing.Color.Black;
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
            // edit_PASSWORD_NEW
            // 
            resources.ApplyResources(this.edit_PASSWORD_NEW, "edit_PASSWORD_NEW");
            this.edit_PASSWORD_NEW.Name = "edit_PASSWORD_NEW";
            this.edit_PASSWORD_NEW.Properties.AccessibleDescription = resources.GetString("edit_PASSWORD_NEW.Properties.AccessibleDescription");
            this.edit_PASSWORD_NEW.Properties.AccessibleName = resources.GetString("edit_PASSWORD_NEW.Properties.AccessibleName");
            this.edit_PASSWORD_NEW.Properties.AutoHeight = ((bool)(resources.GetObject("edit_PASSWORD_NEW.Properties.AutoHeight")));
            this.edit_PASSWORD_NEW.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("edit_PASSWORD_NEW.Properties.Mask.AutoComplete")));
            this.edit_PASSWORD_NEW.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("edit_PASSWORD_NEW.Properties.Mask.BeepOnError")));
            this.edit_PASSWORD_NEW.Properties.Mask.EditMask = resources.GetString("edit_PASSWORD_NEW.Properties.Mask.EditMask");
            this.edit_PASSWORD_NEW.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("edit_PASSWORD_NEW.Properties.Mask.IgnoreMaskBlank")));
            this.edit_PASSWORD_NEW.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("edit_PASSWORD_NEW.Properties.Mask.MaskType")));
            this.edit_PASSWORD_NEW.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("edit_PASSWORD_NEW.Properties.Mask.PlaceHolder")));
            this.edit_PASSWORD_NEW.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("edit_PASSWORD_NEW.Properties.Mask.SaveLiteral")));
            this.edit_PASSWORD_NEW.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("edit_PASSWORD_NEW.Properties.Mask.ShowPlaceHolders")));
            this.edit_PASSWORD_NEW.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("edit_PASSWORD_NEW.Properties.Mask.UseMaskAsDisplayFormat")));
            this.edit_PASSWORD_NEW.Properties.MaxLength = 30;
            this.edit_PASSWORD_NEW.Properties.NullValuePrompt = resources.GetString("edit_PASSWORD_NEW.Properties.NullValuePrompt");
            this.edit_PASSWORD_NEW.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("edit_PASSWORD_NEW.Properties.NullValuePromptShowForEmptyValue")));
            this.edit_PASSWORD_NEW.Properties.PasswordChar = '*';
            // 
            // edit_PASSWORD_NEW_2
            // 
            resources.ApplyResources(this.edit_PASSWORD_NEW_2, "edit_PASSWORD_NEW_2");
            this.edit_PASSWORD_NEW_2.Name = "edit_PASSWORD_NEW_2";
            this.edit_PASSWORD_NEW_2.Properties.AccessibleDescription = resources.GetString("edit_PASSWORD_NEW_2.Properties.AccessibleDescription");
            this.edit_PASSWORD_NEW_2.Properties.AccessibleName = resources.GetString("edit_PASSWORD_NEW_2.Properties.AccessibleName");
            this.edit_PASSWORD_NEW_2.Properties.AutoHeight = ((bool)(resources.GetObject("edit_PASSWORD_NEW_2.Properties.AutoHeight")));
            this.edit_PASSWORD_NEW_2.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("edit_PASSWORD_NEW_2.Properties.Mask.AutoComplete")));
            this.edit_PASSWORD_NEW_2.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("edit_PASSWORD_NEW_2.Properties.Mask.BeepOnError")));
            this.edit_PASSWORD_NEW_2.Properties.Mask.EditMask = resources.GetString("edit_PASSWORD_NEW_2.Properties.Mask.EditMask");
            this.edit_PASSWORD_NEW_2.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("edit_PASSWORD_NEW_2.Properties.Mask.IgnoreMaskBlank")));
            this.edit_PASSWORD_NEW_2.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("edit_PASSWORD_NEW_2.Properties.Mask.MaskType")));
            this.edit_PASSWORD_NEW_2.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("edit_PASSWORD_NEW_2.Properties.Mask.PlaceHolder")));
            this.edit_PASSWORD_NEW_2.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("edit_PASSWORD_NEW_2.Properties.Mask.SaveLiteral")));
            this.edit_PASSWORD_NEW_2.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("edit_PASSWORD_NEW_2.Properties.Mask.ShowPlaceHolders")));
            this.edit_PASSWORD_NEW_2.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("edit_PASSWORD_NEW_2.Properties.Mask.UseMaskAsDisplayFormat")));
            this.edit_PASSWORD_NEW_2.Properties.MaxLength = 30;
            this.edit_PASSWORD_NEW_2.Properties.NullValuePrompt = resources.GetString("edit_PASSWORD_NEW_2.Properties.NullValuePrompt");
            this.edit_PASSWORD_NEW_2.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("edit_PASSWORD_NEW_2.Properties.NullValuePromptShowForEmptyValue")));
            this.edit_PASSWORD_NEW_2.Properties.PasswordChar = '*';
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.BackColor = System.Drawing.Color.Gainsboro;
            this.label1.ForeColor = System.Drawing.Color.Black;
            this.label1.Name = "label1";
            // 
            // userChangePassword
            // 
            this.userChangePassword.Action = "user_change_password";
            this.userChangePassword.ErrorHandling = Centaur.Client.CentaurErrorHandling.None;
            this.userChangePassword.Lines = new string[0];
            this.userChangePassword.ModuleProvider = this.moduleIndex.ModuleUsersManager;
            // 
            // localizable
            // 
            this.localizable.Strings.Add(this.Lang_PasswordChange);
            this.localizable.Strings.Add(this.Lang_ConfirmPasswordDifferent);
            this.localizable.Strings.Add(this.Lang_PasswordChangeError);
            // 
            // Lang_PasswordChange
            // 
            resources.ApplyResources(this.Lang_PasswordChange, "Lang_PasswordChange");
            // 
            // Lang_ConfirmPasswordDifferent
            // 
            resources.ApplyResources(this.Lang_ConfirmPasswordDifferent, "Lang_ConfirmPasswordDifferent");
            // 
            // Lang_PasswordChangeError
            // 
            resources.ApplyResources(this.Lang_PasswordChangeError, "Lang_PasswordChangeError");
            // 
            // chb_LogoutUser
            // 
            resources.ApplyResources(this.chb_LogoutUser, "chb_LogoutUser");
            this.chb_LogoutUser.Name = "chb_LogoutUser";
            this.chb_LogoutUser.UseVisualStyleBackColor = true;
            // 
            // DetailUserPasswordChange
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.chb_LogoutUser);
            this.Controls.Add(this.edit_PASSWORD_NEW_2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.edit_PASSWORD_NEW);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.label3);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "DetailUserPasswordChange";
            this.Load += new System.EventHandler(this.Detail_user_password_change_Load);
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edit_PASSWORD_NEW.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edit_PASSWORD_NEW_2.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit1;
        private System.Windows.Forms.Label label3;
        private Zenrilin.Windows.Forms.DevExpress.SimpleButton btnOk;
        private Zenrilin.Windows.Forms.DevExpress.SimpleButton btnCancel;
        private System.Windows.Forms.Label label1;
        private DevExpress.XtraEditors.TextEdit edit_PASSWORD_NEW;
        private ModuleIndex moduleIndex;
        private Centaur.Client.CentaurParamsService userChangePassword;
        private DevExpress.XtraEditors.TextEdit edit_PASSWORD_NEW_2;
        private Zenrilin.Windows.Forms.LocalizableStringsControl localizable;
        private Zenrilin.Windows.Forms.LocalizableString Lang_PasswordChange;
        private Zenrilin.Windows.Forms.LocalizableString Lang_ConfirmPasswordDifferent;
        private Zenrilin.Windows.Forms.LocalizableString Lang_PasswordChangeError;
        private Zenrilin.Windows.Forms.LocalizableStringsControl localizableStringsControl1;
        private System.Windows.Forms.CheckBox chb_LogoutUser;
    }
}
