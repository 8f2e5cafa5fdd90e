/*
 * Provides a modal detail editor for one item-version record, whose fields (Id, Lang, Version,
 * Note, timestamps, IsActive, EwSysItemId) are declared on the record component. Version and Note
 * are data-bound, while the language lookup is copied by hand between record and editor. When the
 * record holds the any-language identifier, the lookup is shown empty (DBNull), and an empty
 * lookup is saved back as that identifier. The ExecuteState flag "lang_contextual" decides whether
 * the language row is shown at all. The static DetailDelete removes a version by the Id in its
 * field dictionary.
 */
using DevExpress.XtraEditors.Controls;
using Centaur.Data;
using EasyWeb.Interfaces;
using System;
using System.Collections;
using System.ComponentModel;
using Zenrilin;
using Zenrilin.Windows.Forms;
using System.Windows.Forms;

namespace EasyWeb.Client
  {
  [Tortadex.Application.PluginForm(Singleton=true)]
  [Tortadex.Application.DetailEditors.DetailEditor("ew_system:EwSysItemVersion", typeof(EasyWeb.Client.Properties.Resources), "EwSysItemVersion_DetailEwSysItemVersion_DisplayName", "Id")]
  public class DetailEwSysItemVersion : Tortadex.CentaurClient.DetailEditorFormValidation
    {

    #region Construction

    public DetailEwSysItemVersion()
      {
      InitializeComponent();
      }

    /// <summary>
    /// The Id entry is cast straight to Guid, so a missing entry or one of another type throws
    /// before any delete is attempted.
    /// </summary>
    public static void DetailDelete(Tortadex.Application.DetailEditors.DetailEditorInfo aEditorInfo, IDictionary aFields)
      {
      Guid vOid = (Guid)aFields["Id"];

      Project.Instance.VersionDelete(vOid);
      }

    #endregion

    #region Event Handlers

    private void Detail_Project_Item_Version_Load(object sender, EventArgs e)
      {

      }

    #endregion

    #region Control Event Handlers

    private void edit_Lang_Properties_ButtonClick(object sender, ButtonPressedEventArgs e)
      {
      // Only the Delete button clears the lookup; DBNull then shows the NullText and is saved as
      // the any-language identifier.
      if (e.Button.Kind == ButtonPredefines.Delete)
        {
        edit_Lang.EditValue = DBNull.Value;
        }
      }

    #endregion

    #region Data Access
    protected override void editor_GetDataFromRecord()
      {
      base.editor_GetDataFromRecord();

      var lang = EwUtils.LangOrAnyCorrection(Convert.ToString(record["Lang"]));
      if (lang == EwUtils.LangAnyIdentifier)
        edit_Lang.EditValue = DBNull.Value;
      else
        edit_Lang.EditValue = lang;

      // For a new record, a "lang_default" in ExecuteState overrides the loaded language; a value
      // of exactly two characters such as "de" is used, while anything else such as "deu" or ""
      // leaves the lookup empty.
      if (Action == Tortadex.Application.DetailEditors.DetailEditorAction.New)
        {
        if (ExecuteState["lang_default"] != null)
          {
          var lang_default = Convert.ToString(ExecuteState["lang_default"]);
          if (lang_default.Length != 2)
            {
            edit_Lang.EditValue = DBNull.Value;
            }
          else
            edit_Lang.EditValue = lang_default;
          }
        }
      }

    protected override void editor_SetDataIntoRecord()
      {
      base.editor_SetDataIntoRecord();

      // When not contextual, any lookup selection is ignored and the record always gets the
      // any-language identifier.
      if (_LanguageContextual)
        {
        if (edit_Lang.EditValue is DBNull)
          record["Lang"] = EwUtils.LangAnyIdentifier;
        else
          record["Lang"] = Convert.ToString(edit_Lang.EditValue);
        }
      else
        {
        record["Lang"] = EwUtils.LangAnyIdentifier;
        }
      }

    #endregion Data Access
    /// <summary>
    /// Stays true until editor_AfterStart runs; Convert.ToBoolean of a missing (null) ExecuteState
    /// entry yields false, which hides the language row.
    /// </summary>
    private bool _LanguageContextual = true;

    protected override void editor_AfterStart()
      {
      base.editor_AfterStart();

      _LanguageContextual = Convert.ToBoolean(ExecuteState["lang_contextual"]);
      SetLanguageVisibility();
      }

    private void SetLanguageVisibility()
      {
      if (_LanguageContextual == false)
        {
        // The hidden language row is 24 pixels tall, so the form shrinks by that amount and the
        // note and its label move up by the same amount.
        int i_adjust_vertical = 24;

        edit_Lang.Visible = false;
        label_Language.Visible = false;

        this.Height = this.Height - i_adjust_vertical;
        edit_Note.Top = edit_Note.Top - i_adjust_vertical;
        label_Description.Top = label_Description.Top - i_adjust_vertical;
        }
      }

    #region Display Code. This is where you edit your fancy layout

    protected override void Dispose(bool disposing)
      {
      if (disposing && (components != null))
        {
        components.Dispose();
        }
      base.Dispose(disposing);
      }
    /// <summary>
    /// edit_Lang gets no data binding here, unlike edit_Version and edit_Note; its value moves only
    /// through editor_GetDataFromRecord and editor_SetDataIntoRecord.
    /// </summary>
    private void InitializeComponent()
      {
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DetailEwSysItemVersion));
      this.moduleIndex = new ModuleIndex();
      this.repositoryItemCheckEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
      this.record = new Centaur.Client.Qx.QxDataRecord(this.components);
      this.btnOk = new Zenrilin.Windows.Forms.DevExpress.SimpleButton();
      this.btnCancel = new Zenrilin.Windows.Forms.DevExpress.SimpleButton();
      this.edit_Version = new DevExpress.XtraEditors.TextEdit();
      this.label1 = new Zenrilin.Windows.Forms.EditLabel();
      this.label_Description = new Zenrilin.Windows.Forms.EditLabel();
      this.edit_Note = new DevExpress.XtraEditors.MemoEdit();
      this.label_Language = new Zenrilin.Windows.Forms.EditLabel();
      this.edit_Lang = new DevExpress.XtraEditors.LookUpEdit();
      this.sd_SelectLanguage = new EasyWeb.Client.SharedDataSelectLanguage(this.components);
      ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.edit_Version.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.edit_Note.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.edit_Lang.Properties)).BeginInit();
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
            new Centaur.Client.Qx.QxDataRecordField("Id", Centaur.Data.DataType.Guid, true),
            new Centaur.Client.Qx.QxDataRecordField("Lang", Centaur.Data.DataType.String, false),
            new Centaur.Client.Qx.QxDataRecordField("Version", Centaur.Data.DataType.String, false),
            new Centaur.Client.Qx.QxDataRecordField("Note", Centaur.Data.DataType.String, false),
            new Centaur.Client.Qx.QxDataRecordField("TsModified", Centaur.Data.DataType.DateTime, false),
            new Centaur.Client.Qx.QxDataRecordField("TsCreated", Centaur.Data.DataType.DateTime, false),
            new Centaur.Client.Qx.QxDataRecordField("IsActive", Centaur.Data.DataType.Bool, false),
            new Centaur.Client.Qx.QxDataRecordField("EwSysItemId", Centaur.Data.DataType.Guid, false)});
      this.record.QxModuleProvider = this.moduleIndex.QxModule;
      this.record.RecordType = "EwSysItemVersion";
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
      // edit_Version
      // 
      this.edit_Version.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.record, "Version", true));
      resources.ApplyResources(this.edit_Version, "edit_Version");
      this.edit_Version.Name = "edit_Version";
      this.edit_Version.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
      this.edit_Version.Properties.MaxLength = 50;
      this.edit_Version.StyleController = this.moduleIndex.SharedResources.StyleControllerEdits;
      // 
      // label1
      // 
      this.label1.BackColor = System.Drawing.Color.Gainsboro;
      resources.ApplyResources(this.label1, "label1");
      this.label1.ForeColor = System.Drawing.Color.Black;
      this.label1.IsMandatory = true;
      this.label1.Name = "label1";
      // 
      // label_Description
      // 
      this.label_Description.BackColor = System.Drawing.Color.Gainsboro;
      resources.ApplyResources(this.label_Description, "label_Description");
      this.label_Description.ForeColor = System.Drawing.Color.Black;
      this.label_Description.Name = "label_Description";
      // 
      // edit_Note
      // 
      this.edit_Note.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.record, "Note", true));
      resources.ApplyResources(this.edit_Note, "edit_Note");
      this.edit_Note.Name = "edit_Note";
      this.edit_Note.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
      this.edit_Note.Properties.MaxLength = 500;
      this.edit_Note.StyleController = this.moduleIndex.SharedResources.StyleControllerEdits;
      // 
      // label_Language
      // 
      this.label_Language.BackColor = System.Drawing.Color.Gainsboro;
      resources.ApplyResources(this.label_Language, "label_Language");
      this.label_Language.ForeColor = System.Drawing.Color.Black;
      this.label_Language.Name = "label_Language";
      // 
      // edit_Lang
      // 
      resources.ApplyResources(this.edit_Lang, "edit_Lang");
      this.edit_Lang.Name = "edit_Lang";
      this.edit_Lang.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
      this.edit_Lang.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("edit_Lang.Properties.Buttons")))),
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("edit_Lang.Properties.Buttons1"))))});
      this.edit_Lang.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("edit_Lang.Properties.Columns"), ((int)(resources.GetObject("edit_Lang.Properties.Columns1"))), resources.GetString("edit_Lang.Properties.Columns2")),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("edit_Lang.Properties.Columns3"), ((int)(resources.GetObject("edit_Lang.Properties.Columns4"))), resources.GetString("edit_Lang.Properties.Columns5"))});
      this.edit_Lang.Properties.DataSource = this.sd_SelectLanguage;
      this.edit_Lang.Properties.DisplayMember = "Lang";
      this.edit_Lang.Properties.NullText = resources.GetString("edit_Lang.Properties.NullText");
      this.edit_Lang.Properties.ValueMember = "Lang";
      this.edit_Lang.Properties.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.edit_Lang_Properties_ButtonClick);
      this.edit_Lang.StyleController = this.moduleIndex.SharedResources.StyleControllerEdits;
      // 
      // DetailEwSysItemVersion
      // 
      this.AcceptButton = this.btnOk;
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
      this.CancelButton = this.btnCancel;
      this.Controls.Add(this.edit_Lang);
      this.Controls.Add(this.label_Language);
      this.Controls.Add(this.edit_Note);
      this.Controls.Add(this.label_Description);
      this.Controls.Add(this.edit_Version);
      this.Controls.Add(this.label1);
      this.Controls.Add(this.btnCancel);
      this.Controls.Add(this.btnOk);
      this.FocusFirst = this.edit_Version;
      this.FormExecuteType = Tortadex.Application.DetailEditors.DetailEditorFormExecuteType.Modal;
      this.Name = "DetailEwSysItemVersion";
      this.Load += new System.EventHandler(this.Detail_Project_Item_Version_Load);
      ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.edit_Version.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.edit_Note.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.edit_Lang.Properties)).EndInit();
      this.ResumeLayout(false);

      }

    private System.ComponentModel.IContainer components;
    private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit1;
    private Centaur.Client.Qx.QxDataRecord record;
    private Zenrilin.Windows.Forms.DevExpress.SimpleButton btnOk;
    private Zenrilin.Windows.Forms.DevExpress.SimpleButton btnCancel;
    
    private ModuleIndex moduleIndex;    
    private EditLabel label_Description;
    private DevExpress.XtraEditors.MemoEdit edit_Note;
    private DevExpress.XtraEditors.TextEdit edit_Version;
    private EditLabel label_Language;
    private DevExpress.XtraEditors.LookUpEdit edit_Lang;
    private SharedDataSelectLanguage sd_SelectLanguage;
    private EditLabel label1;

    #endregion
    }
  }
