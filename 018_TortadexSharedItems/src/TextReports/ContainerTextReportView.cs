/*
 * Binds one text report view to a row in a reports ListView and keeps that row's columns in step
 * with the report. The constructor builds the view for the given provider, inserts the row at the
 * top and subscribes to the report's title, result, command and done events. Each handler writes
 * through a property whose setter updates one column, and three of them also refresh the global
 * reports container and pump the message loop. Dispose releases the view and removes those
 * handlers.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Zenrilin;
using Zenrilin.TextReport;
using Zenrilin.BatchLogger;

namespace Tortadex.SharedItems.TextReports
{
    public class ContainerTextReportView : IDisposable
    {

        /// <summary>
        /// Gets the text report view.
        /// </summary>
        /// <value>The text report view.</value>
        public UcTextReportView TextReportView { get { return _TextReportView; } }

        /// <summary>
        /// The title is the row's own text, which is column 0.
        /// </summary>
        public string ReportTitle
        {
            get { return _ReportTitle; }
            set { _ReportTitle = value; _ListViewItem.Text = value; }
        }
        private string _ReportTitle = string.Empty;

        public DateTime StartAt
        {
            get { return _StartAt; }
            // Column 2 shows the value through string.Format, so it uses the current culture's
            // default date and time format.
            set { _StartAt = value; _ListViewItem.SubItems[2].Text = string.Format("{0}", value); }
        }
        private DateTime _StartAt = DateTime.Now;

        public string ResultText
        {
            get { return _ResultText; }
            set { _ResultText = value; _ListViewItem.SubItems[4].Text = value; }
        }
        private string _ResultText = string.Empty;

        /// <summary>
        /// Gets or sets the report result level.
        /// </summary>
        /// <value>The report result level.</value>
        public BatchLogLevel? ResultLevel
        {
            get { return _ResultLevel; }
            set
            {
                _ResultLevel = value;
                string lLevelString = string.Empty;
                // A null level clears column 3 to an empty string instead of leaving the previous
                // level shown.
                if (value.HasValue)
                {
                    lLevelString = BatchLogLevelUtils.GetResultLevelString(_ResultLevel.Value);
                }
                _ListViewItem.SubItems[3].Text = lLevelString;
            }

        }
        private BatchLogLevel? _ResultLevel = null;

        /// <summary>
        /// Gets or sets the lines count.
        /// </summary>
        /// <value>The lines count.</value>
        public int LinesCount { get { return _LinesCount; } set { _LinesCount = value; _ListViewItem.SubItems[1].Text = string.Format("{0}", _LinesCount); }}
        private int _LinesCount;

        /// <summary>
        /// Selects this item from list of all reports.
        /// </summary>
        public void Select()
        {
            _ListViewItem.Selected = true;
        }


        private readonly ListViewItem _ListViewItem;
        private readonly UcTextReportView _TextReportView;
        public ContainerTextReportView(ITextReportProvider aReportProvider, ListView aReportsView)
        {
            _TextReportView = new UcTextReportView();
            _TextReportView.TextReportProvider = aReportProvider;
            _TextReportView.Dock = DockStyle.Fill;

            // Inserting at index 0 puts the newest report at the top of the list; the text stays
            // empty until ReportTitle is set.
            _ListViewItem = aReportsView.Items.Insert(0, "");

            // These four additions create SubItems 1 to 4, which the setters index directly (lines
            // count, start time, level, result text), so their order must match. The initial
            // values are 0 lines, the construction-time StartAt, no level and an empty result.
            _ListViewItem.SubItems.Add(string.Format("{0}", LinesCount));
            _ListViewItem.SubItems.Add(string.Format("{0}", StartAt));
            _ListViewItem.SubItems.Add(string.Empty);
            _ListViewItem.SubItems.Add(ResultText);

            // The row's Tag points back to this object, so code that only has the ListViewItem can
            // reach the report container.
            _ListViewItem.Tag = this;

            _TextReportView.Report.TitleTextChanged += new TitleTextChangedHandler(TitleTextChangedHandler_Event);
            _TextReportView.Report.ResultTextChanged += new ResultTextChangedHandler(ResultTextChangedHandler_Event);
            _TextReportView.Report.TextReportProcessCommands += new TextReportProcessCommandsHandler(Report_TextReportProcessCommands);
            _TextReportView.Report.OnReportDone += new OnReportDoneHandler(Report_OnReportDone);
        }

        private void Report_OnReportDone(BatchLogLevel aResultLevel, string aResultText)
        {
            ResultLevel = aResultLevel;
            ResultText = aResultText;
        }

        private void TitleTextChangedHandler_Event(string aText)
        {
            ReportTitle = aText;
            UcGlobalTextReportsContainer.Instance.Update();
            // DoEvents processes pending window messages, including repaints, before the handler
            // returns, so the updated row becomes visible while the report is still running.
            System.Windows.Forms.Application.DoEvents();
        }

        private void ResultTextChangedHandler_Event(string aText)
        {
            ResultText = aText;
            UcGlobalTextReportsContainer.Instance.Update();
            System.Windows.Forms.Application.DoEvents();
        }


        #region IDisposable Members

        public void Dispose()
        {
            if (!_Disposed)
            {
                _TextReportView.Dispose();
                _Disposed = true;
                // Removing with a new delegate instance works because delegates compare equal when
                // their target and method match.
                _TextReportView.Report.TitleTextChanged -= new TitleTextChangedHandler(TitleTextChangedHandler_Event);
                _TextReportView.Report.ResultTextChanged -= new ResultTextChangedHandler(ResultTextChangedHandler_Event);
                _TextReportView.Report.TextReportProcessCommands -= new TextReportProcessCommandsHandler(Report_TextReportProcessCommands);
                _TextReportView.Report.OnReportDone -= new OnReportDoneHandler(Report_OnReportDone);
            }
        }
        private bool _Disposed;
        #endregion

        private void Report_TextReportProcessCommands(TextReportCommand[] aCommands)
        {
            if (_TextReportView != null)
            {
                // Column 1 shows the report's ChangesCounter after each batch of commands, not a
                // count of the commands in this batch.
                LinesCount = _TextReportView.Report.ChangesCounter;
            }
            UcGlobalTextReportsContainer.Instance.Update();
            System.Windows.Forms.Application.DoEvents();
        }
    }
}
