/*
 * A WinForms progress panel with a bar for the current action and, in multi-action runs, an
 * overall bar whose value is the current action's position plus the sizes of all finished actions.
 * Callers run Init to register the control as an application-wide message filter and show it,
 * optionally SetMultiActions with the items, then set Position and call NextAction as each item
 * completes. _Files, _FilePosition and _PrevFilesSizeSum carry the state between these calls.
 * While registered, PreFilterMessage discards key and mouse input aimed at other windows, and the
 * abort button raises OnUserCancelAction.
 */
using System;
using System.Collections.Generic;

using System.Drawing;
using System.Windows.Forms;
using System.Linq;

namespace EasyWeb.Client.Tools.ProgressInfo {
  public partial class UcProgressInfo : UserControl, IProgressInfo, IMessageFilter {

    private ProgressInfoItem[] _Files;
    private int _FilePosition;
    private int _PrevFilesSizeSum;

    /// <summary>
    /// Overall value example: sizes 100, 200, 50 with the second item at 30 give
    /// progressBarAll.Value = 30 + 100 = 130 of 350. The overall label is written before that
    /// assignment, so it shows the value from the previous call.
    /// </summary>
    private void RefreshPositionInfo() {

      label_PositionInfo.Text = string.Format("{0} / {1}", progressBarFile.Value, progressBarFile.Maximum);

      if((_Files != null) && (_Files.Length > 0)) {
        label_PositionInfoAll.Text = string.Format("( {0} / {1} )   {2} / {3}",
          _FilePosition + 1, _Files.Length, progressBarAll.Value, progressBarAll.Maximum);
      }

      if(IsMultiActions) {
        progressBarAll.Value = progressBarFile.Value + _PrevFilesSizeSum;
      }

      RefreshView();
    }



    #region Const WIN API

    private const int WM_PAINT = 0xF;
		
    //Keys
    private const int WM_KEYFIRST = 0x100;
    private const int WM_KEYDOWN = 0x100;
    private const int WM_KEYUP = 0x101;
    private const int WM_CHAR = 0x102;
    private const int WM_DEADCHAR = 0x103;
    private const int WM_SYSKEYDOWN = 0x104;
    private const int WM_SYSKEYUP = 0x105;
    private const int WM_SYSCHAR = 0x106;
    private const int WM_SYSDEADCHAR = 0x107;

    //Mouse
    private const int WM_MOUSEFIRST = 0x200;
    private const int WM_MOUSEMOVE = 0x200;
    private const int WM_LBUTTONDOWN = 0x201;
    private const int WM_LBUTTONUP = 0x202;
    private const int WM_LBUTTONDBLCLK = 0x203;
    private const int WM_RBUTTONDOWN = 0x204;
    private const int WM_RBUTTONUP = 0x205;
    private const int WM_RBUTTONDBLCLK = 0x206;
    private const int WM_MBUTTONDOWN = 0x207;
    private const int WM_MBUTTONUP = 0x208;
    private const int WM_MBUTTONDBLCLK = 0x209;
    private const int WM_MOUSEWHEEL = 0x20A;

    #endregion



    #region User cancel action

    public event UserCancelActionHandler OnUserCancelAction;

    /// <summary>
    /// Does nothing when no handler is attached.
    /// </summary>
    private void DoCancel() {
      if(OnUserCancelAction != null) {
        OnUserCancelAction();
      }
    }

    private void btn_Abort_Click(object sender, EventArgs e) {
      DoCancel();
    }

    #endregion

    /// <summary>
    /// Controls whose own handles may still receive filtered input; matched by exact handle, so
    /// child controls are not included automatically.
    /// </summary>
    public IList<Control> AllowedControlsInMessageFilter { get; set; }





    #region IProgressInfo Members

    private void RefreshLayout() {
      this.Height = 40;
      this.AutoSize = true;
    }

    /// <summary>
    /// Filter registration comes first so input elsewhere is already blocked when the control
    /// appears.
    /// </summary>
    public void Init(string aTitleText) {
      Application.AddMessageFilter(this);

      RefreshLayout();

      progressBarFile.Value = 0;
      label_InfoText.Text = aTitleText;
      RefreshPositionInfo();

      Show();
    }

    /// <summary>
    /// Assigning a value outside the bar's Minimum..Maximum throws, so callers must keep it within
    /// the size passed to SetActionInfo.
    /// </summary>
    public int Position {
      get { return progressBarFile.Value; }
      set {
        progressBarFile.Value = value;
        RefreshPositionInfo();
      }
    }


    public void SetTextInfo(string aText) {
      label_InfoText.Text = aText;
    }

    public void SetImagePreview(Image aImage) {
      if(aImage != null) {
        pictureBoxPreview.Image = aImage;
        pictureBoxPreview.Visible = true;
        label_FileName.Width = 312; // 396 -84
        label_PositionInfo.Width = 144; //228 -84
      } else {
        pictureBoxPreview.Image = null;
        pictureBoxPreview.Visible = false;
        label_FileName.Width = 396; // 312 +84
        label_PositionInfo.Width = 228; //144 +84
      }

      RefreshView();
    }

    /// <summary>
    /// DoEvents runs pending messages, including abort clicks let through by the filter, so
    /// handlers can run re-entrantly during any refresh.
    /// </summary>
    public void RefreshView() {
      this.Update();
      this.Refresh();
      System.Windows.Forms.Application.DoEvents();
    }



    // progressbar file
    public void SetProgressCountText(string aText) {
      label_ProgressCountText.Text = aText;
    }

    public void SetActionInfo(string aActionName, int aSize) {
      label_FileName.Text = aActionName;
      progressBarFile.Maximum = aSize;
      RefreshView();
    }


    // progresbar all
    private bool IsMultiActions {
      get { return ((_Files != null) && (_Files.Length > 0)); }
    }

    /// <summary>
    /// A null or empty array turns multi-action mode off and hides the overall panel; in both cases
    /// the counters reset and the overall maximum becomes the sum of all sizes (0 when empty).
    /// </summary>
    public void SetMultiActions(ProgressInfoItem[] aFiles) {
      if((aFiles != null) && (aFiles.Length > 0)) {
        _Files = aFiles;

        SetActionInfo(_Files[0].ActionName, _Files[0].Size);

        progressBarFile.Value = 0;

        panel_MultiFiles.Visible = true;
      } else {
        _Files = null;
        panel_MultiFiles.Visible = false;
      }

      _FilePosition = 0;
      _PrevFilesSizeSum = 0;

      int sum = 0;
      if(aFiles != null) {
        foreach(var item in aFiles) {
          sum += item.Size;
        }
      }
      progressBarAll.Maximum = sum;

      RefreshLayout();
      RefreshPositionInfo();
    }

    public int ActiveActionPosition {
      get { return _FilePosition; }
    }

    /// <summary>
    /// Requires a prior SetMultiActions with items, since _Files is dereferenced without a null
    /// check; on the last item it does nothing. Example: sizes 100, 200, 50 at item 0 move to item
    /// 1 with _PrevFilesSizeSum = 100.
    /// </summary>
    public void NextAction() {
      if (_FilePosition < _Files.Length - 1) {
        _PrevFilesSizeSum += _Files[_FilePosition].Size;
        _FilePosition++;
        SetActionInfo(_Files[_FilePosition].ActionName, _Files[_FilePosition].Size);
        progressBarFile.Value = 0;

        RefreshPositionInfo();
      }
    }

    public void SetActionsProgressCountText(string aText) {
      label_ActionsProgressCountText.Text = aText;
    }

    /// <summary>
    /// Only Download sets the per-file count text; NormalAction changes only label2's visibility,
    /// and other values change nothing.
    /// </summary>
    public void SetProgressType(ProgressInfoType action) {
      switch(action) {
        case ProgressInfoType.Upload:
          pictureBoxProgressType.Image = ResourceProgressTypes.upload;
          this.Text = Lang_Upload;
          label_ActionsProgressCountText.Text = Lang_UploadBytes;
          label2.Visible = true;
          break;

        case ProgressInfoType.Download:
          pictureBoxProgressType.Image = ResourceProgressTypes.download;
          this.Text = Lang_Download;
          label_ActionsProgressCountText.Text = Lang_DownloadBytes;
          label_ProgressCountText.Text = Lang_DownloadFileBytes;
          label2.Visible = true;
          break;

         case ProgressInfoType.NormalAction:
          label2.Visible = false;

          break;
      }
    }

    #endregion


    /// <summary>
    /// Listed key and mouse messages pass only when the control is visible and they target its own
    /// handle, the abort button or an allowed control; otherwise they are discarded by returning
    /// true. All other messages, such as WM_CHAR and WM_PAINT, always pass.
    /// </summary>
    public bool PreFilterMessage(ref Message m) {
      bool blockInputs = true;

      switch(m.Msg) {
        case WM_KEYFIRST:
        case WM_KEYUP:

        case WM_MOUSEMOVE:

        case WM_LBUTTONDOWN:
        case WM_LBUTTONUP:
        case WM_LBUTTONDBLCLK:

        case WM_RBUTTONDOWN:
        case WM_RBUTTONUP:
        case WM_RBUTTONDBLCLK:

        case WM_MBUTTONDOWN:
        case WM_MBUTTONUP:
        case WM_MBUTTONDBLCLK:

        case WM_MOUSEWHEEL: {
          blockInputs = false;
        }
        break;
      }

      if(!blockInputs) {
        if(Visible && ((m.HWnd == Handle) || (m.HWnd == btn_Abort.Handle) || IsInAllowedControls(m.HWnd))) {
          return false;
        }

        return true;
      }

      return false;
    }

    /// <summary>
    /// SingleOrDefault throws if two entries share a handle, for example the same control added
    /// twice.
    /// </summary>
    private bool IsInAllowedControls(IntPtr intPtr) {
      return
        AllowedControlsInMessageFilter != null &&
        AllowedControlsInMessageFilter.SingleOrDefault(it => it.Handle == intPtr) != null;
    }

    /// <summary>
    /// The list exists before InitializeComponent so the filter never sees it null, and the first
    /// refresh shows only the file label because no items are set yet.
    /// </summary>
    public UcProgressInfo() {
      AllowedControlsInMessageFilter = new List<Control>();

      InitializeComponent();

      RefreshPositionInfo();
    }
  }
}
