/*
 * Builds the dialog's controls and the QxDataRecord they edit. Title, Description, Priority,
 * Enabled, both user-data fields and the project-item selector bind to that record, and
 * moduleIndex supplies the record's module plus shared images and style controllers. Dispose
 * releases the components container, in which the record is created.
 */
namespace EasyWeb.Client.SiteMap
{
    using System;
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Repository;
    using System.Windows.Forms;
    using Zenrilin;
    using Zenrilin.Windows.Forms;
    using Tortadex.Application;
    using Tortadex.CentaurClient;
    using Tortadex.Application.DetailEditors;
    using Tortadex.SharedItems;
    using System.Collections.Generic;
    using System.Text;
    using System.Resources;
    using DevExpress.XtraTab;
    using DevExpress.XtraTreeList.Columns;
    using Centaur.Client.Qx;
    using EasyWeb.Client.Components.Edits;

    partial class DetailEwSmpSiteMap
    {
        private System.ComponentModel.IContainer components;
        private RepositoryItemCheckEdit repositoryItemCheckEdit1;
        private Zenrilin.Windows.Forms.DevExpress.SimpleButton btnOk;
        private Zenrilin.Windows.Forms.DevExpress.SimpleButton btnCancel;
        private ModuleIndex moduleIndex;
        private System.Windows.Forms.Label label2;
        private MemoEdit edit_Description;
        private CheckEdit edit_Enabled;
        private TextEdit edit_Title;
        private EditLabel label3;
        /// <summary>
        /// Its field list fixes which columns the form code may read and write, including ParentId,
        /// Url and EwSysItemId.
        /// </summary>
        private Centaur.Client.Qx.QxDataRecord record;
        private SpinEdit edit_Priority;
        private GroupControl grp_Link;
        private XtraTabControl tabControl_Types;
        private XtraTabPage tab_ProjectItem;
        private XtraTabPage tab_Url;
        /// <summary>
        /// Unbound, unlike the other edits; the form code copies it to and from Url by hand.
        /// </summary>
        private TextEdit edit_Url;
        private EditLabel label1;
        private EditLabel label4;
        /// <summary>
        /// Items come from resources; the selected index, not the text, picks the link tab.
        /// </summary>
        private ComboBoxEdit combo_LinkType;
        private EditLabel label6;
        private XtraTabPage tab_ProjectItemCreate;
        private EditSelectProjectItem edit_ProjectItem;
        private XtraTabPage tab_NoLink;
        private TextEdit edit_UserData1;
        private EditLabel editLabel1;
        private TextEdit edit_UserData2;
        private EditLabel editLabel2;
        private EditLabel label5;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Hooks combo_LinkType's change handler here, so setting its index in code also switches
        /// the visible tab.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DetailEwSmpSiteMap));
            this.repositoryItemCheckEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.btnOk = new Zenrilin.Windows.Forms.DevExpress.SimpleButton();
            this.moduleIndex = new ModuleIndex();
            this.btnCancel = new Zenrilin.Windows.Forms.DevExpress.SimpleButton();
            this.record = new Centaur.Client.Qx.QxDataRecord(this.components);
            this.label2 = new System.Windows.Forms.Label();
            this.edit_Description = new DevExpress.XtraEditors.MemoEdit();
            this.edit_Enabled = new DevExpress.XtraEditors.CheckEdit();
            this.edit_Title = new DevExpress.XtraEditors.TextEdit();
            this.label3 = new Zenrilin.Windows.Forms.EditLabel();
            this.edit_Priority = new DevExpress.XtraEditors.SpinEdit();
            this.label5 = new Zenrilin.Windows.Forms.EditLabel();
            this.grp_Link = new DevExpress.XtraEditors.GroupControl();
            this.tabControl_Types = new DevExpress.XtraTab.XtraTabControl();
            this.tab_Url = new DevExpress.XtraTab.XtraTabPage();
            this.edit_Url = new DevExpress.XtraEditors.TextEdit();
            this.label1 = new Zenrilin.Windows.Forms.EditLabel();
            this.tab_ProjectItem = new DevExpress.XtraTab.XtraTabPage();
            this.edit_ProjectItem = new EasyWeb.Client.Components.Edits.EditSelectProjectItem();
            this.label6 = new Zenrilin.Windows.Forms.EditLabel();
            this.tab_ProjectItemCreate = new DevExpress.XtraTab.XtraTabPage();
            this.tab_NoLink = new DevExpress.XtraTab.XtraTabPage();
            this.label4 = new Zenrilin.Windows.Forms.EditLabel();
            this.combo_LinkType = new DevExpress.XtraEditors.ComboBoxEdit();
            this.edit_UserData1 = new DevExpress.XtraEditors.TextEdit();
            this.editLabel1 = new Zenrilin.Windows.Forms.EditLabel();
            this.edit_UserData2 = new DevExpress.XtraEditors.TextEdit();
            this.editLabel2 = new Zenrilin.Windows.Forms.EditLabel();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edit_Description.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edit_Enabled.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edit_Title.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edit_Priority.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grp_Link)).BeginInit();
            this.grp_Link.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tabControl_Types)).BeginInit();
            this.tabControl_Types.SuspendLayout();
            this.tab_Url.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edit_Url.Properties)).BeginInit();
            this.tab_ProjectItem.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.combo_LinkType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edit_UserData1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edit_UserData2.Properties)).BeginInit();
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
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.StyleController = this.moduleIndex.SharedResources.StyleControllerButtons;
            this.btnCancel.Tag = "cancel";
            // 
            // record
            // 
            this.record.Fields.AddRange(new Centaur.Client.Qx.QxDataRecordField[] {
            new Centaur.Client.Qx.QxDataRecordField("Id", Centaur.Data.DataType.Guid, true),
            new Centaur.Client.Qx.QxDataRecordField("Title", Centaur.Data.DataType.Text, false),
            new Centaur.Client.Qx.QxDataRecordField("Description", Centaur.Data.DataType.Text, false),
            new Centaur.Client.Qx.QxDataRecordField("UserData1", Centaur.Data.DataType.Text, false),
            new Centaur.Client.Qx.QxDataRecordField("UserData2", Centaur.Data.DataType.Text, false),
            new Centaur.Client.Qx.QxDataRecordField("Url", Centaur.Data.DataType.Text, false),
            new Centaur.Client.Qx.QxDataRecordField("Note", Centaur.Data.DataType.Text, false),
            new Centaur.Client.Qx.QxDataRecordField("Priority", Centaur.Data.DataType.Int32, false),
            new Centaur.Client.Qx.QxDataRecordField("Enabled", Centaur.Data.DataType.Boolean, false),
            new Centaur.Client.Qx.QxDataRecordField("ForeignObject", Centaur.Data.DataType.Text, false),
            new Centaur.Client.Qx.QxDataRecordField("Lang", Centaur.Data.DataType.Text, false),
            new Centaur.Client.Qx.QxDataRecordField("ParentId", Centaur.Data.DataType.Guid, false),
            new Centaur.Client.Qx.QxDataRecordField("EwSysItemId", Centaur.Data.DataType.Guid, false),
            new Centaur.Client.Qx.QxDataRecordField("EwSysItemCreateInId", Centaur.Data.DataType.Guid, false),
            new Centaur.Client.Qx.QxDataRecordField("EwSysSectionId", Centaur.Data.DataType.Guid, false)});
            this.record.QxModuleProvider = this.moduleIndex.QxModule;
            this.record.RecordType = "EwSmpSiteMap";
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
            // edit_Enabled
            // 
            this.edit_Enabled.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.record, "Enabled", true));
            resources.ApplyResources(this.edit_Enabled, "edit_Enabled");
            this.edit_Enabled.Name = "edit_Enabled";
            this.edit_Enabled.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Default;
            this.edit_Enabled.Properties.Caption = resources.GetString("edit_Enabled.Properties.Caption");
            this.edit_Enabled.StyleController = this.moduleIndex.SharedResources.StyleControllerCheckBoxes;
            // 
            // edit_Title
            // 
            this.edit_Title.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.record, "Title", true));
            resources.ApplyResources(this.edit_Title, "edit_Title");
            this.edit_Title.Name = "edit_Title";
            this.edit_Title.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.edit_Title.Properties.MaxLength = 200;
            this.edit_Title.StyleController = this.moduleIndex.SharedResources.StyleControllerEdits;
            // 
            // label3
            // 
            this.label3.BackColor = System.Drawing.Color.Gainsboro;
            resources.ApplyResources(this.label3, "label3");
            this.label3.ForeColor = System.Drawing.Color.Black;
            this.label3.IsMandatory = true;
            this.label3.Name = "label3";
            // 
            // edit_Priority
            // 
            this.edit_Priority.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.record, "Priority", true));
            resources.ApplyResources(this.edit_Priority, "edit_Priority");
            this.edit_Priority.Name = "edit_Priority";
            this.edit_Priority.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.edit_Priority.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.edit_Priority.StyleController = this.moduleIndex.SharedResources.StyleControllerEdits;
            // 
            // label5
            // 
            this.label5.BackColor = System.Drawing.Color.Gainsboro;
            resources.ApplyResources(this.label5, "label5");
            this.label5.ForeColor = System.Drawing.Color.Black;
            this.label5.Name = "label5";
            // 
            // grp_Link
            // 
            this.grp_Link.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.grp_Link.Controls.Add(this.tabControl_Types);
            this.grp_Link.Controls.Add(this.label4);
            this.grp_Link.Controls.Add(this.combo_LinkType);
            resources.ApplyResources(this.grp_Link, "grp_Link");
            this.grp_Link.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.grp_Link.LookAndFeel.UseDefaultLookAndFeel = false;
            this.grp_Link.Name = "grp_Link";
            // 
            // tabControl_Types
            // 
            resources.ApplyResources(this.tabControl_Types, "tabControl_Types");
            this.tabControl_Types.Name = "tabControl_Types";
            this.tabControl_Types.SelectedTabPage = this.tab_Url;
            this.tabControl_Types.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.tab_ProjectItem,
            this.tab_Url,
            this.tab_ProjectItemCreate,
            this.tab_NoLink});
            this.tabControl_Types.TabStop = false;
            // 
            // tab_Url
            // 
            this.tab_Url.Controls.Add(this.edit_Url);
            this.tab_Url.Controls.Add(this.label1);
            this.tab_Url.Name = "tab_Url";
            resources.ApplyResources(this.tab_Url, "tab_Url");
            // 
            // edit_Url
            // 
            resources.ApplyResources(this.edit_Url, "edit_Url");
            this.edit_Url.Name = "edit_Url";
            this.edit_Url.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.edit_Url.Properties.MaxLength = 490;
            this.edit_Url.StyleController = this.moduleIndex.SharedResources.StyleControllerEdits;
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.Gainsboro;
            resources.ApplyResources(this.label1, "label1");
            this.label1.ForeColor = System.Drawing.Color.Black;
            this.label1.Name = "label1";
            // 
            // tab_ProjectItem
            // 
            this.tab_ProjectItem.Controls.Add(this.edit_ProjectItem);
            this.tab_ProjectItem.Controls.Add(this.label6);
            this.tab_ProjectItem.Name = "tab_ProjectItem";
            resources.ApplyResources(this.tab_ProjectItem, "tab_ProjectItem");
            // 
            // edit_ProjectItem
            // 
            this.edit_ProjectItem.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.record, "EwSysItemId", true));
            resources.ApplyResources(this.edit_ProjectItem, "edit_ProjectItem");
            this.edit_ProjectItem.Name = "edit_ProjectItem";
            this.edit_ProjectItem.PropertyPath = "";
            // 
            // label6
            // 
            this.label6.BackColor = System.Drawing.Color.Gainsboro;
            resources.ApplyResources(this.label6, "label6");
            this.label6.ForeColor = System.Drawing.Color.Black;
            this.label6.Name = "label6";
            // 
            // tab_ProjectItemCreate
            // 
            this.tab_ProjectItemCreate.Name = "tab_ProjectItemCreate";
            resources.ApplyResources(this.tab_ProjectItemCreate, "tab_ProjectItemCreate");
            // 
            // tab_NoLink
            // 
            this.tab_NoLink.Name = "tab_NoLink";
            resources.ApplyResources(this.tab_NoLink, "tab_NoLink");
            // 
            // label4
            // 
            this.label4.BackColor = System.Drawing.Color.Gainsboro;
            resources.ApplyResources(this.label4, "label4");
            this.label4.ForeColor = System.Drawing.Color.Black;
            this.label4.Name = "label4";
            // 
            // combo_LinkType
            // 
            resources.ApplyResources(this.combo_LinkType, "combo_LinkType");
            this.combo_LinkType.Name = "combo_LinkType";
            this.combo_LinkType.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.combo_LinkType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("combo_LinkType.Properties.Buttons"))))});
            this.combo_LinkType.Properties.Items.AddRange(new object[] {
            resources.GetString("combo_LinkType.Properties.Items"),
            resources.GetString("combo_LinkType.Properties.Items1"),
            resources.GetString("combo_LinkType.Properties.Items2")});
            this.combo_LinkType.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.combo_LinkType.StyleController = this.moduleIndex.SharedResources.StyleControllerEdits;
            this.combo_LinkType.EditValueChanged += new System.EventHandler(this.combo_LinkType_EditValueChanged);
            // 
            // edit_UserData1
            // 
            this.edit_UserData1.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.record, "UserData1", true));
            resources.ApplyResources(this.edit_UserData1, "edit_UserData1");
            this.edit_UserData1.Name = "edit_UserData1";
            this.edit_UserData1.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.edit_UserData1.Properties.MaxLength = 250;
            this.edit_UserData1.StyleController = this.moduleIndex.SharedResources.StyleControllerEdits;
            // 
            // editLabel1
            // 
            this.editLabel1.BackColor = System.Drawing.Color.Gainsboro;
            resources.ApplyResources(this.editLabel1, "editLabel1");
            this.editLabel1.ForeColor = System.Drawing.Color.Black;
            this.editLabel1.Name = "editLabel1";
            // 
            // edit_UserData2
            // 
            this.edit_UserData2.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.record, "UserData2", true));
            resources.ApplyResources(this.edit_UserData2, "edit_UserData2");
            this.edit_UserData2.Name = "edit_UserData2";
            this.edit_UserData2.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.edit_UserData2.Properties.MaxLength = 250;
            this.edit_UserData2.StyleController = this.moduleIndex.SharedResources.StyleControllerEdits;
            // 
            // editLabel2
            // 
            this.editLabel2.BackColor = System.Drawing.Color.Gainsboro;
            resources.ApplyResources(this.editLabel2, "editLabel2");
            this.editLabel2.ForeColor = System.Drawing.Color.Black;
            this.editLabel2.Name = "editLabel2";
            // 
            // DetailEwSmpSiteMap
            // 
            this.AcceptButton = this.btnOk;
            this.CancelButton = this.btnCancel;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.edit_UserData2);
            this.Controls.Add(this.editLabel2);
            this.Controls.Add(this.edit_UserData1);
            this.Controls.Add(this.editLabel1);
            this.Controls.Add(this.grp_Link);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.edit_Priority);
            this.Controls.Add(this.edit_Title);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.edit_Enabled);
            this.Controls.Add(this.edit_Description);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.FocusFirst = this.edit_Title;
            this.FormExecuteType = Tortadex.Application.DetailEditors.DetailEditorFormExecuteType.Dialog;
            this.Name = "DetailEwSmpSiteMap";
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edit_Description.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edit_Enabled.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edit_Title.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edit_Priority.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grp_Link)).EndInit();
            this.grp_Link.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tabControl_Types)).EndInit();
            this.tabControl_Types.ResumeLayout(false);
            this.tab_Url.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.edit_Url.Properties)).EndInit();
            this.tab_ProjectItem.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.combo_LinkType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edit_UserData1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edit_UserData2.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
