using System;
using System.Windows.Forms;

namespace Tortadex.Reports
{
  /// <summary>
  /// The list of report outputs (newest first) with a preview of the selected one. ReportContainer
  /// fills ReportsView itself (columns date, title, format, size; the row Tag is the container);
  /// selecting a row shows the report in the viewer registered for its format.
  /// </summary>
  public class UcGlobalReportsContainer : UserControl
  {
    private readonly SplitContainer _Split;
    private readonly ListView _ReportsView;
    private readonly Panel _PanelView;
    private readonly ContextMenuStrip _ReportsMenu;
    private readonly ToolStripMenuItem _MenuPrint;
    private readonly ToolStripMenuItem _MenuPrintAll;
    private readonly ToolStripMenuItem _MenuDelete;
    private BaseReportView _ReportView;
    private ReportContainer _ShownReport;

    public UcGlobalReportsContainer()
    {
      _ReportsView = new ListView();
      _ReportsView.Name = "ReportsView";
      _ReportsView.View = View.Details;
      _ReportsView.FullRowSelect = true;
      _ReportsView.HideSelection = false;
      _ReportsView.MultiSelect = false;
      _ReportsView.Dock = DockStyle.Fill;
      _ReportsView.Columns.Add("Date", 140);
      _ReportsView.Columns.Add("Title", 260);
      _ReportsView.Columns.Add("Format", 70);
      _ReportsView.Columns.Add("Size", 90, HorizontalAlignment.Right);
      _ReportsView.SelectedIndexChanged += ReportsView_SelectedIndexChanged;
      _ReportsView.KeyDown += ReportsView_KeyDown;

      _MenuPrint = new ToolStripMenuItem("Print ...", null, MenuPrint_Click);
      _MenuPrintAll = new ToolStripMenuItem("Print all", null, MenuPrintAll_Click);
      _MenuDelete = new ToolStripMenuItem("Delete", null, MenuDelete_Click);
      _ReportsMenu = new ContextMenuStrip();
      _ReportsMenu.Items.AddRange(new ToolStripItem[] { _MenuPrint, _MenuPrintAll, new ToolStripSeparator(), _MenuDelete });
      _ReportsMenu.Opening += ReportsMenu_Opening;
      _ReportsView.ContextMenuStrip = _ReportsMenu;

      _PanelView = new Panel();
      _PanelView.Name = "panelView";
      _PanelView.Dock = DockStyle.Fill;

      _Split = new SplitContainer();
      _Split.Name = "splitContainer";
      _Split.Size = new System.Drawing.Size(600, 450);
      _Split.Dock = DockStyle.Fill;
      _Split.Orientation = Orientation.Horizontal;
      _Split.SplitterDistance = 150;
      _Split.Panel1.Controls.Add(_ReportsView);
      _Split.Panel2.Controls.Add(_PanelView);

      Name = "UcGlobalReportsContainer";
      Size = new System.Drawing.Size(600, 450);
      Controls.Add(_Split);
    }

    /// <summary>
    /// The list of the reports; the ReportContainer rows are added and updated by the containers.
    /// </summary>
    public ListView ReportsView
    {
      get { return _ReportsView; }
    }

    /// <summary>
    /// The report whose row is selected, or null.
    /// </summary>
    public ReportContainer SelectedReport
    {
      get
      {
        if (_ReportsView.SelectedItems.Count == 0)
          return null;
        return _ReportsView.SelectedItems[0].Tag as ReportContainer;
      }
    }

    private void ReportsView_SelectedIndexChanged(object sender, EventArgs e)
    {
      ShowReport(SelectedReport);
    }

    /// <summary>
    /// Replaces the preview with a new viewer for the report's format; a format without a
    /// registered viewer leaves the preview empty.
    /// </summary>
    private void ShowReport(ReportContainer aReport)
    {
      if (aReport == _ShownReport)
        return;
      ClearReportView();
      _ShownReport = aReport;
      if (aReport == null)
        return;
      BaseReportView view = aReport.CreateReportView();
      if (view != null)
      {
        view.Dock = DockStyle.Fill;
        _PanelView.Controls.Add(view);
        _ReportView = view;
        aReport.SetViewBy(view);
      }
    }

    private void ClearReportView()
    {
      if (_ReportView != null)
      {
        _PanelView.Controls.Remove(_ReportView);
        _ReportView.Dispose();
        _ReportView = null;
      }
      _ShownReport = null;
    }

    private void DeleteSelectedReport()
    {
      ReportContainer report = SelectedReport;
      if (report != null)
      {
        ClearReportView();
        report.DeleteReport();
      }
    }

    private void ReportsView_KeyDown(object sender, KeyEventArgs e)
    {
      if (e.KeyCode == Keys.Delete)
      {
        DeleteSelectedReport();
        e.Handled = true;
      }
    }

    private void ReportsMenu_Opening(object sender, System.ComponentModel.CancelEventArgs e)
    {
      _MenuPrint.Enabled = _ReportView != null;
      _MenuPrintAll.Enabled = _ReportView != null;
      _MenuDelete.Enabled = SelectedReport != null;
    }

    private void MenuPrint_Click(object sender, EventArgs e)
    {
      if (_ReportView != null)
        _ReportView.PrintDialog();
    }

    private void MenuPrintAll_Click(object sender, EventArgs e)
    {
      if (_ReportView != null)
        _ReportView.PrintAll();
    }

    private void MenuDelete_Click(object sender, EventArgs e)
    {
      DeleteSelectedReport();
    }
  }
}
