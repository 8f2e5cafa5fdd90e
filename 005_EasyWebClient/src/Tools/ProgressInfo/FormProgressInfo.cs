/*
 * Shows a top-most progress window without a control box for one or several upload or download
 * actions, and keeps it responsive while work runs on the same thread. Each progress update
 * refreshes the labels and calls RefreshView, which repaints and pumps pending messages. While
 * those messages are pumped, PreFilterMessage drops keyboard and mouse input unless it targets
 * this form, its abort button or a control in AllowedControlsInMessageFilter. The filter is
 * registered in Init and removed in Dispose. The abort button and closing the form both raise
 * OnUserCancelAction. For multiple actions, the overall bar shows the sizes of the finished
 * actions plus the position in the current one.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Zenrilin.Windows.Forms;
using System.Linq;

namespace EasyWeb.Client.Tools.ProgressInfo
{
    /// <summary>
    /// Used to show progress info form in parent process context.
    /// </summary>
    /// <remarks>
    /// Is based on Message filter (IMessageFilter) for allow clicking on Abort button.
    /// </remarks>
    public class FormProgressInfo : Form, IProgressInfo, IMessageFilter
    {
        /// <summary>
        /// Actions set by SetMultiActions; null whenever single-action mode is active.
        /// </summary>
        private ProgressInfoItem[] _Files;
        /// <summary>
        /// Zero-based index into _Files of the action now shown; RefreshPositionInfo displays it
        /// one-based.
        /// </summary>
        private int _FilePosition;
        /// <summary>
        /// Sum of Size over the actions before _FilePosition, used as the offset for the overall
        /// bar.
        /// </summary>
        private int _PrevFilesSizeSum;
        
        #region message filter constants
        
        private const int WM_PAINT = 0x000F;
        
        private const int WM_KEYFIRST = 0x0100;
        private const int WM_KEYDOWN = 0x0100;
        private const int WM_KEYUP = 0x0101;
        private const int WM_CHAR = 0x0102;
        private const int WM_DEADCHAR = 0x0103;
        private const int WM_SYSKEYDOWN = 0x0104;
        private const int WM_SYSKEYUP = 0x0105;
        private const int WM_SYSCHAR = 0x0106;
        private const int WM_SYSDEADCHAR = 0x0107;
        
        /// <summary>
        /// Mouse messages run contiguously from WM_MOUSEFIRST to WM_MOUSEWHEEL, which
        /// PreFilterMessage matches as offsets 0 through 10.
        /// </summary>
        private const int WM_MOUSEFIRST = 0x0200;
        private const int WM_MOUSEMOVE = 0x0200;
        private const int WM_LBUTTONDOWN = 0x0201;
        private const int WM_LBUTTONUP = 0x0202;
        private const int WM_LBUTTONDBLCLK = 0x0203;
        private const int WM_RBUTTONDOWN = 0x0204;
        private const int WM_RBUTTONUP = 0x0205;
        private const int WM_RBUTTONDBLCLK = 0x0206;
        private const int WM_MBUTTONDOWN = 0x0207;
        private const int WM_MBUTTONUP = 0x0208;
        private const int WM_MBUTTONDBLCLK = 0x0209;
        private const int WM_MOUSEWHEEL = 0x020A;

        #endregion

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button btn_Abort;
        private System.Windows.Forms.Label label_InfoText;
        private System.Windows.Forms.Panel panelInfoTop;
        private System.Windows.Forms.PictureBox pictureBoxProgressType;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label_PositionInfo;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label_FileName;
        private System.Windows.Forms.Label label_ProgressCountText;
        private System.Windows.Forms.ProgressBar progressBarFile;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel_MultiFiles;
        private System.Windows.Forms.ProgressBar progressBarAll;
        private System.Windows.Forms.Label label_PositionInfoAll;
        private System.Windows.Forms.Label label_ActionsProgressCountText;
        private System.Windows.Forms.PictureBox pictureBoxPreview;
        private Zenrilin.Windows.Forms.LocalizableStringsControl localizable;
        private Zenrilin.Windows.Forms.LocalizableString Lang_Upload;
        private Zenrilin.Windows.Forms.LocalizableString Lang_UploadBytes;
        private Zenrilin.Windows.Forms.LocalizableString Lang_DownloadBytes;
        private Zenrilin.Windows.Forms.LocalizableString Lang_DownloadFileBytes;
        private Zenrilin.Windows.Forms.LocalizableString Lang_Download;


        /// <summary>
        /// Builds the controls and fills the position labels; the message filter is not registered
        /// until Init.
        /// </summary>
        public FormProgressInfo()
        {
            // Starts empty so callers can add allowed controls; IsInAllowedControls also accepts a null list.
            AllowedControlsInMessageFilter = new List<Control>();
            // Must run before RefreshPositionInfo, which reads the progress bars and labels it
            // creates.
            InitializeComponent();
            RefreshPositionInfo();
        }


        #region 'Cancel' event
        public event UserCancelActionHandler OnUserCancelAction;
        private void DoCancel()
        {
            // Raising the event with no subscribers does nothing.
            if (OnUserCancelAction != null)
                OnUserCancelAction();
        }
        private void btn_Abort_Click(object sender, EventArgs e)
        {
            DoCancel();
        }
        #endregion


        #region position info
        /// <summary>
        /// Formats the per-file label as value / maximum and, in multi-action mode, the overall
        /// label, for example "( 2 / 3 )   180 / 350". It then sets the overall bar to file
        /// position plus _PrevFilesSizeSum and repaints.
        /// </summary>
        private void RefreshPositionInfo()
        {
            label_PositionInfo.Text = string.Format("{0} / {1}", this.progressBarFile.Value, this.progressBarFile.Maximum);
            if ((_Files != null) && (_Files.Length != 0))
            {
                label_PositionInfoAll.Text = string.Format("( {0} / {1} )   {2} / {3}", _FilePosition + 1, _Files.Length, progressBarAll.Value, progressBarAll.Maximum);
            }
            if (IsMultiActions)
            {
                // Example: with sizes 100, 200 and 50 and the second action at 80, the overall
                // value is 80 + 100 = 180 of 350.
                progressBarAll.Value = progressBarFile.Value + _PrevFilesSizeSum;
            }
            RefreshView();
        }
        /// <summary>
        /// Shrinks the form to 40 pixels so that AutoSize regrows it around whichever panels are
        /// visible, for example after panel_MultiFiles is shown or hidden.
        /// </summary>
        private void RefreshLayout()
        {
            Height = 40;
            AutoSize = true;
        }

        #endregion


        #region shared IProgressInfo
        /// <summary>
        /// Returns or defines controls that aren't ignored by the message handler
        /// </summary>
        /// <example>
        ///   // add file browse dialog coontrol into allowed controls
        ///   FormProgressInfo progressInfo = new FormProgressInfo();
        ///   progressInfo.AllowedControlsInMessageFilter.Add(openFileDialogUploadClientFile);
        ///   openFileDialogUploadClientFile.ShowDialog();
        /// </example>
        public IList<Control> AllowedControlsInMessageFilter { get; set; }
        /// <summary>
        /// Initializes form.
        /// </summary>
        /// <param name="aTitleText"></param>
        public void Init(string aTitleText)
        {
            // before opening form
            Application.AddMessageFilter(this);

            // The per-file bar is reset before the title and labels are drawn, so a reused form
            // starts at zero.
            RefreshLayout();
            progressBarFile.Value = 0;

            var text = label_InfoText;
            text.Text = aTitleText;

            RefreshPositionInfo();
            // Shown modeless, so the caller keeps running and drives updates through Position and
            // the other setters.
            Show();
        }
        public int Position
        {
            get
            {
                return progressBarFile.Value;
            }
            // ProgressBar rejects values outside its Minimum to Maximum range, so Maximum must
            // already have been set through SetActionInfo.
            set
            {
                progressBarFile.Value = value;
                RefreshPositionInfo();
            }
        }
        /// <summary>
        /// Sets title
        /// </summary>
        /// <param name="aText"></param>
        public void SetTextInfo(string aText)
        {
            label_InfoText.Text = aText;
        }
        /// <summary>
        /// Sets preview image.
        /// </summary>
        /// <param name="aImage"></param>
        public void SetImagePreview(Image aImage)
        {
            if (aImage != null)
            {
                pictureBoxPreview.Image = aImage;
                pictureBoxPreview.Visible = true;
                // With a preview, both labels lose 84 pixels to make room for the picture; the
                // else branch restores 396 and 228.
                label_FileName.Width = 312;
                label_PositionInfo.Width = 144;
            }
            else
            {
                pictureBoxPreview.Image = null;
                pictureBoxPreview.Visible = false;
                label_FileName.Width = 396;
                label_PositionInfo.Width = 228;
            }
            RefreshView();
        }
        /// <summary>
        /// Pumps the message queue with DoEvents so that clicks on the abort button are handled
        /// between steps of the caller's work; PreFilterMessage screens that input.
        /// </summary>
        public void RefreshView()
        {
            this.Update();
            this.Refresh();
            System.Windows.Forms.Application.DoEvents();
        }
        public void SetActionInfo(string aActionName, int aSize)
        {
            label_FileName.Text = aActionName;
            // Sets the per-file bar's range to the action's size, so later Position values are
            // measured in the same units.
            progressBarFile.Maximum = aSize;
            RefreshView();
        }
        #endregion


        #region multi files
        private bool IsMultiActions 
        {
            get { return _Files != null && _Files.Length != 0; }
        }
        /// <summary>
        /// Sets multiply actions. 
        /// </summary>
        /// <param name="aFiles"></param>
        public void SetMultiActions(ProgressInfoItem[] aFiles)
        {
            _FilePosition = 0;
            _PrevFilesSizeSum = 0;
            // A null or empty array switches back to single-action mode and hides the overall
            // panel.
            if ((aFiles != null) && (aFiles.Length != 0))
            {
                _Files = aFiles;
                SetActionInfo(_Files[_FilePosition].ActionName, _Files[_FilePosition].Size);
                progressBarFile.Value = 0;
                panel_MultiFiles.Visible = true;
            }
            else
            {
                _Files = null;
                panel_MultiFiles.Visible = false;
            }
            // The overall maximum is the sum of all sizes, and 0 when aFiles is null or empty.
            int fullSize = 0;
            if (aFiles != null)
            {
                foreach (var file in aFiles)
                {
                    fullSize += file.Size;
                }
            }
            progressBarAll.Maximum = fullSize;

            RefreshLayout();
            RefreshPositionInfo();
        }

        public int ActiveActionPosition
        {
            get
            {
                return _FilePosition;
            }
        }
        /// <summary>
        /// Moves to next action. Does nothing when current action is last action.
        /// </summary>
        public void NextAction()
        {
            // On the last action nothing changes, so the overall bar stays where Position last put
            // it.
            if (_FilePosition < _Files.Length - 1)
            {
                // The finished action's size is added before the index moves, so the overall bar
                // continues from where that action ended.
                _PrevFilesSizeSum += _Files[_FilePosition].Size;
                _FilePosition++;
                SetActionInfo(_Files[_FilePosition].ActionName, _Files[_FilePosition].Size);
                progressBarFile.Value = 0;
                RefreshPositionInfo();
            }
        }
        #endregion

      
        #region form events & filter
        /// <summary>
        /// Closing the form is treated like pressing the abort button.
        /// </summary>
        private void FormUploadContent_FormClosed(object sender, FormClosedEventArgs e)
        {
            DoCancel();
        }

        public void SetProgressType(ProgressInfoType action)
        {
            switch (action)
            {
                case ProgressInfoType.Upload:
                    pictureBoxProgressType.Image = EasyWeb.Client.Tools.ProgressInfo.ResourceProgressTypes.upload;
                    Text = (string)Lang_Upload;
                    label_ActionsProgressCountText.Text = (string)Lang_UploadBytes;
                    break;
                // Only this case also sets the per-file count label; for Upload that label keeps
                // its current text.
                case ProgressInfoType.Download:
                    pictureBoxProgressType.Image = EasyWeb.Client.Tools.ProgressInfo.ResourceProgressTypes.download;
                    Text = (string)Lang_Download;
                    label_ActionsProgressCountText.Text = (string)Lang_DownloadBytes;
                    label_ProgressCountText.Text = (string)Lang_DownloadFileBytes;
                    break;
            }
        }

        /// <summary>
        /// Implements the interface and filters out keyboard and mouse
        /// messages that are not aimed at this form, the abort button
        /// or one of the allowed controls
        /// </summary>
        public bool PreFilterMessage(ref Message m)
        {
            // true marks a message as not keyboard or mouse input; such messages, for example
            // WM_PAINT, always pass through.
            bool handled = true;
            switch (m.Msg)
            {
                // Only key down and key up are matched here, so character messages such as WM_CHAR
                // are not screened.
                case WM_KEYFIRST + 0:
                case WM_KEYFIRST + 1:
                case WM_MOUSEFIRST + 0:
                case WM_MOUSEFIRST + 1:
                case WM_MOUSEFIRST + 2:
                case WM_MOUSEFIRST + 3:
                case WM_MOUSEFIRST + 4:
                case WM_MOUSEFIRST + 5:
                case WM_MOUSEFIRST + 6:
                case WM_MOUSEFIRST + 7:
                case WM_MOUSEFIRST + 8:
                case WM_MOUSEFIRST + 9:
                case WM_MOUSEFIRST + 10:
                        handled = false;
                    break;
            }

            // Returning true removes the message. Input passes only while the form is visible and
            // targets the form window itself, btn_Abort or an allowed control. Input for any other
            // control, including this form's labels, is dropped.
            return !(handled || (this.Visible &&
               (m.HWnd == this.Handle || m.HWnd == btn_Abort.Handle || IsInAllowedControls(m.HWnd))));
        }

        private bool IsInAllowedControls(IntPtr intPtr)
        {
            // SingleOrDefault throws if the same handle appears more than once, so each control
            // should be added only once.
            return ((AllowedControlsInMessageFilter != null) && 
                (AllowedControlsInMessageFilter.SingleOrDefault(it => it.Handle == intPtr) != null));
        }

        #endregion

        public void SetProgressCountText(string aText)
        {
            this.label_ProgressCountText.Text = aText;
        }
        public void SetActionsProgressCountText(string aText)
        {
            this.label_ActionsProgressCountText.Text = aText;
        }


        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
            // Unregisters the filter added in Init, after the controls have been disposed.
            Application.RemoveMessageFilter(this);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// This method is required for Windows Forms designer support. Do not change the content of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormProgressInfo));
            this.btn_Abort = new System.Windows.Forms.Button();
            this.label_InfoText = new System.Windows.Forms.Label();
            this.panelInfoTop = new System.Windows.Forms.Panel();
            this.pictureBoxProgressType = new System.Windows.Forms.PictureBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.pictureBoxPreview = new System.Windows.Forms.PictureBox();
            this.label_PositionInfo = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label_FileName = new System.Windows.Forms.Label();
            this.label_ProgressCountText = new System.Windows.Forms.Label();
            this.progressBarFile = new System.Windows.Forms.ProgressBar();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel_MultiFiles = new System.Windows.Forms.Panel();
            this.label_PositionInfoAll = new System.Windows.Forms.Label();
            this.label_ActionsProgressCountText = new System.Windows.Forms.Label();
            this.progressBarAll = new System.Windows.Forms.ProgressBar();
            this.localizable = new Zenrilin.Windows.Forms.LocalizableStringsControl();
            this.Lang_Upload = new Zenrilin.Windows.Forms.LocalizableString();
            this.Lang_UploadBytes = new Zenrilin.Windows.Forms.LocalizableString();
            this.Lang_DownloadBytes = new Zenrilin.Windows.Forms.LocalizableString();
            this.Lang_DownloadFileBytes = new Zenrilin.Windows.Forms.LocalizableString();
            this.Lang_Download = new Zenrilin.Windows.Forms.LocalizableString();
            this.panelInfoTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxProgressType)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxPreview)).BeginInit();
            this.panel2.SuspendLayout();
            this.panel_MultiFiles.SuspendLayout();
            this.SuspendLayout();
            // 
            // btn_Abort
            // 
            resources.ApplyResources(this.btn_Abort, "btn_Abort");
            this.btn_Abort.BackColor = System.Drawing.SystemColors.Control;
            this.btn_Abort.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btn_Abort.Name = "btn_Abort";
            this.btn_Abort.UseVisualStyleBackColor = false;
            this.btn_Abort.UseWaitCursor = true;
            this.btn_Abort.Click += new System.EventHandler(this.btn_Abort_Click);
            // 
            // label_InfoText
            // 
            resources.ApplyResources(this.label_InfoText, "label_InfoText");
            this.label_InfoText.Name = "label_InfoText";
            this.label_InfoText.UseWaitCursor = true;
            // 
            // panelInfoTop
            // 
            this.panelInfoTop.BackColor = System.Drawing.Color.White;
            this.panelInfoTop.Controls.Add(this.pictureBoxProgressType);
            this.panelInfoTop.Controls.Add(this.label_InfoText);
            resources.ApplyResources(this.panelInfoTop, "panelInfoTop");
            this.panelInfoTop.Name = "panelInfoTop";
            this.panelInfoTop.UseWaitCursor = true;
            // 
            // pictureBoxProgressType
            // 
            resources.ApplyResources(this.pictureBoxProgressType, "pictureBoxProgressType");
            this.pictureBoxProgressType.Name = "pictureBoxProgressType";
            this.pictureBoxProgressType.TabStop = false;
            this.pictureBoxProgressType.UseWaitCursor = true;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.pictureBoxPreview);
            this.panel1.Controls.Add(this.label_PositionInfo);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.label_FileName);
            this.panel1.Controls.Add(this.label_ProgressCountText);
            this.panel1.Controls.Add(this.progressBarFile);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            this.panel1.UseWaitCursor = true;
            // 
            // pictureBoxPreview
            // 
            this.pictureBoxPreview.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.pictureBoxPreview, "pictureBoxPreview");
            this.pictureBoxPreview.Name = "pictureBoxPreview";
            this.pictureBoxPreview.TabStop = false;
            this.pictureBoxPreview.UseWaitCursor = true;
            // 
            // label_PositionInfo
            // 
            this.label_PositionInfo.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.label_PositionInfo, "label_PositionInfo");
            this.label_PositionInfo.Name = "label_PositionInfo";
            this.label_PositionInfo.UseWaitCursor = true;
            // 
            // label2
            // 
            this.label2.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            this.label2.UseWaitCursor = true;
            // 
            // label_FileName
            // 
            this.label_FileName.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.label_FileName, "label_FileName");
            this.label_FileName.Name = "label_FileName";
            this.label_FileName.UseWaitCursor = true;
            // 
            // label_ProgressCountText
            // 
            this.label_ProgressCountText.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.label_ProgressCountText, "label_ProgressCountText");
            this.label_ProgressCountText.Name = "label_ProgressCountText";
            this.label_ProgressCountText.UseWaitCursor = true;
            // 
            // progressBarFile
            // 
            resources.ApplyResources(this.progressBarFile, "progressBarFile");
            this.progressBarFile.Name = "progressBarFile";
            this.progressBarFile.UseWaitCursor = true;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.btn_Abort);
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Name = "panel2";
            this.panel2.UseWaitCursor = true;
            // 
            // panel_MultiFiles
            // 
            this.panel_MultiFiles.Controls.Add(this.label_PositionInfoAll);
            this.panel_MultiFiles.Controls.Add(this.label_ActionsProgressCountText);
            this.panel_MultiFiles.Controls.Add(this.progressBarAll);
            resources.ApplyResources(this.panel_MultiFiles, "panel_MultiFiles");
            this.panel_MultiFiles.Name = "panel_MultiFiles";
            this.panel_MultiFiles.UseWaitCursor = true;
            // 
            // label_PositionInfoAll
            // 
            this.label_PositionInfoAll.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.label_PositionInfoAll, "label_PositionInfoAll");
            this.label_PositionInfoAll.Name = "label_PositionInfoAll";
            this.label_PositionInfoAll.UseWaitCursor = true;
            // 
            // label_ActionsProgressCountText
            // 
            this.label_ActionsProgressCountText.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.label_ActionsProgressCountText, "label_ActionsProgressCountText");
            this.label_ActionsProgressCountText.Name = "label_ActionsProgressCountText";
            this.label_ActionsProgressCountText.UseWaitCursor = true;
            // 
            // progressBarAll
            // 
            resources.ApplyResources(this.progressBarAll, "progressBarAll");
            this.progressBarAll.Name = "progressBarAll";
            this.progressBarAll.UseWaitCursor = true;
            // 
            // localizable
            // 
            this.localizable.Strings.Add(this.Lang_Upload);
            this.localizable.Strings.Add(this.Lang_UploadBytes);
            this.localizable.Strings.Add(this.Lang_DownloadBytes);
            this.localizable.Strings.Add(this.Lang_DownloadFileBytes);
            this.localizable.Strings.Add(this.Lang_Download);
            // 
            // Lang_Upload
            // 
            resources.ApplyResources(this.Lang_Upload, "Lang_Upload");
            // 
            // Lang_UploadBytes
            // 
            resources.ApplyResources(this.Lang_UploadBytes, "Lang_UploadBytes");
            // 
            // Lang_DownloadBytes
            // 
            resources.ApplyResources(this.Lang_DownloadBytes, "Lang_DownloadBytes");
            // 
            // Lang_DownloadFileBytes
            // 
            resources.ApplyResources(this.Lang_DownloadFileBytes, "Lang_DownloadFileBytes");
            // 
            // Lang_Download
            // 
            resources.ApplyResources(this.Lang_Download, "Lang_Download");
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.ControlBox = false;
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel_MultiFiles);
            this.Controls.Add(this.panelInfoTop);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "FormProgressInfo";
            this.TopMost = true;
            this.UseWaitCursor = true;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormUploadContent_FormClosed);
            this.panelInfoTop.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxProgressType)).EndInit();
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxPreview)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel_MultiFiles.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
