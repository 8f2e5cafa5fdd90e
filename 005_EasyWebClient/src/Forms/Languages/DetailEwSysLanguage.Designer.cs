namespace EasyWeb.Client.Forms.Languages
{
    partial class DetailEwSysLanguage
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DetailEwSysLanguage));
            this.edit_Lang = new DevExpress.XtraEditors.TextEdit();
            this.@record = new Centaur.Client.Qx.QxDataRecord(this.components);
            this.moduleIndex = new global::EasyWeb.Client.ModuleIndex();
            this.label1 = new Zenrilin.Windows.Forms.EditLabel();
            this.edit_Note = new DevExpress.XtraEditors.MemoEdit();
            this.label13 = new Zenrilin.Windows.Forms.EditLabel();
            this.btnCancel = new Zenrilin.Windows.Forms.DevExpress.SimpleButton();
            this.btnOk = new Zenrilin.Windows.Forms.DevExpress.SimpleButton();
            this.edit_Name = new DevExpress.XtraEditors.TextEdit();
            this.label2 = new System.Windows.Forms.Label();
            this.edit_Visible = new DevExpress.XtraEditors.CheckEdit();
            ((System.ComponentModel.ISupportInitialize)(this.edit_Lang.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edit_Note.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edit_Name.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edit_Visible.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // edit_Lang
            // 
            this.edit_Lang.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.@record, "Id", true));
            resources.ApplyResources(this.edit_Lang, "edit_Lang");
            this.edit_Lang.Name = "edit_Lang";
            this.edit_Lang.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.edit_Lang.Properties.MaxLength = 2;
            this.edit_Lang.StyleController = this.moduleIndex.SharedResources.StyleControllerEdits;
            // 
            // record
            // 
            this.@record.Fields.AddRange(new Centaur.Client.Qx.QxDataRecordField[] {
            new Centaur.Client.Qx.QxDataRecordField("Id", Centaur.Data.DataType.Text, true),
            new Centaur.Client.Qx.QxDataRecordField("Name", Centaur.Data.DataType.Text, false),
            new Centaur.Client.Qx.QxDataRecordField("Note", Centaur.Data.DataType.Text, false),
            new Centaur.Client.Qx.QxDataRecordField("Visible", Centaur.Data.DataType.Logical, false)});
            this.@record.QxModuleProvider = this.moduleIndex.QxModule;
            this.@record.RecordType = "EwSysLanguage";
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.Gainsboro;
            resources.ApplyResources(this.label1, "label1");
            this.label1.ForeColor = System.Drawing.Color.Black;
            this.label1.IsMandatory = true;
            this.label1.Name = "label1";
            // 
            // edit_Note
            // 
            this.edit_Note.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.@record, "Note", true));
            resources.ApplyResources(this.edit_Note, "edit_Note");
            this.edit_Note.Name = "edit_Note";
            this.edit_Note.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.edit_Note.Properties.MaxLength = 500;
            this.edit_Note.StyleController = this.moduleIndex.SharedResources.StyleControllerEdits;
            // 
            // label13
            // 
            this.label13.BackColor = System.Drawing.Color.Gainsboro;
            resources.ApplyResources(this.label13, "label13");
            this.label13.ForeColor = System.Drawing.Color.Black;
            this.label13.Name = "label13";
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.StyleController = this.moduleIndex.SharedResources.StyleControllerButtons;
            this.btnCancel.Tag = "cancel";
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
            // edit_Name
            // 
            this.edit_Name.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.@record, "Name", true));
            resources.ApplyResources(this.edit_Name, "edit_Name");
            this.edit_Name.Name = "edit_Name";
            this.edit_Name.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.edit_Name.Properties.MaxLength = 50;
            this.edit_Name.StyleController = this.moduleIndex.SharedResources.StyleControllerEdits;
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.Gainsboro;
            resources.ApplyResources(this.label2, "label2");
            this.label2.ForeColor = System.Drawing.Color.Black;
            this.label2.Name = "label2";
            // 
            // edit_Visible
            // 
            this.edit_Visible.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.@record, "Visible", true));
            resources.ApplyResources(this.edit_Visible, "edit_Visible");
            this.edit_Visible.Name = "edit_Visible";
            this.edit_Visible.Properties.Caption = resources.GetString("edit_Visible.Properties.Caption");
            this.edit_Visible.StyleController = this.moduleIndex.SharedResources.StyleControllerCheckBoxes;
            // 
            // DetailEwSysLanguage
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.edit_Visible);
            this.Controls.Add(this.edit_Name);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.edit_Lang);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.edit_Note);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.Name = "DetailEwSysLanguage";
            ((System.ComponentModel.ISupportInitialize)(this.edit_Lang.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edit_Note.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edit_Name.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edit_Visible.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private ModuleIndex moduleIndex;
        private Centaur.Client.Qx.QxDataRecord record;
        private DevExpress.XtraEditors.TextEdit edit_Lang;
        private Zenrilin.Windows.Forms.EditLabel label1;
        private DevExpress.XtraEditors.MemoEdit edit_Note;
        private Zenrilin.Windows.Forms.EditLabel label13;
        private Zenrilin.Windows.Forms.DevExpress.SimpleButton btnCancel;
        private Zenrilin.Windows.Forms.DevExpress.SimpleButton btnOk;
        private DevExpress.XtraEditors.TextEdit edit_Name;
        private System.Windows.Forms.Label label2;
        private DevExpress.XtraEditors.CheckEdit edit_Visible;
    }
}
