using System.Windows.Forms;
using Tortadex.Application;
using Zenrilin;

namespace Tortadex.Reports
{
  /// <summary>
  /// The report outputs as an MDI window (ReportsManager.ShowReportsContainer uses it when reports
  /// are not previewed in a work tab). Only one exists; a second Execute focuses it.
  /// </summary>
  [PluginForm(Singleton = true)]
  public class FormReportsView : ExecuteFormBase
  {
    private readonly UcGlobalReportsContainer ucGlobalReportsContainer;

    public FormReportsView()
    {
      ucGlobalReportsContainer = new UcGlobalReportsContainer();
      ucGlobalReportsContainer.Name = "ucGlobalReportsContainer";
      ucGlobalReportsContainer.Dock = DockStyle.Fill;
      SuspendLayout();
      AutoScaleMode = AutoScaleMode.Dpi;
      ClientSize = new System.Drawing.Size(640, 480);
      Controls.Add(ucGlobalReportsContainer);
      Name = "FormReportsView";
      Text = "Report outputs";
      RemeberPosition = true;
      RemeberSize = true;
      FormClosed += FormReportsView_FormClosed;
      ResumeLayout(false);
    }

    protected override bool ExecuteSetParams(NamedParams aParams, bool aIsNew)
    {
      bool result = base.ExecuteSetParams(aParams, aIsNew);
      // ReportsManager reads the shown container from here.
      aParams["container"] = ucGlobalReportsContainer;
      return result;
    }

    /// <summary>
    /// The rows belong to this window's list, so the manager forgets them with it.
    /// </summary>
    private void FormReportsView_FormClosed(object sender, FormClosedEventArgs e)
    {
      if (ReportsManager.GlobalReportsContainer == ucGlobalReportsContainer)
      {
        ReportsManager.ClearGlobalReportsContainer();
      }
    }
  }
}
