using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Zenrilin.TextReport;

namespace Tortadex.SharedItems.TextReports
{
    /// <summary>
    /// The list of text reports (newest first: title, line count, start time, result level, result
    /// text; the rows are kept up to date by their <see cref="ContainerTextReportView"/>) with the
    /// selected report's <see cref="UcTextReportView"/> under it. Hosted by FormTextReportsView or
    /// WorkTabTextReportsView.
    /// </summary>
    public class UcGlobalTextReportsContainer : UserControl
    {
        private readonly SplitContainer splitContainer;
        private readonly ListView listReports;
        private readonly Panel panelView;
        private readonly List<ContainerTextReportView> _Reports = new List<ContainerTextReportView>();

        public UcGlobalTextReportsContainer()
        {
            listReports = new ListView();
            listReports.Name = "listReports";
            listReports.View = View.Details;
            listReports.FullRowSelect = true;
            listReports.HideSelection = false;
            listReports.MultiSelect = false;
            listReports.Dock = DockStyle.Fill;
            listReports.Columns.Add("Title", 260);
            listReports.Columns.Add("Lines", 60, HorizontalAlignment.Right);
            listReports.Columns.Add("Started", 130);
            listReports.Columns.Add("Result", 80);
            listReports.Columns.Add("Result text", 300);
            listReports.SelectedIndexChanged += listReports_SelectedIndexChanged;

            panelView = new Panel();
            panelView.Name = "panelView";
            panelView.Dock = DockStyle.Fill;

            splitContainer = new SplitContainer();
            splitContainer.Name = "splitContainer";
            splitContainer.Size = new System.Drawing.Size(600, 450);
            splitContainer.Dock = DockStyle.Fill;
            splitContainer.Orientation = Orientation.Horizontal;
            splitContainer.SplitterDistance = 150;
            splitContainer.Panel1.Controls.Add(listReports);
            splitContainer.Panel2.Controls.Add(panelView);

            Name = "UcGlobalTextReportsContainer";
            Size = new System.Drawing.Size(600, 450);
            Controls.Add(splitContainer);
        }

        /// <summary>
        /// The container shown now (TextReportsManager keeps it); null while no text reports view
        /// is open.
        /// </summary>
        public static UcGlobalTextReportsContainer Instance
        {
            get { return TextReportsManager.GlobalTextReportsContainer; }
        }

        /// <summary>
        /// Adds a row and a view for the report, selects it and returns its container.
        /// </summary>
        public ContainerTextReportView CreateNewReportView(ITextReportProvider aReportProvider)
        {
            var report = new ContainerTextReportView(aReportProvider, listReports);
            _Reports.Add(report);
            report.Select();
            return report;
        }

        /// <summary>
        /// The hosting form or work tab closed: the report views are released and the manager
        /// forgets this container.
        /// </summary>
        public void ViewClosed()
        {
            panelView.Controls.Clear();
            foreach (var report in _Reports)
                report.Dispose();
            _Reports.Clear();
            listReports.Items.Clear();
            if (TextReportsManager.GlobalTextReportsContainer == this)
                TextReportsManager.ClearGlobalTextReportsContainer();
        }

        private void listReports_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (listReports.SelectedItems.Count == 0)
                return;
            var report = listReports.SelectedItems[0].Tag as ContainerTextReportView;
            if (report == null || panelView.Controls.Contains(report.TextReportView))
                return;
            panelView.Controls.Clear();
            panelView.Controls.Add(report.TextReportView);
        }
    }
}
