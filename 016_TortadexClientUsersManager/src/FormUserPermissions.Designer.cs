namespace Tortadex.Client.UsersManager
{
    partial class FormUserPermissions
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormUserPermissions));
            this.moduleIndex = new Tortadex.Client.UsersManager.ModuleIndex();
            this.getAccountInfo = new Centaur.Client.CentaurParamsService(this.components);
            this.panel_User = new System.Windows.Forms.Panel();
            this.label_User = new System.Windows.Forms.Label();
            this.permGroupsTree = new Tortadex.Client.UsersManager.PermGroupsTree();
            this.splitterTree = new System.Windows.Forms.Splitter();
            this.permGroupContextSelector = new Tortadex.Client.UsersManager.PermGroupContextSelector();
            this.userPermsList = new Tortadex.Client.UsersManager.UserPermsList();
            this.localizable = new Zenrilin.Windows.Forms.LocalizableStringsControl();
            this.Lang_User = new Zenrilin.Windows.Forms.LocalizableString();
            this.panel_User.SuspendLayout();
            this.SuspendLayout();
            // 
            // getAccountInfo
            // 
            this.getAccountInfo.Action = "get_account_info";
            this.getAccountInfo.Lines = new string[0];
            this.getAccountInfo.ModuleProvider = this.moduleIndex.ModuleUsersManager;
            // 
            // panel_User
            // 
            this.panel_User.BackColor = System.Drawing.Color.Gainsboro;
            this.panel_User.Controls.Add(this.label_User);
            resources.ApplyResources(this.panel_User, "panel_User");
            this.panel_User.Name = "panel_User";
            // 
            // label_User
            // 
            resources.ApplyResources(this.label_User, "label_User");
            this.label_User.ForeColor = System.Drawing.Color.Black;
            this.label_User.Name = "label_User";
            // 
            // permGroupsTree
            // 
            resources.ApplyResources(this.permGroupsTree, "permGroupsTree");
            this.permGroupsTree.Name = "permGroupsTree";
            this.permGroupsTree.PermGroupSelected += new Tortadex.Client.UsersManager.PermGroupSelected(this.permGroupsTree_PermGroupSelected);
            // 
            // splitterTree
            // 
            resources.ApplyResources(this.splitterTree, "splitterTree");
            this.splitterTree.Name = "splitterTree";
            this.splitterTree.TabStop = false;
            // 
            // permGroupContextSelector
            // 
            resources.ApplyResources(this.permGroupContextSelector, "permGroupContextSelector");
            this.permGroupContextSelector.Name = "permGroupContextSelector";
            this.permGroupContextSelector.PermGroupContextSelected += new Tortadex.Client.UsersManager.PermGroupContextSelected(this.permGroupContextSelector_PermGroupContextSelected);
            // 
            // userPermsList
            // 
            resources.ApplyResources(this.userPermsList, "userPermsList");
            this.userPermsList.Name = "userPermsList";
            // 
            // localizable
            // 
            this.localizable.Strings.Add(this.Lang_User);
            // 
            // Lang_User
            // 
            resources.ApplyResources(this.Lang_User, "Lang_User");
            // 
            // FormUserPermissions
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.userPermsList);
            this.Controls.Add(this.permGroupContextSelector);
            this.Controls.Add(this.splitterTree);
            this.Controls.Add(this.permGroupsTree);
            this.Controls.Add(this.panel_User);
            this.Name = "FormUserPermissions";
            this.RemeberPosition = true;
            this.RemeberSize = true;
            this.Load += new System.EventHandler(this.FormUserPermissions_Load);
            this.panel_User.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private ModuleIndex moduleIndex;
        private Centaur.Client.CentaurParamsService getAccountInfo;
        private System.Windows.Forms.Panel panel_User;
        private System.Windows.Forms.Label label_User;
        private PermGroupsTree permGroupsTree;
        private System.Windows.Forms.Splitter splitterTree;
        private PermGroupContextSelector permGroupContextSelector;
        private UserPermsList userPermsList;
        private Zenrilin.Windows.Forms.LocalizableStringsControl localizable;
        private Zenrilin.Windows.Forms.LocalizableString Lang_User;
    }
}
