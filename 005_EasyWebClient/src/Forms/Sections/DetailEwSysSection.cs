/*
 * Edits one "EwSysSection" record through a QxDataRecord with Id (guid), SectionIdentifier and
 * Description fields. Two DevExpress editors bind their EditValue to the SectionIdentifier and
 * Description fields, so typing writes into the record and loading the record fills the editors.
 * Deleting skips the form: the static DetailDelete removes the row directly through the module's
 * Qx module.
 */
using Zenrilin;
using Zenrilin.Data;
using Centaur.Client.Qx;
using Centaur.Data;
using EasyWeb.Client.Icons;
using DevExpress.XtraEditors;
using Tortadex.Application;
using Tortadex.Application.DetailEditors;
using Tortadex.CentaurClient;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace EasyWeb.Client.Forms.Sections
{
    [PluginForm(Singleton = true)]
    [PluginActionIcon("icon_sections", typeof(ResourceIcons))]
    [DetailEditor("ew_system:EwSysSection", typeof(EasyWeb.Client.Properties.Resources), "EwSysSection_DetailEwSysSection_DisplayName", "Id")]
    public class DetailEwSysSection : DetailEditorFormValidation
    {
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit1;
        /// <summary>
        /// Both editors bind to field names in this record's Fields list, so renaming a field means
        /// changing the binding string too.
        /// </summary>
        private QxDataRecord record;
        private Zenrilin.Windows.Forms.DevExpress.SimpleButton btnOk;
        private Zenrilin.Windows.Forms.DevExpress.SimpleButton btnCancel;
        /// <summary>
        /// Supplies the shared image list, the button and edit style controllers, and the Qx module
        /// provider that the record uses.
        /// </summary>
        private ModuleIndex moduleIndex;
        private Zenrilin.Windows.Forms.EditLabel label2;
        private DevExpress.XtraEditors.MemoEdit edit_Description;
        private DevExpress.XtraEditors.TextEdit edit_SectionIdentifier;
        private Zenrilin.Windows.Forms.EditLabel label1;

        public DetailEwSysSection()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Static, so a record can be deleted without opening the form; aFields holds the row's
        /// values and aEditorInfo.KeyFields names which of them identify the row to remove.
        /// </summary>
        public static void DetailDelete(DetailEditorInfo aEditorInfo, Zenrilin.NamedParams aFields)
        {
            QxDataRecord.DeleteRecordDirect(ModuleIndex.GetQxModule(), "EwSysSection", aFields, aEditorInfo.KeyFields, null);
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // The record was built with components as its container, so disposing the container
            // also releases it.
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DetailEwSysSection));
            this.moduleIndex = new ModuleIndex();
            this.repositoryItemCheckEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.btnOk = new Zenrilin.Windows.Forms.DevExpress.SimpleButton();
            this.btnCancel = new Zenrilin.Windows.Forms.DevExpress.SimpleButton();
            this.edit_SectionIdentifier = new DevExpress.XtraEditors.TextEdit();
            this.label1 = new Zenrilin.Windows.Forms.EditLabel();
            this.label2 = new Zenrilin.Windows.Forms.EditLabel();
            this.edit_Description = new DevExpress.XtraEditors.MemoEdit();
            this.record = new Centaur.Client.Qx.QxDataRecord(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edit_SectionIdentifier.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edit_Description.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // repositoryItemCheckEdit1
            // 
            resources.ApplyResources(this.repositoryItemCheckEdit1, "repositoryItemCheckEdit1");
            this.repositoryItemCheckEdit1.Name = "repositoryItemCheckEdit1";
            this.repositoryItemCheckEdit1.ValueChecked = "Y";
            this.repositoryItemCheckEdit1.ValueUnchecked = "N";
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
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.StyleController = this.moduleIndex.SharedResources.StyleControllerButtons;
            this.btnCancel.Tag = "cancel";
            // 
            // edit_SectionIdentifier
            // 
            this.edit_SectionIdentifier.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.record, "SectionIdentifier", true));
            resources.ApplyResources(this.edit_SectionIdentifier, "edit_SectionIdentifier");
            this.edit_SectionIdentifier.Name = "edit_SectionIdentifier";
            this.edit_SectionIdentifier.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.edit_SectionIdentifier.Properties.MaxLength = 50;
            this.edit_SectionIdentifier.StyleController = this.moduleIndex.SharedResources.StyleControllerEdits;
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.Gainsboro;
            resources.ApplyResources(this.label1, "label1");
            this.label1.ForeColor = System.Drawing.Color.Black;
            this.label1.IsMandatory = true;
            this.label1.Name = "label1";
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.Gainsboro;
            resources.ApplyResources(this.label2, "label2");
            this.label2.ForeColor = System.Drawing.Color.Black;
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
            // record
            // 
            this.record.Fields.AddRange(new Centaur.Client.Qx.QxDataRecordField[] {
            new Centaur.Client.Qx.QxDataRecordField("Id", Centaur.Data.DataType.data_type_guid, true),
            new Centaur.Client.Qx.QxDataRecordField("SectionIdentifier", Centaur.Data.DataType.String, false),
            new Centaur.Client.Qx.QxDataRecordField("Description", Centaur.Data.DataType.String, false)});
            this.record.QxModuleProvider = this.moduleIndex.QxModule;
            this.record.RecordType = "EwSysSection";
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.edit_Description);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.edit_SectionIdentifier);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.FocusFirst = this.edit_SectionIdentifier;
            this.Name = "DetailEwSysSection";
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edit_SectionIdentifier.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edit_Description.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion


    }
}
