using System;
using System.Drawing;
using System.Windows.Forms;
using Zenrilin;
using Zenrilin.BatchLogger;
using Zenrilin.TextReport;

namespace Tortadex.SharedItems.TextReports
{
    /// <summary>
    /// Shows one text report while it runs: its title, its output text (kept scrolled to the end)
    /// and, once set, its result level and text. It follows the events of the
    /// <see cref="TextReportProvider"/>; until one is given it shows a report of its own, which the
    /// owner writes through <see cref="Report"/>.
    /// </summary>
    public class UcTextReportView : UserControl
    {
        private readonly Label labelTitle;
        private readonly TextBox textOutput;
        private readonly Label labelResult;
        private ITextReportProvider _TextReportProvider;

        public UcTextReportView()
        {
            labelTitle = new Label();
            labelTitle.Name = "labelTitle";
            labelTitle.Dock = DockStyle.Top;
            labelTitle.Height = 22;
            labelTitle.TextAlign = ContentAlignment.MiddleLeft;
            labelTitle.AutoEllipsis = true;
            labelTitle.Font = new Font(Font, FontStyle.Bold);

            textOutput = new TextBox();
            textOutput.Name = "textOutput";
            textOutput.Dock = DockStyle.Fill;
            textOutput.Multiline = true;
            textOutput.ReadOnly = true;
            textOutput.WordWrap = false;
            textOutput.ScrollBars = ScrollBars.Both;
            textOutput.BackColor = SystemColors.Window;
            textOutput.Font = new Font(FontFamily.GenericMonospace, 9F);

            labelResult = new Label();
            labelResult.Name = "labelResult";
            labelResult.Dock = DockStyle.Bottom;
            labelResult.Height = 22;
            labelResult.TextAlign = ContentAlignment.MiddleLeft;
            labelResult.AutoEllipsis = true;

            SuspendLayout();
            Controls.Add(textOutput);
            Controls.Add(labelResult);
            Controls.Add(labelTitle);
            Name = "UcTextReportView";
            Size = new Size(600, 300);
            ResumeLayout(false);

            TextReportProvider = new TextReport(false);
        }

        /// <summary>
        /// The report shown; setting it shows its present state and follows its changes.
        /// </summary>
        public ITextReportProvider TextReportProvider
        {
            get { return _TextReportProvider; }
            set
            {
                if (_TextReportProvider == value)
                    return;
                Unsubscribe();
                _TextReportProvider = value;
                if (_TextReportProvider != null)
                {
                    _TextReportProvider.TextReportProcessCommands += Provider_TextReportProcessCommands;
                    _TextReportProvider.TextReportProcessReset += Provider_TextReportProcessReset;
                    _TextReportProvider.TitleTextChanged += Provider_TitleTextChanged;
                    _TextReportProvider.ResultTextChanged += Provider_ResultTextChanged;
                    _TextReportProvider.ResultLevelChanged += Provider_ResultLevelChanged;
                    _TextReportProvider.OnReportDone += Provider_OnReportDone;
                }
                RefreshAll();
            }
        }

        /// <summary>
        /// The report shown (the same as <see cref="TextReportProvider"/>), to read and write; it
        /// stays readable after the view is disposed. Null while the report shown is no
        /// <see cref="TextReportBase"/>.
        /// </summary>
        public TextReportBase Report
        {
            get { return _TextReportProvider as TextReportBase; }
        }

        /// <summary>
        /// Empties the report shown (its lines and done state).
        /// </summary>
        public void Clear()
        {
            if (Report != null)
                Report.Reset();
        }

        /// <summary>
        /// Shows the text, line by line, as the whole output of the report shown; later writes to
        /// <see cref="Report"/> follow it.
        /// </summary>
        public void SetReportTextPlain(string aText)
        {
            var report = Report;
            if (report == null)
                return;
            report.Reset();
            if (string.IsNullOrEmpty(aText))
                return;
            foreach (string line in aText.Replace("\r\n", "\n").Split('\n'))
                report.WriteLine(line);
        }

        private void Unsubscribe()
        {
            if (_TextReportProvider == null)
                return;
            _TextReportProvider.TextReportProcessCommands -= Provider_TextReportProcessCommands;
            _TextReportProvider.TextReportProcessReset -= Provider_TextReportProcessReset;
            _TextReportProvider.TitleTextChanged -= Provider_TitleTextChanged;
            _TextReportProvider.ResultTextChanged -= Provider_ResultTextChanged;
            _TextReportProvider.ResultLevelChanged -= Provider_ResultLevelChanged;
            _TextReportProvider.OnReportDone -= Provider_OnReportDone;
        }

        /// <summary>
        /// The report's events may come from a worker thread; the view is updated on its own.
        /// </summary>
        private void RunOnUiThread(Action aAction)
        {
            if (IsDisposed)
                return;
            if (InvokeRequired)
                BeginInvoke(aAction);
            else
                aAction();
        }

        private void RefreshAll()
        {
            RefreshTitle();
            RefreshOutput();
            RefreshResult();
        }

        private void RefreshTitle()
        {
            labelTitle.Text = _TextReportProvider == null ? string.Empty : _TextReportProvider.TitleText;
        }

        private void RefreshOutput()
        {
            textOutput.Text = _TextReportProvider == null ? string.Empty : _TextReportProvider.GetOutputText();
            textOutput.SelectionStart = textOutput.TextLength;
            textOutput.ScrollToCaret();
        }

        private void RefreshResult()
        {
            if (_TextReportProvider == null || (!_TextReportProvider.IsReportDone && string.IsNullOrEmpty(_TextReportProvider.ResultText)))
            {
                labelResult.Text = string.Empty;
                labelResult.ForeColor = ForeColor;
                return;
            }
            BatchLogLevel level = _TextReportProvider.ResultLevel;
            labelResult.Text = BatchLogLevelUtils.GetResultLevelString(level) + ": " + _TextReportProvider.ResultText;
            switch (level)
            {
                case BatchLogLevel.Success:
                    labelResult.ForeColor = Color.DarkGreen;
                    break;
                case BatchLogLevel.Warning:
                    labelResult.ForeColor = Color.DarkOrange;
                    break;
                default:
                    labelResult.ForeColor = Color.Red;
                    break;
            }
        }

        private void Provider_TextReportProcessCommands(TextReportCommand[] aCommands)
        {
            RunOnUiThread(RefreshOutput);
        }

        private void Provider_TextReportProcessReset()
        {
            RunOnUiThread(RefreshAll);
        }

        private void Provider_TitleTextChanged(string aText)
        {
            RunOnUiThread(RefreshTitle);
        }

        private void Provider_ResultTextChanged(string aText)
        {
            RunOnUiThread(RefreshResult);
        }

        private void Provider_ResultLevelChanged(BatchLogLevel aResultLevel)
        {
            RunOnUiThread(RefreshResult);
        }

        private void Provider_OnReportDone(BatchLogLevel aResultLevel, string aResultText)
        {
            RunOnUiThread(RefreshResult);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                Unsubscribe();
            base.Dispose(disposing);
        }
    }
}
