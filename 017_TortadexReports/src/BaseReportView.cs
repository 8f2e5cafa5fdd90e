/*
 * Base control for report viewers; subclasses override the empty refresh and print hooks and the
 * format name.
 */
using System.Windows.Forms;

namespace Tortadex.Reports
{
  public class BaseReportView : UserControl
  {
    public virtual string Format
    {
      get { return "unknown"; }
    }
    public virtual void RefreshView()
    {
    }
    private ReportContainer _ReportContainer;
    public virtual ReportContainer ReportContainer
    {
      get { return _ReportContainer; }
      set
      {
        _ReportContainer = value;
        // RefreshView runs on every assignment, including null or the same container again.
        RefreshView();
      }
    }
    public virtual void PrintAll()
    {
    }
    public virtual void PrintDialog()
    {
    }
    public virtual void SetFocus()
    {
      Focus();
    }
  }
}
