using System;
using System.Windows.Forms;
using Tortadex.Application;
using Zenrilin;

namespace Tortadex.Reports
{
  /// <summary>
  /// The report outputs as a work tab (ReportsManager.ShowReportsContainer uses it when the
  /// workbench shows tabs). Only one exists; a second Execute focuses it.
  /// </summary>
  [PluginForm(Singleton = true)]
  public class WorkTabReportsView : ExecuteWorkTab
  {
    private readonly UcGlobalReportsContainer ucGlobalReportsContainer;

    public WorkTabReportsView()
    {
      ucGlobalReportsContainer = new UcGlobalReportsContainer();
      ucGlobalReportsContainer.Name = "ucGlobalReportsContainer";
      ucGlobalReportsContainer.Dock = DockStyle.Fill;
      SuspendLayout();
      Controls.Add(ucGlobalReportsContainer);
      Name = "WorkTabReportsView";
      TabName = "Report outputs";
      BeforeClose += WorkTabReportsView_BeforeClose;
      ResumeLayout(false);
    }

    protected override bool ExecuteSetParams(NamedParams namedParams, bool isNew)
    {
      bool result = base.ExecuteSetParams(namedParams, isNew);
      // ReportsManager reads the shown container from here.
      namedParams["container"] = ucGlobalReportsContainer;
      return result;
    }

    /// <summary>
    /// The rows belong to this tab's list, so the manager forgets them with it.
    /// </summary>
    private void WorkTabReportsView_BeforeClose(object sender, EventArgs e)
    {
      if (ReportsManager.GlobalReportsContainer == ucGlobalReportsContainer)
      {
        ReportsManager.ClearGlobalReportsContainer();
      }
    }
  }
}
