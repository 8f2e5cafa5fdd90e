using DevExpress.XtraEditors;
using System.Windows.Forms;
using Zenrilin.Windows.Forms;
using EasyWeb.Client.EwObjects;
using EasyWeb.Client.Components.Edits;
using EasyWeb.Client.Properties;
using EasyWeb.Interfaces;
namespace EasyWeb.Client.EwComponents.Editors
{
  partial class EwComponentEditorInline
  {
    /// <summary> 
    /// Требуется переменная конструктора.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    private ModuleIndex moduleIndex;

    /// <summary> 
    /// Освободить все используемые ресурсы.
    /// </summary>
    /// <param name="disposing">истинно, если управляемый ресурс должен быть удален; иначе ложно.</param>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Код, автоматически созданный конструктором компонентов

    /// <summary> 
    /// Требуемый метод для поддержки конструктора — не изменяйте 
    /// содержимое этого метода с помощью редактора кода.
    /// </summary>
    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EwComponentEditorInline));
      this.label3 = new System.Windows.Forms.Label();
      this.panel1 = new System.Windows.Forms.Panel();
      this.editFloat = new EasyWeb.Client.Components.Edits.EditEwComponentFloat();
      this.moduleIndex = new EasyWeb.Client.ModuleIndex();
      this.SuspendLayout();
      // 
      // label3
      // 
      this.label3.BackColor = System.Drawing.Color.Gainsboro;
      resources.ApplyResources(this.label3, "label3");
      this.label3.ForeColor = System.Drawing.Color.Black;
      this.label3.Name = "label3";
      // 
      // panel1
      // 
      this.panel1.BackColor = System.Drawing.Color.Silver;
      resources.ApplyResources(this.panel1, "panel1");
      this.panel1.Name = "panel1";
      // 
      // editFloat
      // 
      resources.ApplyResources(this.editFloat, "editFloat");
      this.editFloat.Name = "editFloat";
      // 
      // EwComponentEditorInline
      // 
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
      this.Controls.Add(this.panel1);
      this.Controls.Add(this.editFloat);
      this.Controls.Add(this.label3);
      this.Name = "EwComponentEditorInline";
      this.ResumeLayout(false);

    }

    #endregion

    private System.Windows.Forms.Label label3;
    private Components.Edits.EditEwComponentFloat editFloat;
    private System.Windows.Forms.Panel panel1;
  }
}
