/*
 * Modal dialog that loads link data into an embedded link editor, shows itself, and copies the
 * edited values back only when the user confirms with OK. The static Execute builds and disposes
 * one dialog per call and delegates to ExecuteDialog.
 */
using EasyWeb.Client.Components.Edits;
using Tortadex.Application;
using Zenrilin;
using Zenrilin.Windows.Forms;

namespace EasyWeb.Client.Components.HtmlEditor.Dialogs
{
  public class DialogAnchor: PluginForm
  {
    #region === Form Layout ====
    private System.ComponentModel.IContainer components;

    private ModuleIndex moduleIndex;
    private Zenrilin.Windows.Forms.DevExpress.SimpleButton btnCancel;
    private Zenrilin.Windows.Forms.DevExpress.SimpleButton btnOk;
    private EditLink editLink;

    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DialogAnchor));
      this.moduleIndex = new EasyWeb.Client.ModuleIndex();
      this.btnCancel = new Zenrilin.Windows.Forms.DevExpress.SimpleButton();
      this.btnOk = new Zenrilin.Windows.Forms.DevExpress.SimpleButton();
      this.editLink = new EasyWeb.Client.Components.Edits.EditLink();
      this.SuspendLayout();
      // 
      // btnCancel
      // 
      resources.ApplyResources(this.btnCancel, "btnCancel");
      this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.btnCancel.ImageList = this.moduleIndex.SharedResources.SharedImages;
      this.btnCancel.Name = "btnCancel";
      this.btnCancel.Tag = "cancel";
      // 
      // btnOk
      // 
      resources.ApplyResources(this.btnOk, "btnOk");
      this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
      this.btnOk.ImageIndex = 3;
      this.btnOk.ImageList = this.moduleIndex.SharedResources.SharedImages;
      this.btnOk.Name = "btnOk";
      this.btnOk.Tag = "ok";
      // 
      // editLink
      // 
      resources.ApplyResources(this.editLink, "editLink");
      this.editLink.Name = "editLink";
      this.editLink.NoFollowEnabled = true;
      // 
      // DialogAnchor
      // 
      this.AcceptButton = this.btnOk;
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
      this.CancelButton = this.btnCancel;
      this.Controls.Add(this.editLink);
      this.Controls.Add(this.btnCancel);
      this.Controls.Add(this.btnOk);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
      this.Name = "DialogAnchor";
      this.RemeberPosition = true;
      this.ResumeLayout(false);
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
        components.Dispose();
      base.Dispose(disposing);
    }
    #endregion

    public static bool Execute(EditLink.EditData data)
    {
      using (DialogAnchor dlg = new DialogAnchor())
        return dlg.ExecuteDialog(data);
    }

    public DialogAnchor()
    {
      InitializeComponent();
    }

    public bool ExecuteDialog(EditLink.EditData aEditData)
    {
      editLink.SetDataToEdits(aEditData);
      // Escape and the Cancel button return Cancel, so aEditData stays unchanged unless OK closes
      // the dialog.
      bool r = this.ShowDialog() == System.Windows.Forms.DialogResult.OK;
      if (r)
      {
        editLink.GetEditsToData(aEditData);
      }
      return r;
    }
  }
}
