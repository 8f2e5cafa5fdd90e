using System.Collections.Generic;
using System.Text;
using System.Drawing;
using System.Windows.Forms;
using Centaur.Client.Qx;
using EasyWeb.Client.Icons;

namespace EasyWeb.Client
{
public partial class DetailEwSysImportMime
  {
  private System.ComponentModel.IContainer components;
  private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit1;
  private Centaur.Client.Qx.QxDataRecord record;
  private Zenrilin.Windows.Forms.DevExpress.SimpleButton btnOk;
  private Zenrilin.Windows.Forms.DevExpress.SimpleButton btnCancel;
  private ModuleIndex moduleIndex;
  private DevExpress.XtraEditors.TextEdit edit_Extension;
  private DevExpress.XtraEditors.TextEdit edit_MIME;
  private Zenrilin.Windows.Forms.EditLabel label2;
  private DevExpress.XtraEditors.CheckEdit edit_ContentDirectDownload;
  private DevExpress.XtraEditors.TextEdit edit_Name;
  private Zenrilin.Windows.Forms.EditLabel label3;
  private System.Windows.Forms.Label label1;

  protected override void Dispose(bool disposing)
    {
    if (disposing && (components != null))
      {
      components.Dispose();
      }
    base.Dispose(disposing);
    }
 
  #region Designer generated code
  
  private void InitializeComponent()
    {
    this.components = new System.ComponentModel.Container();          
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DetailEwSysImportMime));
        this.moduleIndex = new EasyWeb.Client.ModuleIndex();
        this.repositoryItemCheckEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
        this.record = new Centaur.Client.Qx.QxDataRecord(this.components);
        this.btnOk = new Zenrilin.Windows.Forms.DevExpress.SimpleButton();
        this.btnCancel = new Zenrilin.Windows.Forms.DevExpress.SimpleButton();
        this.edit_Extension = new DevExpress.XtraEditors.TextEdit();
        this.label1 = new System.Windows.Forms.Label();
        this.edit_MIME = new DevExpress.XtraEditors.TextEdit();
        this.label2 = new Zenrilin.Windows.Forms.EditLabel();
        this.edit_ContentDirectDownload = new DevExpress.XtraEditors.CheckEdit();
        this.edit_Name = new DevExpress.XtraEditors.TextEdit();
        this.label3 = new Zenrilin.Windows.Forms.EditLabel();
        ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.edit_Extension.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.edit_MIME.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.edit_ContentDirectDownload.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.edit_Name.Properties)).BeginInit();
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
            new Centaur.Client.Qx.QxDataRecordField("Id", Centaur.Data.DataType.DTGuid, true),
            new Centaur.Client.Qx.QxDataRecordField("Extension", Centaur.Data.DataType.DTString, false),
            new Centaur.Client.Qx.QxDataRecordField("Mime", Centaur.Data.DataType.DTString, false),
            new Centaur.Client.Qx.QxDataRecordField("ContentDirectDownload", Centaur.Data.DataType.DTBoolean, false),
            new Centaur.Client.Qx.QxDataRecordField("Name", Centaur.Data.DataType.DTString, false),
            new Centaur.Client.Qx.QxDataRecordField("MediaType", Centaur.Data.DataType.DTString, false)});
        this.record.QxModuleProvider = this.moduleIndex.QxModule;
        this.record.RecordType = "EwSysImportMime";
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
        // edit_Extension
        // 
        this.edit_Extension.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.record, "Extension", true));
        resources.ApplyResources(this.edit_Extension, "edit_Extension");
        this.edit_Extension.Name = "edit_Extension";
        this.edit_Extension.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
        this.edit_Extension.Properties.MaxLength = 20;
        this.edit_Extension.StyleController = this.moduleIndex.SharedResources.StyleControllerEdits;
        // 
        // label1
        // 
        this.label1.BackColor = System.Drawing.Color.Gainsboro;
        resources.ApplyResources(this.label1, "label1");
        this.label1.ForeColor = System.Drawing.Color.Black;
        this.label1.Name = "label1";
        // 
        // edit_MIME
        // 
        this.edit_MIME.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.record, "Mime", true));
        resources.ApplyResources(this.edit_MIME, "edit_MIME");
        this.edit_MIME.Name = "edit_MIME";
        this.edit_MIME.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
        this.edit_MIME.Properties.MaxLength = 120;
        this.edit_MIME.StyleController = this.moduleIndex.SharedResources.StyleControllerEdits;
        // 
        // label2
        // 
        this.label2.BackColor = System.Drawing.Color.Gainsboro;
        resources.ApplyResources(this.label2, "label2");
        this.label2.ForeColor = System.Drawing.Color.Black;
        this.label2.Name = "label2";
        // 
        // edit_ContentDirectDownload
        // 
        this.edit_ContentDirectDownload.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.record, "ContentDirectDownload", true));
        resources.ApplyResources(this.edit_ContentDirectDownload, "edit_ContentDirectDownload");
        this.edit_ContentDirectDownload.Name = "edit_ContentDirectDownload";
        this.edit_ContentDirectDownload.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Default;
        this.edit_ContentDirectDownload.Properties.Caption = resources.GetString("edit_ContentDirectDownload.Properties.Caption");
        this.edit_ContentDirectDownload.StyleController = this.moduleIndex.SharedResources.StyleControllerCheckBoxes;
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
        // label3
        // 
        this.label3.BackColor = System.Drawing.Color.Gainsboro;
        resources.ApplyResources(this.label3, "label3");
        this.label3.ForeColor = System.Drawing.Color.Black;
        this.label3.IsMandatory = true;
        this.label3.Name = "label3";
        // 
        // DetailEwSysImportMime
        // 
        this.AcceptButton = this.btnOk;
        resources.ApplyResources(this, "$this");
        this.AutoScaleMode = AutoScaleMode.Dpi;
        this.CancelButton = this.btnCancel;
        this.Controls.Add(this.edit_Name);
        this.Controls.Add(this.label3);
        this.Controls.Add(this.edit_ContentDirectDownload);
        this.Controls.Add(this.edit_MIME);
        this.Controls.Add(this.label2);
        this.Controls.Add(this.edit_Extension);
        this.Controls.Add(this.label1);
        this.Controls.Add(this.btnCancel);
        this.Controls.Add(this.btnOk);
        this.FocusFirst = this.edit_Extension;
        this.FormExecuteType = Tortadex.Application.DetailEditors.DetailEditorFormExecuteType.Maximized;
        this.Name = "DetailEwSysImportMime";
        ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.edit_Extension.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.edit_MIME.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.edit_ContentDirectDownload.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.edit_Name.Properties)).EndInit();
        this.ResumeLayout(false);
    }
  
    #endregion
    }
  }
