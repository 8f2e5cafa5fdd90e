/*
 * Edits an image filter item in one of two modes, a C#-highlighted script editor or a filter
 * settings control, each beside a preview pane, and tests the current content by asking the
 * project for a thumbnail and an info document on a background thread. Each relevant edit starts a
 * countdown: a one-shot timer ticks once a second, updates the status caption and, on its last
 * tick, signals an event that a permanent wait thread turns into a test start. Only one test
 * thread runs at a time, and a request made meanwhile is kept in _TestRequested and replayed by
 * the finishing test. Timer counters and the test thread reference are shared under
 * _TestFilterLocker, and all UI access is marshalled to the UI thread. When the handle is
 * destroyed, the work is cancelled and the editor waits briefly before aborting the test thread.
 */
#region Using directives

using DevExpress.XtraBars;
using EasyWeb.Client.Components;
using EasyWeb.Client.Components.TextEditor;
using EasyWeb.Client.Standard.Editors.ImageFilterItem.EditorWorkTab.Parts;
using EasyWeb.Interfaces;
using Tortadex.Application;
using Tortadex.SharedItems;
using Tortadex.SharedItems.TextReports;
using System;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Timers;
using System.Windows.Forms;
using System.Xml.Linq;
using System.Xml.XPath;
using Zenrilin;
using Zenrilin.Xml;
using Timer = System.Timers.Timer;

#endregion

namespace EasyWeb.Client.Standard.Editors.ImageFilterItem.EditorWorkTab
{
    public partial class Editor_ImageFilter : EditorControlProjectItemBase
    {
        // Read-only fields

        #region Read-only fields

        private readonly object _TestFilterLocker = new object();

        #endregion

        // Instance members

        // Constructors and destructor

        #region Contructors and destructor

        public Editor_ImageFilter()
        {
            // Must run first: the timer configured next is the instance that the designer code
            // assigns to _TestPartialTimer.
            InitializeComponent();
            InitializeAsyncStuffs();
        }

        private void InitializeAsyncStuffs()
        {
            // One-shot firing means each Start yields exactly one tick; TestPartialTimer_Elapsed
            // restarts the timer for every further tick.
            _TestPartialTimer.AutoReset = false;
            // Replaces the designer's 10000 ms so that one tick is one second of countdown.
            _TestPartialTimer.Interval = cPartialTimer_IntervalValue;
            _TestPartialTimer.Elapsed += TestPartialTimer_Elapsed;
            // This thread lives as long as the process, blocked on _TestMainTimerElapsed; as a
            // background thread it does not keep the process alive.
            new Thread(TestMainTimerElapsedWaitMethod) {IsBackground = true}.Start();
        }

        #endregion

        /// <summary>
        /// Countdown lengths are counted in ticks of the partial timer, that is, in seconds.
        /// </summary>
        private const byte cMainTimer_MinimumInterval = 2;
        private const byte cMainTimer_MaximumInterval = 10;
        private const uint cPartialTimer_IntervalValue = 1000;
        /// <summary>
        /// Saved preview width from the state store; zero means none was saved.
        /// </summary>
        private int _PreviewControlWidth;

        // User's read-only fields

        #region User's read-only fields

        private int PreviewControlWidth
        {
            get
            {
                // With Width 900 the default is 33 * 900 / 100 = 297 pixels.
                int defContentSize = rDefault_PreviewControlWidthPercent * Width / 100;
                int result = _PreviewControlWidth == 0 ? defContentSize : _PreviewControlWidth;
                // A saved width that leaves less than 100 pixels for the editor falls back to the
                // default; for example, Width 900 with a saved 850 leaves 50, so the result is
                // 297.
                if (Width - result < 100)
                    result = defContentSize;
                return result;
            }
        }

        private int rDefault_PreviewControlWidthPercent = 33;

        #endregion

        // User's instance fields

        #region User's instance fields

        private volatile bool _TestRequested;
        /// <summary>
        /// Time the last test started; StartTestTimer shortens the first countdown by the seconds
        /// since then.
        /// </summary>
        private DateTime _TimerRestartDateTimeRequest = DateTime.Now;
        /// <summary>
        /// Non-signalled while a test thread runs; StopAsynchronousOperations waits on it during
        /// teardown.
        /// </summary>
        private readonly ManualResetEvent _TestFilterThreadFinished = new ManualResetEvent(false);
        private Thread _TestFilterThread;
        /// <summary>
        /// Set only at teardown; every stage of the timer and the test checks it and stops.
        /// </summary>
        private volatile bool _TestFilterThreadCancelled;
        /// <summary>
        /// Countdown state under _TestFilterLocker: whether the timer runs, the ticks elapsed, and
        /// the tick count at which the test fires.
        /// </summary>
        private bool _RefreshTimerIsRunning;
        private byte _RefreshTimerCounter;
        private byte _RefreshTimerCountActual;

        #endregion

        // User's instance methods

        #region User's instance methods

        protected override void InternalDataLoad()
        {
            base.InternalDataLoad();

            // The item's data file is stored under the empty name; a text/plain MIME selects
            // script mode, and anything else, including no file, selects filter mode.
            var _File = ItemData.Files[string.Empty];
            if (_File != null && string.Compare(_File.Mime, "text/plain") == 0)
            {
                // WinForms docks controls from the highest child index down, so panelTop docks
                // right first, the splitter next to it, and panelContent fills the remainder.
                Controls.SetChildIndex(panelContent, 0);
                Controls.SetChildIndex(splitter1, 1);
                Controls.SetChildIndex(panelTop, 2);
                panelTop.Dock = DockStyle.Right;
                splitter1.Dock = DockStyle.Right;
                splitter1.Cursor = Cursors.VSplit;
                panelContent.Dock = DockStyle.Fill;
                panelContent.MaximumSize = new Size(0, 0);
                panelContent.MinimumSize = new Size(0, 0);
                var scriptEditor = new TextEditorControl {Content = string.Empty, HighlightParser = "C#"};
                scriptEditor.ContentChanged += scriptEditor_ContentChanged;
                scriptEditor.Leave += scriptEditor_Leave;
                scriptEditor.Dock = DockStyle.Fill;
                panelContent.Controls.Add(scriptEditor);
                scriptEditor.Content = _File.DataAsString;
                // The first test runs at once when loading, with no countdown.
                StartTestFilter();
            }
            else
            {
                // The reverse order docks panelContent left at a fixed width, puts the splitter
                // beside it, and lets the preview fill the rest.
                Controls.SetChildIndex(panelTop, 0);
                Controls.SetChildIndex(splitter1, 1);
                Controls.SetChildIndex(panelContent, 2);
                panelTop.Dock = DockStyle.Fill;
                splitter1.Dock = DockStyle.Left;
                splitter1.Cursor = Cursors.Default;

                var scrollBarWidth = SystemInformation.VerticalScrollBarWidth;

                panelContent.Dock = DockStyle.Left;
                // Min and max are equal, which pins the width to 720 pixels plus room for a
                // vertical scroll bar.
                panelContent.MaximumSize = new Size(720 + scrollBarWidth, 0);
                panelContent.MinimumSize = new Size(720 + scrollBarWidth, 0);
                panelContent.AutoScroll = true;

                var imageFilter = new UcImageFilter {Dock = DockStyle.Fill};
                imageFilter.ContentChanged += imageFilter_ContentChanged;
                panelContent.Controls.Add(imageFilter);
                imageFilter.Content = _File != null ? _File.DataAsString : string.Empty;
                StartTestFilter();
            }
        }

        protected override void InternalDataSave()
        {
            // The control that InternalDataLoad created decides the MIME written, matching the
            // mapping in GetUcContentAndMime.
            var scriptEditor = panelContent.Controls.OfType<TextEditorControl>().SingleOrDefault();
            if (scriptEditor != null)
                ItemData.Files.SetFile(string.Empty, scriptEditor.Content, "text/plain");
            else
            {
                var imageFilter = panelContent.Controls.OfType<UcImageFilter>().SingleOrDefault();
                if (imageFilter != null)
                    ItemData.Files.SetFile(string.Empty, imageFilter.Content, "text/xml");
            }
            base.InternalDataSave();
        }

        private void scriptEditor_ContentChanged(ITextContentEditor aSender)
        {
            // Typing only marks the item modified; the test countdown starts when focus leaves the
            // script editor.
            IsModifiedSet();
        }

        private void scriptEditor_Leave(object sender, EventArgs e)
        {
            IsModifiedSet();
            StartTestTimer();
        }

        private void imageFilter_ContentChanged(bool aRefreshImage)
        {
            IsModifiedSet();
            // Only changes that the filter control flags as affecting the image restart the
            // countdown.
            if (aRefreshImage)
                StartTestTimer();
        }

        private void barButtonTest_ItemClick(object sender, ItemClickEventArgs e)
        {
            // While a test is running StartTestFilter returns false, and the flag makes the
            // running test start another when it finishes.
            _TestRequested = !StartTestFilter();
        }

        /// <summary>
        /// Replaced in InitializeComponent by the designer-created timer.
        /// </summary>
        private Timer _TestPartialTimer = new Timer();
        /// <summary>
        /// Auto-reset, so each Set releases exactly one wait in TestMainTimerElapsedWaitMethod.
        /// </summary>
        private readonly AutoResetEvent _TestMainTimerElapsed = new AutoResetEvent(false);

        private void StartTestTimer()
        {
            // Requests are ignored during load and save transactions and after teardown has begun.
            if (!InLoadTransaction && !InSaveTransaction && !_TestFilterThreadCancelled)
            {
                var requestTime = DateTime.Now;
                lock (_TestFilterLocker)
                {
                    if (!_RefreshTimerIsRunning)
                    {
                        var dateTimeDiff = requestTime - _TimerRestartDateTimeRequest;
                        // Countdown = 10 minus the seconds since the last test start, rounded up:
                        // an edit 3.2 s after a start gives 10 - 4 = 6 ticks; an edit more than 10
                        // s later would go negative, so the minimum of 2 is used instead.
                        _RefreshTimerCountActual = cMainTimer_MaximumInterval - (int) Math.Ceiling(dateTimeDiff.TotalSeconds) >= 0
                            ? (byte) (cMainTimer_MaximumInterval - (int) Math.Ceiling(dateTimeDiff.TotalSeconds))
                            : cMainTimer_MinimumInterval;

                        DisplayTimerValue(_RefreshTimerCountActual.ToString());
                    }
                    else
                    {
                        // A change during a running countdown keeps the remaining ticks but raises
                        // them to at least 2: target 6 with 5 elapsed leaves 1, so the target
                        // becomes 2 and the counter 0. Clearing the flag lets the block below call
                        // Start again.
                        _RefreshTimerIsRunning = false;
                        if ((byte) Math.Max(0, _RefreshTimerCountActual - _RefreshTimerCounter) < cMainTimer_MinimumInterval)
                        {
                            _RefreshTimerCountActual = cMainTimer_MinimumInterval;
                            _RefreshTimerCounter = 0;
                        }
                        DisplayTimerValue((_RefreshTimerCountActual - _RefreshTimerCounter).ToString());
                    }
                    // Both branches leave the flag cleared, so Start runs here unless teardown
                    // began.
                    if (!_TestFilterThreadCancelled && !_RefreshTimerIsRunning)
                    {
                        _TestPartialTimer.Start();
                        _RefreshTimerIsRunning = true;
                    }
                }
            }
        }

        private void StopTestTimer()
        {
            lock (_TestFilterLocker)
            {
                _TestPartialTimer.Stop();
                _RefreshTimerIsRunning = false;
                // Resetting the counter makes the next countdown count from zero.
                _RefreshTimerCounter = 0;
            }
            // Called outside the lock; it only queues a BeginInvoke when off the UI thread.
            DisplayTimerValue();
        }

        private bool StartTestFilter()
        {
            lock (_TestFilterLocker)
            {
                // Only one test thread may exist at a time, though a finishing test may start its
                // successor; the reference is cleared in the thread's own finally block.
                if (_TestFilterThread != null && _TestFilterThread != Thread.CurrentThread)
                    return false;
                // Recorded so that the next countdown is shortened by the time elapsed since this
                // start.
                _TimerRestartDateTimeRequest = DateTime.Now;
                // A pending countdown is cancelled because the test is starting now; Monitor locks
                // are reentrant, so taking the lock again inside StopTestTimer is allowed.
                StopTestTimer();
                if (!_TestFilterThreadCancelled)
                {
                    _RefreshTimerCountActual = cMainTimer_MaximumInterval;
                    // The button stays disabled until the test thread finishes without starting a
                    // successor.
                    SetTestButtonEnabled(false);
                    // Reset before the thread starts, so a teardown wait also covers this new
                    // thread.
                    _TestFilterThreadFinished.Reset();
                    _TestFilterThread = new Thread(TestFilterThreadMethod);
                    _TestFilterThread.Start();
                }
            }
            // Returns true even when cancellation prevented a start, so callers do not record a
            // pending request.
            return true;
        }

        private void TestMainTimerElapsedWaitMethod()
        {
            // ReSharper disable once InconsistentlySynchronizedField
            while (true)
            {
                // Released by TestPartialTimer_Elapsed when a countdown reaches its target.
                _TestMainTimerElapsed.WaitOne();
                if (!_TestFilterThreadCancelled)
                {
                    DisplayTimerValue();
                    // If a test is already running, the flag makes that test start a new one when
                    // it completes.
                    if (!StartTestFilter())
                        _TestRequested = true;
                }
            }
            // ReSharper disable once FunctionNeverReturns
        }

        private void TestPartialTimer_Elapsed(object sender, EventArgs e)
        {
            lock (_TestFilterLocker)
            {
                // With a target of 6, ticks 1 to 5 show 5 down to 1 and restart the timer; tick 6
                // resets the counter and falls through. The running flag stays set until
                // StopTestTimer clears it.
                if (++_RefreshTimerCounter < _RefreshTimerCountActual)
                {
                    DisplayTimerValue((_RefreshTimerCountActual - _RefreshTimerCounter).ToString());
                    _TestPartialTimer.Start();
                    return;
                }
                _RefreshTimerCounter = 0;
            }

            // Signalled outside the lock; the wait thread then takes the lock itself in
            // StartTestFilter.
            _TestMainTimerElapsed.Set();
        }

        private void TestFilterThreadMethod()
        {
            // Declared outside the try so that the finally block can report whichever outcome was
            // reached.
            Exception exception = null;
            Image thumb = null;
            XDocument xDocInfo = null;

            try
            {
                // Общие действия.
                CommonOperations();

                // Получить информацию о загружаемом/редактируемом объекте.
                string content;
                string mime;
                // Control content is read on the UI thread through Invoke, because this runs on
                // the test thread.
                GetUcContentAndMime(out content, out mime);

                // Сформировать NamedDataFile с запрошенной версией загружаемых данных.
                var uploadedFile = new NamedDataFile(string.Empty, content, mime);

                /* Провести запрошенную генерацию на основании тестовых данных с переданными загружаемыми/редактируемыми данными. */
                var testResult = new NamedDataFiles(Project.Instance.VersionUploadDataTest(VersionEditContext.GuidVersion, new[] {uploadedFile}, new[] {"thumbnail", "info"}));
                // Checked after the project call returns, since teardown may have begun while it
                // ran.
                if (_TestFilterThreadCancelled)
                    return;

                // Декодирование полученных данных.
                // < info:
                try
                {
                    // A failure decoding the info document or the thumbnail is caught and reported
                    // like any other error; the thumbnail entry is optional.
                    xDocInfo = XDocument.Parse(testResult["info"].DataAsString);

                    var thumbnailInfo = testResult["thumbnail"];
                    if (thumbnailInfo != null)
                        using (var stream = thumbnailInfo.CreateDataStream())
                        using (var image = Image.FromStream(stream))
                            thumb = new Bitmap(image);
                }
                catch (Exception ex)
                {
                    exception = ex;
                }
                if (_TestFilterThreadCancelled)
                    return;
                // >

                // Все операции успешно завершены.
                var newEnabled = true;
                if (_TestRequested)
                    newEnabled = _TestRequested = !StartTestFilter();
                SetTestButtonEnabled(newEnabled);
            }
            catch (ThreadAbortException)
            {
                // An abort comes only from teardown after the cancel flag is set, so WriteResult
                // in the finally block returns without touching the UI.
                Thread.ResetAbort();
            }
            catch (Exception ex)
            {
                exception = ex;
            }
            finally
            {
                try
                {
                    // Both writers return immediately once cancellation is set, so an early return
                    // above reports nothing.
                    if (exception != null)
                        WriteError(exception);
                    else
                        WriteResult(thumb, xDocInfo);
                }
                finally
                {
                    // Unless a successor test was started, completion is signalled and the
                    // reference cleared even when writing the result throws, so teardown and
                    // later tests are never blocked.
                    if (_TestFilterThread == Thread.CurrentThread)
                    {
                        _TestFilterThreadFinished.Set();
                        _TestFilterThread = null;
                    }
                }
            }
        }

        private void CommonOperations()
        {
            if (txtError.InvokeRequired)
            {
                // Invoke is synchronous, so the preview is cleared and the request line written
                // before the project call begins.
                txtError.Invoke(new Action(CommonOperations));
                return;
            }
            pictureBoxPreview.Image = null;
            txtError.Visible = true;
            txtError.Report.Clear();
            txtError.Report.WriteLine();
            txtError.Report.WriteLine(string.Format(Lang_ImageRequest, DateTime.Now));
        }

        private void DisplayTimerValue(string aValue = null)
        {
            if (InvokeRequired)
            {
                // BeginInvoke queues the update without waiting, so callers on timer or test
                // threads, some holding _TestFilterLocker, do not block on the UI thread.
                BeginInvoke(new Action<string>(DisplayTimerValue), aValue);
                return;
            }
            // Null or empty clears the caption; any other value is formatted into the countdown
            // text.
            barInfoValue.Caption = string.IsNullOrEmpty(aValue) ? string.Empty : string.Format(Lang_RefreshTime, aValue);
        }

        private void SetTestButtonEnabled(bool aEnabled)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new Action<bool>(SetTestButtonEnabled), aEnabled);
                return;
            }
            barButtonTest.Enabled = aEnabled;
        }

        private void DisplaySizesValue(string aValue = null)
        {
            // Not marshalled; it is called only from WriteResult, which already runs on the UI
            // thread. The caption is shared with the countdown display.
            barInfoValue.Caption = string.IsNullOrEmpty(aValue) ? string.Empty : aValue;
        }

        private void GetUcContentAndMime(out string aContent, out string aMime)
        {
            if (InvokeRequired)
            {
                // Values written to the out parameters are read back from the args array after the
                // marshalled call.
                var args = new object[] {string.Empty, string.Empty};
                Invoke(new GetUcContentAndMimeDelegate(GetUcContentAndMime), args);
                aContent = (string) args[0];
                aMime = (string) args[1];
                return;
            }

            var scriptEditor = panelContent.Controls.OfType<TextEditorControl>().SingleOrDefault();
            if (scriptEditor != null)
            {
                aContent = scriptEditor.Content;
                aMime = "text/plain";
                return;
            }

            var imageFilter = panelContent.Controls.OfType<UcImageFilter>().SingleOrDefault();
            if (imageFilter != null)
            {
                aContent = imageFilter.Content;
                aMime = "text/xml";
                return;
            }

            // Reached only if neither editor control exists; the test thread catches it and shows
            // it through WriteError.
            throw new ApplicationException(string.Format(Lang_Error_InvalidComponent, typeof(TextEditorControl).FullName, typeof(UcImageFilter).FullName));
        }

        /// <summary>
        /// Needed because the Action types cannot declare out parameters.
        /// </summary>
        private delegate void GetUcContentAndMimeDelegate(out string a1, out string a2);

        private bool IsScriptEditorActive
        {
            // Script mode is recognised by the presence of the text editor in panelContent.
            get { return panelContent.Controls.OfType<TextEditorControl>().SingleOrDefault() != null; }
        }

        #endregion

        // User's static event handlers

        #region User's static event handlers

        private void WriteError(Exception ex)
        {
            // Checked before marshalling, so no Invoke is attempted during teardown.
            if (_TestFilterThreadCancelled)
                return;

            if (InvokeRequired)
            {
                // Synchronous, so the completion signal in the test thread's finally block follows
                // the display.
                Invoke(new Action<Exception>(WriteError), ex);
                return;
            }

            pictureBoxPreview.Visible = false;
            txtError.Visible = true;
            txtError.Clear();
            txtError.Report.WriteException(ex);
        }

        private void WriteResult(Image aThumb, XDocument aXDocInfo)
        {
            if (_TestFilterThreadCancelled)
                return;

            if (txtError.InvokeRequired)
            {
                txtError.Invoke(new Action<Image, XDocument>(WriteResult), aThumb, aXDocInfo);
                return;
            }

            // The XPath string() function yields an empty string when the node is absent, so
            // missing sections read as empty.
            string error_compile = Convert.ToString(aXDocInfo.XPathEvaluate("string(/object_info/script/error_compile)"));
            string error_thumb = Convert.ToString(aXDocInfo.XPathEvaluate("string(/object_info/thumbnail/error)"));
            string thumb_report = Convert.ToString(aXDocInfo.XPathEvaluate("string(/object_info/thumbnail/report_xml)"));

            if (aThumb != null)
            {
                txtError.Visible = false;
                pictureBoxPreview.Visible = true;
                pictureBoxPreview.Image = aThumb;
                // The preview box is sized 10 pixels larger than the thumbnail in each dimension.
                pictureBoxPreview.Width = aThumb.Width + 10;
                pictureBoxPreview.Height = aThumb.Height + 10;

                // Shown as -1 when the info document gives no original size.
                var originalWidth = -1;
                var originalHeight = -1;

                var resultWidth = aThumb.Width;
                var resultHeight = aThumb.Height;

                var xThumb = aXDocInfo.XPathSelectElement("/object_info/thumbnail");
                if (xThumb != null)
                {
                    originalWidth = xThumb.GetAttributeInt32("originalWidth", -1);
                    originalHeight = xThumb.GetAttributeInt32("originalHeight", -1);
                }

                // For example, a 1920x1080 source reduced to 320x180 fills the resize text with
                // 1920, 1080, 320 and 180.
                DisplaySizesValue(string.Format(Lang_ImageResize, originalWidth, originalHeight, resultWidth, resultHeight));

                return;
            }

            txtError.Visible = true;
            txtError.Clear();

            // Messages appear in order: thumbnail error, compile errors, then the draw report.
            if (!String.IsNullOrEmpty(error_compile) || !String.IsNullOrEmpty(error_thumb) || !String.IsNullOrEmpty(thumb_report))
            {
                if (!String.IsNullOrEmpty(error_thumb))
                {
                    txtError.SetReportTextPlain(error_thumb);
                    txtError.Report.WriteLine();
                    txtError.Report.WriteLine();
                }

                if (!String.IsNullOrEmpty(error_compile))
                {
                    txtError.Report.WriteLine();
                    txtError.Report.WriteLine(Lang_ErrorList);
                    txtError.Report.WriteLine(error_compile);
                    txtError.Report.WriteLine();
                    txtError.Report.WriteLine();
                }

                if (!String.IsNullOrEmpty(thumb_report))
                {
                    txtError.Report.Write(Lang_DrawReport);
                    txtError.Report.WriteLine();

                    // The report arrives as XML text and is loaded into the report view.
                    var xDocument = XElement.Parse(thumb_report);
                    txtError.Report.LoadFromXml(xDocument);
                    txtError.Report.WriteLine();
                }
            }
            else
                txtError.Report.WriteLine(Lang_UnknownError);
        }

        #endregion

        // Event handlers

        #region Event handlers

        private void Editor_ImageFilter_KeyUp(object sender, KeyEventArgs e)
        {
            // F5 behaves like the Test button, including recording a request while a test runs.
            if (e.KeyCode == Keys.F5)
                _TestRequested = !StartTestFilter();
        }

        private void Editor_ImageFilter_OnStateRead(StateReadWriteEventArgs e)
        {
            // Zero means nothing was saved, which makes PreviewControlWidth use the default
            // percentage.
            _PreviewControlWidth = e.StateReadWrite.ReadInt("Layout", "PreviewControlWidth", 0);
        }

        private void Editor_ImageFilter_OnStateWrite(StateReadWriteEventArgs e)
        {
            // Saved only in script mode, where panelTop is the right-docked preview whose width
            // the user sets.
            if (IsScriptEditorActive)
                e.StateReadWrite.Write("Layout", "PreviewControlWidth", panelTop.Width);
        }

        #endregion

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            if (!TortadexApplication.DesignMode)
            {
                // At run time this replaces the controller assigned from moduleIndex in
                // InitializeComponent with the shared instance.
                barManager.Controller = SharedResources.Instance.BarAndDockingControllerMain;
            }
        }

        private bool _FirstResize = true;

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            // Applied once, on the first resize in script mode, because PreviewControlWidth
            // depends on the editor's width.
            if (IsScriptEditorActive && _FirstResize)
            {
                _FirstResize = false;
                panelTop.Width = PreviewControlWidth;
            }
        }

        protected override void OnHandleDestroyed(EventArgs e)
        {
            // Stopped before the base class destroys the handle.
            StopAsynchronousOperations();

            base.OnHandleDestroyed(e);
        }

        private void StopAsynchronousOperations()
        {
            _TestPartialTimer.Stop();

            // The cancel flag makes the test thread skip all further UI work.
            _TestFilterThreadCancelled = true;
            var attempt = 10;
            // Waits up to 11 times 100 ms, pumping messages between waits so that an Invoke from
            // the test thread can complete; if the thread still has not finished, it is aborted
            // under the lock.
            while (!_TestFilterThreadFinished.WaitOne(100) && --attempt >= 0)
                Application.DoEvents();
            if (attempt < 0)
                lock (_TestFilterLocker)
                    if (_TestFilterThread != null)
                        _TestFilterThread.Abort();
        }
    }
}
