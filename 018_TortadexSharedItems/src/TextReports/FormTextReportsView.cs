/*
 * Form that hosts the global text reports container control. It passes that control to callers
 * through its parameters and tells it when the form closes.
 */
using System.Windows.Forms;
using Tortadex.Application;
using Zenrilin;

namespace Tortadex.SharedItems.TextReports {
  [PluginForm(Singleton = true)]
  public partial class FormTextReportsView : ExecuteFormBase {

    public FormTextReportsView() {
      InitializeComponent();
    }

    protected override bool ExecuteSetParams(NamedParams aParams, bool aIsNew) {
      bool result = base.ExecuteSetParams(aParams, aIsNew);
      // Added after the base call, under the key "container".
      aParams["container"] = ucGlobalTextReportsContainer;
      return result;
    }

    private void FormReportsView_FormClosed(object sender, FormClosedEventArgs e) {
      // Lets the container react to the view closing.
      ucGlobalTextReportsContainer.ViewClosed();
    }
  }
}
