/*
 * Shows the editor controls for one component in a modal dialog and writes their values back only
 * when the user confirms. Execute creates and disposes the dialog. ExecuteInternal stacks the
 * controls in a panel, loads the component into each of them and shows the dialog. OK, or
 * Shift+Enter, saves every control's values into the component held in _ComponentData, which is
 * set only for the duration of ExecuteInternal.
 */
using System;
using System.ComponentModel;
using System.Linq;
using EasyWeb.Client.Properties;
using EasyWeb.Interfaces.EwComponents;
using Tortadex.Application;
using Zenrilin.Windows.Forms;
using Zenrilin.Windows.Forms.DevExpress;

namespace EasyWeb.Client.EwComponents
{
  public class EwComponentEditorWrapper : PluginForm
  {
    public EwComponentEditorWrapper()
    {
      InitializeComponent();
    }

    #region class methods

    /// <summary>
    /// Returns true only when the dialog closed with OK. Disposing the form also disposes the
    /// editor controls that were added to it.
    /// </summary>
    public static bool Execute(IEwComponentEditorControl[] aComponentEditorControls, EwComponentData aComponentData)
    {
      using (EwComponentEditorWrapper dialog = new EwComponentEditorWrapper())
        return dialog.ExecuteInternal(aComponentEditorControls, aComponentData);
    }

    private void LoadFromData(EwComponentData aComponentData)
    {
      // Only children that implement IEwComponentEditorControl take part; any other control in the
      // panel is skipped.
      foreach (System.Windows.Forms.Control child in panelEditorPlaceHolder.Controls)
      {
        IEwComponentEditorControl componentEditor = child as IEwComponentEditorControl;
        if (componentEditor != null)
          componentEditor.LoadFromData(aComponentData);
      }
    }

    /// <summary>
    /// Called only from the OK path, so cancelling the dialog never runs SaveToData.
    /// </summary>
    private void SaveToData(EwComponentData aComponentData)
    {
      foreach (System.Windows.Forms.Control child in panelEditorPlaceHolder.Controls)
      {
        IEwComponentEditorControl componentEditor = child as IEwComponentEditorControl;
        if (componentEditor != null)
          componentEditor.SaveToData(aComponentData);
      }
    }

    internal bool ExecuteInternal(IEwComponentEditorControl[] aComponentEditorControls, EwComponentData aComponentData)
    {
      _ComponentData = aComponentData;
      try
      {
        int tab = 1000;
        // Controls are added in reverse because WinForms docks the last-added control first,
        // placing it at the top; reversing puts the first array element topmost. Tab indexes count
        // down from 1000 for the same reason. For controls A, B and C, C gets 1000, B gets 999 and
        // A gets 998, so tabbing also follows the array order.
        foreach (IEwComponentEditorControl componentEditorControl in aComponentEditorControls.AsEnumerable().Reverse())
        {
          if (componentEditorControl is System.Windows.Forms.UserControl)
          {
            System.Windows.Forms.UserControl child = (System.Windows.Forms.UserControl)componentEditorControl;
            child.Dock = System.Windows.Forms.DockStyle.Top;
            child.TabIndex = tab--;
            panelEditorPlaceHolder.Controls.Add(child);
          }
          else
          {
            // Only UserControl editors can be hosted; any other type aborts with the localized
            // error text before the dialog is shown.
            throw new Exception((string)Exception_Error);
          }
        }
        // Must run after every control is in the panel, because it only reaches controls that are
        // already there.
        LoadFromData(aComponentData);
        return (ShowDialog() == System.Windows.Forms.DialogResult.OK);
      }
      finally
      {
        // Cleared in finally so the component is not kept after the dialog closes or an exception
        // is thrown.
        _ComponentData = null;
      }
    }

    private void btnOk_Click(object sender, EventArgs e)
    {
      // Saving happens before DialogResult is set, because setting DialogResult closes the modal
      // dialog.
      SaveToData(_ComponentData);
      this.DialogResult = System.Windows.Forms.DialogResult.OK;
    }

    protected override bool ProcessCmdKey(ref System.Windows.Forms.Message msg, System.Windows.Forms.Keys keyData)
    {
      // KeyEventArgs splits keyData into key and modifiers. Shift+Escape cancels and Shift+Enter
      // behaves like OK, and both return true so the key goes no further. Any other key falls
      // through to the base handling.
      System.Windows.Forms.KeyEventArgs e = new System.Windows.Forms.KeyEventArgs(keyData);
      if ((e.KeyCode == System.Windows.Forms.Keys.Escape) && e.Shift && !e.Control && !e.Alt)
      {
        this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        return true;
      }
      if ((e.KeyCode == System.Windows.Forms.Keys.Return) && e.Shift && !e.Control && !e.Alt)
      {
        btnOk_Click(this, null);
        return true;
      }
      return base.ProcessCmdKey(ref msg, keyData);
    }

    #endregion

    #region WinForms designer generated code

    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EwComponentEditorWrapper));
      btnCancel = new Zenrilin.Windows.Forms.DevExpress.SimpleButton();
      moduleIndex = new ModuleIndex();
      btnOk = new Zenrilin.Windows.Forms.DevExpress.SimpleButton();
      panelEditorPlaceHolderWrap = new System.Windows.Forms.Panel();
      panelEditorPlaceHolder = new System.Windows.Forms.Panel();
      panelBottom = new System.Windows.Forms.Panel();
      localizable = new Zenrilin.Windows.Forms.LocalizableStringsControl();
      Exception_Error = new Zenrilin.Windows.Forms.LocalizableString();
      panelEditorPlaceHolderWrap.SuspendLayout();
      panelBottom.SuspendLayout();
      this.SuspendLayout();
      // 
      // btnCancel
      // 
      resources.ApplyResources(btnCancel, "btnCancel");
      btnCancel.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
      btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      btnCancel.ImageList = moduleIndex.SharedResources.SharedImages;
      btnCancel.Name = "btnCancel";
      btnCancel.StyleController = moduleIndex.SharedResources.StyleControllerEdits;
      // 
      // btnOk
      // 
      resources.ApplyResources(btnOk, "btnOk");
      btnOk.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
      btnOk.ImageIndex = 3;
      btnOk.ImageList = moduleIndex.SharedResources.SharedImages;
      btnOk.Name = "btnOk";
      btnOk.StyleController = moduleIndex.SharedResources.StyleControllerEdits;
      btnOk.Click += new EventHandler(btnOk_Click);
      // 
      // panelEditorPlaceHolderWrap
      // 
      resources.ApplyResources(panelEditorPlaceHolderWrap, "panelEditorPlaceHolderWrap");
      panelEditorPlaceHolderWrap.Controls.Add(panelEditorPlaceHolder);
      panelEditorPlaceHolderWrap.Name = "panelEditorPlaceHolderWrap";
      // 
      // panelEditorPlaceHolder
      // 
      resources.ApplyResources(panelEditorPlaceHolder, "panelEditorPlaceHolder");
      panelEditorPlaceHolder.Name = "panelEditorPlaceHolder";
      // 
      // panelBottom
      // 
      panelBottom.BackColor = System.Drawing.Color.White;
      panelBottom.Controls.Add(btnCancel);
      panelBottom.Controls.Add(btnOk);
      resources.ApplyResources(panelBottom, "panelBottom");
      panelBottom.Name = "panelBottom";
      // 
      // Exception_Error
      // 
      localizable.Strings.Add(Exception_Error);
      resources.ApplyResources(Exception_Error, "Exception_Error");
      // 
      // EwComponentEditorWrapper
      // 
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
      this.Controls.Add(panelEditorPlaceHolderWrap);
      this.Controls.Add(panelBottom);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
      this.Name = "EwComponentEditorWrapper";
      panelEditorPlaceHolderWrap.ResumeLayout(false);
      panelEditorPlaceHolderWrap.PerformLayout();
      panelBottom.ResumeLayout(false);
      this.ResumeLayout(false);
      this.PerformLayout();
    }

    private ModuleIndex moduleIndex;
    private SimpleButton btnCancel;
    private SimpleButton btnOk;
    private System.Windows.Forms.Panel panelEditorPlaceHolderWrap;
    private System.Windows.Forms.Panel panelBottom;
    private System.Windows.Forms.Panel panelEditorPlaceHolder;
    private LocalizableStringsControl localizable;
    private LocalizableString Exception_Error;
    #endregion

    #region fields

    private EwComponentData _ComponentData;

    #endregion

  }
}
