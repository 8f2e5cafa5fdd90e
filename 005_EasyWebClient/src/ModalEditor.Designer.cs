using System.Windows.Forms;
using System.ComponentModel;
using Zenrilin.Windows.Forms;

using EasyWeb.Client.Properties;
using Zenrilin.Windows.Forms.DevExpress;
using Zenrilin;

namespace EasyWeb.Client
{
public partial class ModalEditor
  {
  private IContainer components;
  private LocalizableStringsControl localizable; 
  private LocalizableString Exception_CantExecute;

  private void InitializeComponent()
    {
    ComponentResourceManager resources = new ComponentResourceManager(typeof(ModalEditor));
    this.localizable = new Zenrilin.Windows.Forms.LocalizableStringsControl();
    this.Exception_CantExecute = new Zenrilin.Windows.Forms.LocalizableString();
    this.SuspendLayout();
    // 
    // localizable
    // 
    this.localizable.Strings.Add(this.Exception_CantExecute);
    // 
    // Exception_CantExecute
    // 
    resources.ApplyResources(this.Exception_CantExecute, "Exception_CantExecute");
    // 
    // $this
    // 
    resources.ApplyResources(this, "$this");
    this.AutoScaleMode = AutoScaleMode.Dpi;
    this.FormBorderStyle = ((FormBorderStyle)(FormBorderStyle.FixedDialog));
    this.Name = "ModalEditor";
    this.ResumeLayout(false);
    }
  }
}
