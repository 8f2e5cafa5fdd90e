/*
 * Edits one EwNwsNewsItem record in a form whose editors are data-bound to the fields of the
 * shared QxDataRecord `record`. The HTML body ("Text") has no binding. It is copied into
 * `htmlEditor` when data is read from the record, and copied back when data is written. Creating a
 * new item fills in the project's default language when the record has none. On Load, the language
 * and category lookup sources are told to use their data. The static DetailDelete removes a record
 * directly, without opening the form.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Tortadex.SharedItems;
using DevExpress.XtraGrid.Columns;
using Centaur.Client.Qx;
using Centaur.Client.Core;
using Tortadex.Application;
using Tortadex.CentaurClient;
using EasyWeb.Client;
using Zenrilin;
using Tortadex.Application.DetailEditors;
using Centaur.Data;
using EasyWeb.Client.Components;


namespace EasyWeb.Client.News
{
    /// <summary>
    /// The key field named here, "Id", is the record's AutoInc key field declared in
    /// InitializeComponent.
    /// </summary>
    [DetailEditor("ew_news:EwNwsNewsItem", typeof(EasyWeb.Client.News.Properties.Resources), "EwNwsNewsItem_DetailEwNwsNewsItem_DisplayName", "Id")]
    [PluginForm(Singleton = true)]
    public class DetailEwNwsNewsItem : DetailEditorFormValidation
    {
        public DetailEwNwsNewsItem()
        {
            InitializeComponent();
        }
        public static void DetailDelete(DetailEditorInfo aEditorInfo, NamedParams aFields)
        {
            // aFields carries the values and aEditorInfo.KeyFields names which of them identify
            // the row to delete.
            Centaur.Client.Qx.QxDataRecord.DeleteRecordDirect(ModuleIndex.GetQxModule(), "EwNwsNewsItem", aFields, aEditorInfo.KeyFields);
        }

        private void Detail_News_Load(object sender, EventArgs e)
        {
            // edit_Lang and edit_EwNwsCategoryId use these two components as their DataSource, so
            // both are prompted for data when the form loads.
            sd_SelectLang.DataControler.UseDataNow();
            sd_SelectCategory.DataControler.UseDataNow();
        }

        #region editor handling

        protected override void editor_StartCreate(NamedParams aParams)
        {   //** call ancestor
            // The base call runs first, so the check below sees record["Lang"] as the base left
            // it.
            base.editor_StartCreate(aParams);

            // Both DBNull and an empty string count as missing; for example "" becomes
            // Project.Instance.LangDefault, while "en" is kept.
            if (record["Lang"] is System.DBNull || Convert.ToString(record["Lang"])==string.Empty)
            {
                record["Lang"] = Project.Instance.LangDefault; 
            }
        }
        protected override void editor_GetDataFromRecord()
        {   //** call ancestor
            base.editor_GetDataFromRecord();

            // Convert.ToString turns a DBNull text into an empty string, so the editor never gets
            // null from a blank column.
            this.htmlEditor.Content = Convert.ToString(record["Text"]);
        }
        protected override void editor_SetDataIntoRecord()
        {   //** call ancestor
            base.editor_SetDataIntoRecord();

            // Text is not data-bound, so without this copy any HTML edits would never reach the
            // record.
            record["Text"] = this.htmlEditor.Content;
        }

        #endregion

        #region code from designer - just for convenience
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit1;
        /// <summary>
        /// Its field list defines the editable columns; each edit_ control binds its EditValue to
        /// one of them by name.
        /// </summary>
        private Centaur.Client.Qx.QxDataRecord record;
        private Zenrilin.Windows.Forms.DevExpress.SimpleButton btnOk;
        private Zenrilin.Windows.Forms.DevExpress.SimpleButton btnCancel;
        private ModuleIndex moduleIndex;
        private DevExpress.XtraEditors.TextEdit edit_Ttitle;
        private System.Windows.Forms.Label label3;
        private DevExpress.XtraEditors.MemoEdit edit_Sufix;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private DevExpress.XtraEditors.DateEdit edit_TsActiveFrom;
        private DevExpress.XtraEditors.DateEdit edit_TsActiveTo;
        private DevExpress.XtraEditors.DateEdit edit_ItemDate;
        private System.Windows.Forms.Label label7;
        /// <summary>
        /// This editor is bound to the record field "Tags", not to a field named after the control.
        /// </summary>
        private DevExpress.XtraEditors.MemoEdit edit_KeyWords;
        private System.Windows.Forms.Label label8;
        /// <summary>
        /// Bound to the record field UserData1 with a 250-character limit.
        /// </summary>
        private DevExpress.XtraEditors.TextEdit eidt_UserData1;
        private System.Windows.Forms.Label label9;
        private DevExpress.XtraEditors.TextEdit edit_UserData2;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label11;
        private DevExpress.XtraEditors.LookUpEdit edit_Lang;
        private SharedDataSelectLanguage sd_SelectLang;
        private SharedDataSelectCategory sd_SelectCategory;
        private DevExpress.XtraEditors.LookUpEdit edit_EwNwsCategoryId;
        private DevExpress.XtraEditors.CheckEdit edit_ShowLinkToDetail;
        /// <summary>
        /// This control is not data-bound; the editor_GetDataFromRecord and
        /// editor_SetDataIntoRecord overrides move its Content.
        /// </summary>
        private EasyWeb.Client.Components.HtmlEditor.HtmlEditorExplorerCombinedControl htmlEditor;
        private System.Windows.Forms.Label label2;
        private DevExpress.XtraEditors.SpinEdit edit_Priority;
        private System.Windows.Forms.Label label1;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DetailEwNwsNewsItem));
            this.repositoryItemCheckEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.btnOk = new Zenrilin.Windows.Forms.DevExpress.SimpleButton();
            this.moduleIndex = new EasyWeb.Client.News.ModuleIndex();
            this.btnCancel = new Zenrilin.Windows.Forms.DevExpress.SimpleButton();
            this.edit_Ttitle = new DevExpress.XtraEditors.TextEdit();
            this.record = new Centaur.Client.Qx.QxDataRecord();
            this.label1 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.edit_Sufix = new DevExpress.XtraEditors.MemoEdit();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.edit_TsActiveFrom = new DevExpress.XtraEditors.DateEdit();
            this.edit_TsActiveTo = new DevExpress.XtraEditors.DateEdit();
            this.edit_ItemDate = new DevExpress.XtraEditors.DateEdit();
            this.label7 = new System.Windows.Forms.Label();
            this.edit_KeyWords = new DevExpress.XtraEditors.MemoEdit();
            this.label8 = new System.Windows.Forms.Label();
            this.eidt_UserData1 = new DevExpress.XtraEditors.TextEdit();
            this.label9 = new System.Windows.Forms.Label();
            this.edit_UserData2 = new DevExpress.XtraEditors.TextEdit();
            this.label10 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.edit_Lang = new DevExpress.XtraEditors.LookUpEdit();
            this.edit_EwNwsCategoryId = new DevExpress.XtraEditors.LookUpEdit();
            this.sd_SelectCategory = new SharedDataSelectCategory();
            this.edit_ShowLinkToDetail = new DevExpress.XtraEditors.CheckEdit();
            this.label2 = new System.Windows.Forms.Label();
            this.edit_Priority = new DevExpress.XtraEditors.SpinEdit();
            this.htmlEditor = new EasyWeb.Client.Components.HtmlEditor.HtmlEditorExplorerCombinedControl();
            this.sd_SelectLang = new SharedDataSelectLanguage();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edit_Ttitle.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edit_Sufix.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edit_TsActiveFrom.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edit_TsActiveFrom.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edit_TsActiveTo.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edit_TsActiveTo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edit_ItemDate.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edit_ItemDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edit_KeyWords.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.eidt_UserData1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edit_UserData2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edit_Lang.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edit_EwNwsCategoryId.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edit_ShowLinkToDetail.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edit_Priority.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.htmlEditor)).BeginInit();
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
            this.btnCancel.ImageList = this.moduleIndex.SharedResources.SharedImages;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.StyleController = this.moduleIndex.SharedResources.StyleControllerButtons;
            this.btnCancel.Tag = "cancel";
            // 
            // edit_Ttitle
            // 
            this.edit_Ttitle.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.record, "Title", true));
            resources.ApplyResources(this.edit_Ttitle, "edit_Ttitle");
            this.edit_Ttitle.Name = "edit_Ttitle";
            this.edit_Ttitle.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.edit_Ttitle.Properties.MaxLength = 200;
            this.edit_Ttitle.StyleController = this.moduleIndex.SharedResources.StyleControllerEdits;
            // 
            // record
            // 
            this.record.Fields.AddRange(new Centaur.Client.Qx.QxDataRecordField[] {
            new Centaur.Client.Qx.QxDataRecordField("Id", Centaur.Data.DataType.AutoInc, true),
            new Centaur.Client.Qx.QxDataRecordField("ItemId", Centaur.Data.DataType.Int, false),
            new Centaur.Client.Qx.QxDataRecordField("Title", Centaur.Data.DataType.String, false),
            new Centaur.Client.Qx.QxDataRecordField("SysUserOwner", Centaur.Data.DataType.Int, false),
            new Centaur.Client.Qx.QxDataRecordField("TsActiveFrom", Centaur.Data.DataType.DateTime, false),
            new Centaur.Client.Qx.QxDataRecordField("TsActiveTo", Centaur.Data.DataType.DateTime, false),
            new Centaur.Client.Qx.QxDataRecordField("Status", Centaur.Data.DataType.String, false),
            new Centaur.Client.Qx.QxDataRecordField("ItemDate", Centaur.Data.DataType.DateTime, false),
            new Centaur.Client.Qx.QxDataRecordField("Year", Centaur.Data.DataType.Int, false),
            new Centaur.Client.Qx.QxDataRecordField("Lang", Centaur.Data.DataType.String, false),
            new Centaur.Client.Qx.QxDataRecordField("Tags", Centaur.Data.DataType.String, false),
            new Centaur.Client.Qx.QxDataRecordField("Priority", Centaur.Data.DataType.Int, false),
            new Centaur.Client.Qx.QxDataRecordField("Text", Centaur.Data.DataType.String, false),
            new Centaur.Client.Qx.QxDataRecordField("Sufix", Centaur.Data.DataType.String, false),
            new Centaur.Client.Qx.QxDataRecordField("IsPublished", Centaur.Data.DataType.Boolean, false),
            new Centaur.Client.Qx.QxDataRecordField("SysUserPublish", Centaur.Data.DataType.Int, false),
            new Centaur.Client.Qx.QxDataRecordField("UserData1", Centaur.Data.DataType.String, false),
            new Centaur.Client.Qx.QxDataRecordField("UserData2", Centaur.Data.DataType.String, false),
            new Centaur.Client.Qx.QxDataRecordField("ShowLinkToDetail", Centaur.Data.DataType.Boolean, false),
            new Centaur.Client.Qx.QxDataRecordField("EwNwsCategoryId", Centaur.Data.DataType.String, false)});
            this.record.QxModuleProvider = this.moduleIndex.QxModule;
            this.record.RecordType = "EwNwsNewsItem";
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.Gainsboro;
            resources.ApplyResources(this.label1, "label1");
            this.label1.ForeColor = System.Drawing.Color.Black;
            this.label1.Name = "label1";
            // 
            // label3
            // 
            this.label3.BackColor = System.Drawing.Color.Gainsboro;
            this.label3.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // edit_Sufix
            // 
            this.edit_Sufix.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.record, "Sufix", true));
            resources.ApplyResources(this.edit_Sufix, "edit_Sufix");
            this.edit_Sufix.Name = "edit_Sufix";
            this.edit_Sufix.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.edit_Sufix.Properties.MaxLength = 500;
            this.edit_Sufix.StyleController = this.moduleIndex.SharedResources.StyleControllerEdits;
            // 
            // label4
            // 
            this.label4.BackColor = System.Drawing.Color.Gainsboro;
            resources.ApplyResources(this.label4, "label4");
            this.label4.ForeColor = System.Drawing.Color.Black;
            this.label4.Name = "label4";
            // 
            // label5
            // 
            this.label5.BackColor = System.Drawing.Color.Gainsboro;
            resources.ApplyResources(this.label5, "label5");
            this.label5.ForeColor = System.Drawing.Color.Black;
            this.label5.Name = "label5";
            // 
            // label6
            // 
            this.label6.BackColor = System.Drawing.Color.Gainsboro;
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // edit_TsActiveFrom
            // 
            this.edit_TsActiveFrom.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.record, "TsActiveFrom", true));
            resources.ApplyResources(this.edit_TsActiveFrom, "edit_TsActiveFrom");
            this.edit_TsActiveFrom.Name = "edit_TsActiveFrom";
            this.edit_TsActiveFrom.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.edit_TsActiveFrom.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("edit_TsActiveFrom.Properties.Buttons"))))});
            this.edit_TsActiveFrom.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.edit_TsActiveFrom.StyleController = this.moduleIndex.SharedResources.StyleControllerEdits;
            // 
            // edit_TsActiveTo
            // 
            this.edit_TsActiveTo.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.record, "TsActiveTo", true));
            resources.ApplyResources(this.edit_TsActiveTo, "edit_TsActiveTo");
            this.edit_TsActiveTo.Name = "edit_TsActiveTo";
            this.edit_TsActiveTo.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.edit_TsActiveTo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("edit_TsActiveTo.Properties.Buttons"))))});
            this.edit_TsActiveTo.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.edit_TsActiveTo.StyleController = this.moduleIndex.SharedResources.StyleControllerEdits;
            // 
            // edit_ItemDate
            // 
            this.edit_ItemDate.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.record, "ItemDate", true));
            resources.ApplyResources(this.edit_ItemDate, "edit_ItemDate");
            this.edit_ItemDate.Name = "edit_ItemDate";
            this.edit_ItemDate.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.edit_ItemDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("edit_ItemDate.Properties.Buttons"))))});
            this.edit_ItemDate.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.edit_ItemDate.StyleController = this.moduleIndex.SharedResources.StyleControllerEdits;
            // 
            // label7
            // 
            this.label7.BackColor = System.Drawing.Color.Gainsboro;
            resources.ApplyResources(this.label7, "label7");
            this.label7.ForeColor = System.Drawing.Color.Black;
            this.label7.Name = "label7";
            // 
            // edit_KeyWords
            // 
            this.edit_KeyWords.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.record, "Tags", true));
            resources.ApplyResources(this.edit_KeyWords, "edit_KeyWords");
            this.edit_KeyWords.Name = "edit_KeyWords";
            this.edit_KeyWords.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.edit_KeyWords.Properties.MaxLength = 500;
            this.edit_KeyWords.StyleController = this.moduleIndex.SharedResources.StyleControllerEdits;
            // 
            // label8
            // 
            this.label8.BackColor = System.Drawing.Color.Gainsboro;
            this.label8.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // eidt_UserData1
            // 
            this.eidt_UserData1.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.record, "UserData1", true));
            resources.ApplyResources(this.eidt_UserData1, "eidt_UserData1");
            this.eidt_UserData1.Name = "eidt_UserData1";
            this.eidt_UserData1.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.eidt_UserData1.Properties.MaxLength = 250;
            this.eidt_UserData1.StyleController = this.moduleIndex.SharedResources.StyleControllerEdits;
            // 
            // label9
            // 
            this.label9.BackColor = System.Drawing.Color.Gainsboro;
            this.label9.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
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
            // label10
            // 
            this.label10.BackColor = System.Drawing.Color.Gainsboro;
            this.label10.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.label10, "label10");
            this.label10.Name = "label10";
            // 
            // label11
            // 
            this.label11.BackColor = System.Drawing.Color.Gainsboro;
            resources.ApplyResources(this.label11, "label11");
            this.label11.ForeColor = System.Drawing.Color.Black;
            this.label11.Name = "label11";
            // 
            // edit_Lang
            // 
            this.edit_Lang.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.record, "Lang", true));
            resources.ApplyResources(this.edit_Lang, "edit_Lang");
            this.edit_Lang.Name = "edit_Lang";
            this.edit_Lang.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.edit_Lang.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("edit_Lang.Properties.Buttons"))))});
            this.edit_Lang.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("edit_Lang.Properties.Columns"), ((int)(resources.GetObject("edit_Lang.Properties.Columns1"))), resources.GetString("edit_Lang.Properties.Columns2")),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("edit_Lang.Properties.Columns3"), ((int)(resources.GetObject("edit_Lang.Properties.Columns4"))), resources.GetString("edit_Lang.Properties.Columns5"))});
            this.edit_Lang.Properties.DataSource = this.sd_SelectLang;
            this.edit_Lang.Properties.DisplayMember = "Lang";
            this.edit_Lang.Properties.NullText = resources.GetString("edit_Lang.Properties.NullText");
            this.edit_Lang.Properties.ValueMember = "Lang";
            this.edit_Lang.StyleController = this.moduleIndex.SharedResources.StyleControllerEdits;
            // 
            // edit_EwNwsCategoryId
            // 
            this.edit_EwNwsCategoryId.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.record, "EwNwsCategoryId", true));
            resources.ApplyResources(this.edit_EwNwsCategoryId, "edit_EwNwsCategoryId");
            this.edit_EwNwsCategoryId.Name = "edit_EwNwsCategoryId";
            this.edit_EwNwsCategoryId.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.edit_EwNwsCategoryId.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("edit_EwNwsCategoryId.Properties.Buttons"))))});
            this.edit_EwNwsCategoryId.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("edit_EwNwsCategoryId.Properties.Columns"), ((int)(resources.GetObject("edit_EwNwsCategoryId.Properties.Columns1"))), resources.GetString("edit_EwNwsCategoryId.Properties.Columns2")),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("edit_EwNwsCategoryId.Properties.Columns3"), ((int)(resources.GetObject("edit_EwNwsCategoryId.Properties.Columns4"))), resources.GetString("edit_EwNwsCategoryId.Properties.Columns5"))});
            this.edit_EwNwsCategoryId.Properties.DataSource = this.sd_SelectCategory;
            this.edit_EwNwsCategoryId.Properties.DisplayMember = "Name";
            this.edit_EwNwsCategoryId.Properties.NullText = resources.GetString("edit_EwNwsCategoryId.Properties.NullText");
            this.edit_EwNwsCategoryId.Properties.PopupWidth = 350;
            this.edit_EwNwsCategoryId.Properties.ValueMember = "Id";
            this.edit_EwNwsCategoryId.StyleController = this.moduleIndex.SharedResources.StyleControllerEdits;
            // 
            // edit_ShowLinkToDetail
            // 
            this.edit_ShowLinkToDetail.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.record, "ShowLinkToDetail", true));
            resources.ApplyResources(this.edit_ShowLinkToDetail, "edit_ShowLinkToDetail");
            this.edit_ShowLinkToDetail.Name = "edit_ShowLinkToDetail";
            this.edit_ShowLinkToDetail.Properties.Caption = resources.GetString("edit_ShowLinkToDetail.Properties.Caption");
            this.edit_ShowLinkToDetail.StyleController = this.moduleIndex.SharedResources.StyleControllerCheckBoxes;
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.Gainsboro;
            resources.ApplyResources(this.label2, "label2");
            this.label2.ForeColor = System.Drawing.Color.Black;
            this.label2.Name = "label2";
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
            // htmlEditor
            // 
            this.htmlEditor.EditorKind = EasyWeb.Client.Components.HtmlEditor.HtmlEditorKind.Complex; // Toolbox: a kind 005's HtmlEditorKind lacks; Complex is the one that shows the full toolbars
            resources.ApplyResources(this.htmlEditor, "htmlEditor");
            this.htmlEditor.Name = "htmlEditor";
            this.htmlEditor.ScriptErrorsSuppressed = true;
            // 
            // DetailEwNwsNewsItem
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.edit_Priority);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.htmlEditor);
            this.Controls.Add(this.edit_ShowLinkToDetail);
            this.Controls.Add(this.edit_EwNwsCategoryId);
            this.Controls.Add(this.edit_Lang);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.edit_UserData2);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.eidt_UserData1);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.edit_KeyWords);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.edit_ItemDate);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.edit_TsActiveTo);
            this.Controls.Add(this.edit_TsActiveFrom);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.edit_Sufix);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.edit_Ttitle);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.FocusFirst = this.edit_Ttitle;
            this.FormExecuteType = Tortadex.Application.DetailEditors.DetailEditorFormExecuteType.Show;
            this.Name = "DetailEwNwsNewsItem";
            this.Load += new System.EventHandler(this.Detail_News_Load);
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edit_Ttitle.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edit_Sufix.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edit_TsActiveFrom.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edit_TsActiveFrom.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edit_TsActiveTo.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edit_TsActiveTo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edit_ItemDate.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edit_ItemDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edit_KeyWords.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.eidt_UserData1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edit_UserData2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edit_Lang.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edit_EwNwsCategoryId.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edit_ShowLinkToDetail.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edit_Priority.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.htmlEditor)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
        #endregion
    }
}
