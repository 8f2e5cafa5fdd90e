namespace EasyWeb.Client.News
{
    partial class DetailEwNwsCategory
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DetailEwNwsCategory));
            this.moduleIndex = new ModuleIndex();
            this.repositoryItemCheckEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.record = new Centaur.Client.Qx.QxDataRecord(this.components);
            this.btnOk = new Zenrilin.Windows.Forms.DevExpress.SimpleButton();
            this.btnCancel = new Zenrilin.Windows.Forms.DevExpress.SimpleButton();
            this.edit_Name = new DevExpress.XtraEditors.TextEdit();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.edit_Description = new DevExpress.XtraEditors.MemoEdit();
            this.label3 = new System.Windows.Forms.Label();
            this.depItem_Template = new EasyWeb.Client.Components.Edits.EditSelectItemOfTypeTree();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edit_Name.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edit_Description.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.depItem_Template)).BeginInit();
            this.SuspendLayout();
            // 
            // repositoryItemCheckEdit1
            // 
            resources.ApplyResources(this.repositoryItemCheckEdit1, "repositoryItemCheckEdit1");
            this.repositoryItemCheckEdit1.Name = "repositoryItemCheckEdit1";
            this.repositoryItemCheckEdit1.ValueChecked = "Y";
            this.repositoryItemCheckEdit1.ValueUnchecked = "N";
            // 
            // record
            // 
            this.record.Fields.AddRange(new Centaur.Client.Qx.QxDataRecordField[] {
            new Centaur.Client.Qx.QxDataRecordField("Id", Centaur.Data.DataType.Long, true),
            new Centaur.Client.Qx.QxDataRecordField("Name", Centaur.Data.DataType.String, false),
            new Centaur.Client.Qx.QxDataRecordField("Description", Centaur.Data.DataType.String, false),
            new Centaur.Client.Qx.QxDataRecordField("UserData1", Centaur.Data.DataType.String, false),
            new Centaur.Client.Qx.QxDataRecordField("UserData2", Centaur.Data.DataType.String, false),
            new Centaur.Client.Qx.QxDataRecordField("UserDate1", Centaur.Data.DataType.DateTime, false),
            new Centaur.Client.Qx.QxDataRecordField("UserDate2", Centaur.Data.DataType.DateTime, false),
            new Centaur.Client.Qx.QxDataRecordField("EwSysItemNewsPageStyleId", Centaur.Data.DataType.Long, false)});
            this.record.QxModuleProvider = this.moduleIndex.QxModule;
            this.record.RecordType = "EwNwsCategory";
            // 
            // btnOk
            // 
            resources.ApplyResources(this.btnOk, "btnOk");
            this.btnOk.ImageIndex = 3;
            this.btnOk.ImageList = this.moduleIndex.SharedResources.SharedImages;
            this.btnOk.Name = "btnOk";
            this.btnOk.StyleController = this.moduleIndex.SharedResources.StyleControllerButtons;
            this.btnOk.Tag = "ok";
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.ImageList = this.moduleIndex.SharedResources.SharedImages;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.StyleController = this.moduleIndex.SharedResources.StyleControllerButtons;
            this.btnCancel.Tag = "cancel";
            // 
            // edit_Name
            // 
            this.edit_Name.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.record, "Name", true));
            resources.ApplyResources(this.edit_Name, "edit_Name");
            this.edit_Name.Name = "edit_Name";
            this.edit_Name.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.edit_Name.Properties.MaxLength = 50;
            this.edit_Name.StyleController = this.moduleIndex.SharedResources.StyleControllerEdits;
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.Gainsboro;
            resources.ApplyResources(this.label1, "label1");
            this.label1.ForeColor = System.Drawing.Color.Black;
            this.label1.Name = "label1";
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.Gainsboro;
            this.label2.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // edit_Description
            // 
            this.edit_Description.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.record, "Description", true));
            resources.ApplyResources(this.edit_Description, "edit_Description");
            this.edit_Description.Name = "edit_Description";
            this.edit_Description.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.edit_Description.Properties.MaxLength = 500;
            this.edit_Description.StyleController = this.moduleIndex.SharedResources.StyleControllerEdits;
            // 
            // label3
            // 
            this.label3.BackColor = System.Drawing.Color.Gainsboro;
            this.label3.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // depItem_Template
            // 
            this.depItem_Template.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.record, "EwSysItemNewsPageStyleId", true));
            this.depItem_Template.ItemTypes = "i.news.pagestyle";
            resources.ApplyResources(this.depItem_Template, "depItem_Template");
            this.depItem_Template.Name = "depItem_Template";
            this.depItem_Template.Nullable = false;
            this.depItem_Template.PropertyPath = "";
            this.depItem_Template.ToolTipText = null;
            // 
            // DetailEwNwsCategory
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.label3);
            this.Controls.Add(this.depItem_Template);
            this.Controls.Add(this.edit_Description);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.edit_Name);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.FocusFirst = this.edit_Name;
            this.Name = "DetailEwNwsCategory";
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edit_Name.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edit_Description.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.depItem_Template)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit1;
        private Centaur.Client.Qx.QxDataRecord record;
        private Zenrilin.Windows.Forms.DevExpress.SimpleButton btnOk;
        private Zenrilin.Windows.Forms.DevExpress.SimpleButton btnCancel;
        private ModuleIndex moduleIndex;
        private System.Windows.Forms.Label label2;
        private DevExpress.XtraEditors.MemoEdit edit_Description;
        private DevExpress.XtraEditors.TextEdit edit_Name;
        private System.Windows.Forms.Label label3;
        private EasyWeb.Client.Components.Edits.EditSelectItemOfTypeTree depItem_Template;
        private System.Windows.Forms.Label label1;
    }
}
