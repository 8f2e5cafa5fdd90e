using System;
using System.Windows.Forms;

namespace Tortadex.CentaurClient
{
	/// <summary>
	/// Progress window of one file download of DownloadHelper. The download runs on the calling
	/// (UI) thread, so every progress step pumps the message queue to repaint the window and to let
	/// the user press Cancel; the next SetProgress then returns false and the download stops.
	/// </summary>
	public class DownloadProgressForm : Form
	{
		private Label labelFile;
		private ProgressBar progressBar;
		private Label labelBytes;
		private Button buttonCancel;

		private bool _Cancelled;

		public DownloadProgressForm()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Shows the window (not modal) for the download of aServerFile into aLocalFile and resets
		/// the progress and the cancel request.
		/// </summary>
		public void ShowForm(string aServerFile, string aLocalFile)
		{
			_Cancelled = false;
			labelFile.Text = string.Format("{0}\r\n-> {1}", aServerFile, aLocalFile);
			labelBytes.Text = string.Empty;
			progressBar.Value = 0;
			buttonCancel.Enabled = true;
			if (!Visible)
			{
				Show();
			}
			BringToFront();
			System.Windows.Forms.Application.DoEvents();
		}

		/// <summary>
		/// Shows aNumReaded of aNumTotal bytes. Returns false once the user has cancelled the download.
		/// </summary>
		public bool SetProgress(int aNumReaded, int aNumTotal)
		{
			if (aNumTotal > 0)
			{
				progressBar.Value = (int)Math.Min(100L, Math.Max(0L, aNumReaded * 100L / aNumTotal));
			}
			labelBytes.Text = string.Format("{0:##,0} / {1:##,0} B", aNumReaded, aNumTotal);
			System.Windows.Forms.Application.DoEvents();
			return !_Cancelled;
		}

		/// <summary>
		/// Hides the window; it is shown again by the next ShowForm.
		/// </summary>
		public void HideForm()
		{
			Hide();
			System.Windows.Forms.Application.DoEvents();
		}

		private void buttonCancel_Click(object sender, EventArgs e)
		{
			_Cancelled = true;
			buttonCancel.Enabled = false;
		}

		private void DownloadProgressForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			// Closing the window by the user counts as cancel; the window itself stays for reuse.
			if (e.CloseReason == CloseReason.UserClosing)
			{
				e.Cancel = true;
				_Cancelled = true;
				buttonCancel.Enabled = false;
			}
		}

		private void InitializeComponent()
		{
			this.labelFile = new System.Windows.Forms.Label();
			this.progressBar = new System.Windows.Forms.ProgressBar();
			this.labelBytes = new System.Windows.Forms.Label();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// labelFile
			// 
			this.labelFile.Location = new System.Drawing.Point(12, 9);
			this.labelFile.Name = "labelFile";
			this.labelFile.Size = new System.Drawing.Size(410, 32);
			this.labelFile.AutoEllipsis = true;
			// 
			// progressBar
			// 
			this.progressBar.Location = new System.Drawing.Point(12, 48);
			this.progressBar.Name = "progressBar";
			this.progressBar.Size = new System.Drawing.Size(410, 20);
			this.progressBar.Minimum = 0;
			this.progressBar.Maximum = 100;
			// 
			// labelBytes
			// 
			this.labelBytes.Location = new System.Drawing.Point(12, 76);
			this.labelBytes.Name = "labelBytes";
			this.labelBytes.Size = new System.Drawing.Size(300, 20);
			// 
			// buttonCancel
			// 
			this.buttonCancel.Location = new System.Drawing.Point(332, 74);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(90, 25);
			this.buttonCancel.Text = "Cancel";
			this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
			// 
			// DownloadProgressForm
			// 
			this.ClientSize = new System.Drawing.Size(434, 108);
			this.Controls.Add(this.labelFile);
			this.Controls.Add(this.progressBar);
			this.Controls.Add(this.labelBytes);
			this.Controls.Add(this.buttonCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.TopMost = true;
			this.Name = "DownloadProgressForm";
			this.Text = "Downloading update";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.DownloadProgressForm_FormClosing);
			this.ResumeLayout(false);
		}
	}
}
