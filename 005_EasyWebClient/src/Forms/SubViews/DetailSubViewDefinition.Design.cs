/*
 * Lays out the sub view placement editor: an upper panel of field editors bound to a QxDataRecord
 * of type "EwSysSubViewPlacement", and a lower panel holding buttons tagged "ok" and "cancel".
 * Each editor binds its EditValue to one record column, except edit_Caption, which only names its
 * "Caption" field. Value changes in the two provider combos and the editor lifecycle events are
 * routed to this class's handlers.
 */
namespace EasyWeb.Client.Forms.SubViews
{
   partial class DetailSubViewDefinition
   {
      /// <summary>
      ///  Required designer variable.
      /// </summary>
      private System.ComponentModel.IContainer components = null;

      /// <summary>
      /// Clean up any resources being used.
      /// </summary>
      /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
      protected override void Dispose(bool disposing)
      {
         // Components held in the container are released only on an explicit dispose, not when
         // disposing is false.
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
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DetailSubViewDefinition));
         this.label2 = new Zenrilin.Windows.Forms.EditLabel();
         this.panel1 = new System.Windows.Forms.Panel();
         this.edit_Caption = new EasyWeb.Client.Components.FieldEditors.FieldEditLangContext();
         this.record = new Centaur.Client.Qx.QxDataRecord(this.components);
         this.moduleIndex = new EasyWeb.Client.ModuleIndex();
         this.edit_Note = new DevExpress.XtraEditors.MemoEdit();
         this.edit_MasterObject = new Tortadex.SharedItems.Controls.FieldEditBasicComboSelect();
         this.edit_SubViewPlacementProvider = new Tortadex.SharedItems.Controls.FieldEditBasicComboSelect();
         this.edit_SubViewProvider = new Tortadex.SharedItems.Controls.FieldEditBasicComboSelect();
         this.edit_IsActive = new Tortadex.SharedItems.Controls.FieldEditBasicCheckBox();
         this.edit_PosIndex = new Tortadex.SharedItems.Controls.FieldEditBasicInt();
         this.panel2 = new System.Windows.Forms.Panel();
         this.panel3 = new System.Windows.Forms.Panel();
         this.btnCancel = new Zenrilin.Windows.Forms.DevExpress.SimpleButton();
         this.panel4 = new System.Windows.Forms.Panel();
         this.btnOk = new Zenrilin.Windows.Forms.DevExpress.SimpleButton();
         this.localizable = new Zenrilin.Windows.Forms.LocalizableStringsControl();
         this.Lang_SaveConfig = new Zenrilin.Windows.Forms.LocalizableString();
         this.panel1.SuspendLayout();
         ((System.ComponentModel.ISupportInitialize)(this.edit_Caption)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.edit_Note.Properties)).BeginInit();
         this.panel2.SuspendLayout();
         this.panel3.SuspendLayout();
         this.SuspendLayout();
         // 
         // label2
         // 
         this.label2.BackColor = System.Drawing.Color.Gainsboro;
         resources.ApplyResources(this.label2, "label2");
         this.label2.ForeColor = System.Drawing.Color.Black;
         this.label2.Name = "label2";
         // 
         // panel1
         // 
         this.panel1.Controls.Add(this.edit_Caption);
         this.panel1.Controls.Add(this.edit_Note);
         this.panel1.Controls.Add(this.edit_MasterObject);
         this.panel1.Controls.Add(this.edit_SubViewPlacementProvider);
         this.panel1.Controls.Add(this.edit_SubViewProvider);
         this.panel1.Controls.Add(this.label2);
         this.panel1.Controls.Add(this.edit_IsActive);
         this.panel1.Controls.Add(this.edit_PosIndex);
         resources.ApplyResources(this.panel1, "panel1");
         this.panel1.Name = "panel1";
         // 
         // edit_Caption
         // 
         resources.ApplyResources(this.edit_Caption, "edit_Caption");
         this.edit_Caption.AutoInit = false;
         this.edit_Caption.EditType = EasyWeb.Client.Components.Edits.EditLangContext.LangContextEditType.TextEdit;
         this.edit_Caption.Mask = null;
         this.edit_Caption.FieldName = "Caption";
         this.edit_Caption.Name = "edit_Caption";
         // 
         // record
         // 
         this.record.Fields.AddRange(new Centaur.Client.Qx.QxDataRecordField[] {
            new Centaur.Client.Qx.QxDataRecordField("Id", Centaur.Data.DataType.Object, true),
            new Centaur.Client.Qx.QxDataRecordField("SubViewIdentifier", Centaur.Data.DataType.String, false),
            new Centaur.Client.Qx.QxDataRecordField("SubViewPlacementIdentifier", Centaur.Data.DataType.String, false),
            new Centaur.Client.Qx.QxDataRecordField("Caption", Centaur.Data.DataType.String, false),
            new Centaur.Client.Qx.QxDataRecordField("PosIndex", Centaur.Data.DataType.Object, false),
            new Centaur.Client.Qx.QxDataRecordField("Note", Centaur.Data.DataType.String, false, 4000, true),
            new Centaur.Client.Qx.QxDataRecordField("XmlConfig", Centaur.Data.DataType.String, false, 1000000, true),
            new Centaur.Client.Qx.QxDataRecordField("IsActive", Centaur.Data.DataType.Boolean, false),
            new Centaur.Client.Qx.QxDataRecordField("MasterObjectId", Centaur.Data.DataType.String, false)});
         this.record.QxModuleProvider = this.moduleIndex.QxModule;
         this.record.RecordType = "EwSysSubViewPlacement";
         // 
         // edit_Note
         // 
         resources.ApplyResources(this.edit_Note, "edit_Note");
         this.edit_Note.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.record, "Note", true));
         this.edit_Note.Name = "edit_Note";
         this.edit_Note.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
         this.edit_Note.StyleController = this.moduleIndex.SharedResources.StyleControllerEdits;
         // 
         // edit_MasterObject
         // 
         resources.ApplyResources(this.edit_MasterObject, "edit_MasterObject");
         this.edit_MasterObject.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.record, "MasterObjectId", true));
         this.edit_MasterObject.EnableTextEditor = false;
         this.edit_MasterObject.FieldName = "";
         this.edit_MasterObject.Name = "edit_MasterObject";
         this.edit_MasterObject.Value = null;
         // 
         // edit_SubViewPlacementProvider
         // 
         resources.ApplyResources(this.edit_SubViewPlacementProvider, "edit_SubViewPlacementProvider");
         this.edit_SubViewPlacementProvider.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.record, "SubViewPlacementIdentifier", true));
         this.edit_SubViewPlacementProvider.EnableTextEditor = false;
         this.edit_SubViewPlacementProvider.FieldName = "";
         this.edit_SubViewPlacementProvider.Name = "edit_SubViewPlacementProvider";
         this.edit_SubViewPlacementProvider.Nullable = false;
         this.edit_SubViewPlacementProvider.EditValueChanged += new System.EventHandler(this.edit_SubViewPlacementProvider_EditValueChanged);
         // 
         // edit_SubViewProvider
         // 
         resources.ApplyResources(this.edit_SubViewProvider, "edit_SubViewProvider");
         this.edit_SubViewProvider.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.record, "SubViewIdentifier", true));
         this.edit_SubViewProvider.EnableTextEditor = false;
         this.edit_SubViewProvider.FieldName = "";
         this.edit_SubViewProvider.Name = "edit_SubViewProvider";
         this.edit_SubViewProvider.Nullable = false;
         this.edit_SubViewProvider.EditValueChanged += new System.EventHandler(this.edit_SubViewProvider_EditValueChanged);
         // 
         // edit_IsActive
         // 
         resources.ApplyResources(this.edit_IsActive, "edit_IsActive");
         this.edit_IsActive.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.record, "IsActive", true));
         this.edit_IsActive.Name = "edit_IsActive";
         // 
         // edit_PosIndex
         // 
         resources.ApplyResources(this.edit_PosIndex, "edit_PosIndex");
         this.edit_PosIndex.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.record, "PosIndex", true));
         this.edit_PosIndex.MaxValue = null;
         this.edit_PosIndex.MinValue = ((int?)(1));
         this.edit_PosIndex.Name = "edit_PosIndex";
         this.edit_PosIndex.TextAlign = DevExpress.Utils.HorzAlignment.Far;
         this.edit_PosIndex.Value = 0;
         // 
         // panel2
         // 
         this.panel2.Controls.Add(this.panel3);
         resources.ApplyResources(this.panel2, "panel2");
         this.panel2.Name = "panel2";
         // 
         // panel3
         // 
         this.panel3.Controls.Add(this.btnCancel);
         this.panel3.Controls.Add(this.panel4);
         this.panel3.Controls.Add(this.btnOk);
         resources.ApplyResources(this.panel3, "panel3");
         this.panel3.Name = "panel3";
         // 
         // btnCancel
         // 
         resources.ApplyResources(this.btnCancel, "btnCancel");
         this.btnCancel.Name = "btnCancel";
         this.btnCancel.Tag = "cancel";
         // 
         // panel4
         // 
         resources.ApplyResources(this.panel4, "panel4");
         this.panel4.Name = "panel4";
         // 
         // btnOk
         // 
         resources.ApplyResources(this.btnOk, "btnOk");
         this.btnOk.ImageIndex = 3;
         this.btnOk.Name = "btnOk";
         this.btnOk.Tag = "ok";
         // 
         // Lang_SaveConfig
         // 
         this.localizable.Strings.Add(this.Lang_SaveConfig);
         resources.ApplyResources(this.Lang_SaveConfig, "Lang_SaveConfig");
         // 
         // DetailSubViewDefinition
         // 
         resources.ApplyResources(this, "$this");
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
         this.Controls.Add(this.panel1);
         this.Controls.Add(this.panel2);
         this.FocusFirst = this.edit_SubViewProvider;
         this.Name = "DetailSubViewDefinition";
         this.RemeberPosition = true;
         this.EditorStartEdit += new Tortadex.CentaurClient.DetailEditorFormEventParamsHandler(this.DetailSubViewDefinition_EditorStartEdit);
         this.EditorStartCreate += new Tortadex.CentaurClient.DetailEditorFormEventParamsHandler(this.DetailSubViewDefinition_EditorStartCreate);
         this.EditorAfterUpdate += new Tortadex.CentaurClient.DetailEditorFormEventHandler(this.DetailSubViewDefinition_EditorAfterUpdate);
         this.EditorAfterInsert += new Tortadex.CentaurClient.DetailEditorFormEventHandler(this.DetailSubViewDefinition_EditorAfterInsert);
         this.EditorSetDataIntoRecord += new Tortadex.CentaurClient.DetailEditorFormEventHandler(this.DetailSubViewDefinition_EditorSetDataIntoRecord);
         this.panel1.ResumeLayout(false);
         ((System.ComponentModel.ISupportInitialize)(this.edit_Caption)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.edit_Note.Properties)).EndInit();
         this.panel2.ResumeLayout(false);
         this.panel3.ResumeLayout(false);
         this.ResumeLayout(false);

      }
      #endregion

      /// <summary>
      /// Data source for every bound editor; its field list decides which columns the form reads
      /// and writes.
      /// </summary>
      private Centaur.Client.Qx.QxDataRecord record;
      private Zenrilin.Windows.Forms.DevExpress.SimpleButton btnOk;
      private Zenrilin.Windows.Forms.DevExpress.SimpleButton btnCancel;
      private ModuleIndex moduleIndex;
      private Zenrilin.Windows.Forms.EditLabel label2;
      private Tortadex.SharedItems.Controls.FieldEditBasicInt edit_PosIndex;
      private Tortadex.SharedItems.Controls.FieldEditBasicCheckBox edit_IsActive;
      private System.Windows.Forms.Panel panel1;
      private System.Windows.Forms.Panel panel2;
      private Tortadex.SharedItems.Controls.FieldEditBasicComboSelect edit_SubViewProvider;
      private Tortadex.SharedItems.Controls.FieldEditBasicComboSelect edit_MasterObject;
      private Tortadex.SharedItems.Controls.FieldEditBasicComboSelect edit_SubViewPlacementProvider;
      private DevExpress.XtraEditors.MemoEdit edit_Note;
      private System.Windows.Forms.Panel panel3;
      private System.Windows.Forms.Panel panel4;
      private EasyWeb.Client.Components.FieldEditors.FieldEditLangContext edit_Caption;
      private Zenrilin.Windows.Forms.LocalizableStringsControl localizable;
      private Zenrilin.Windows.Forms.LocalizableString Lang_SaveConfig;
   }
}
