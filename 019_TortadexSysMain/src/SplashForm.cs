/*
 * Builds the start-up window: borderless, kept on top, centred and left out of the taskbar. It
 * shows the configured splash image at its own size or, when none is set, the application title in
 * bold 18-point type. A light grey status strip is docked at the bottom, and StatusInfo reads and
 * writes its text.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Tortadex.SysMain
{
    /// <summary>
    /// The default splash: a borderless window in the middle of the screen that shows
    /// Splasher.SplashImage (or the application title when none is configured) with the status
    /// line under it.
    /// </summary>
    public class SplashForm : Form, ISplashForm
    {
        private readonly PictureBox _PictureBox;
        private readonly Label _LabelTitle;
        private readonly Label _LabelStatus;

        public SplashForm()
        {
            _PictureBox = new PictureBox();
            _LabelTitle = new Label();
            _LabelStatus = new Label();
            // Layout is suspended while the controls are set up and resumed at the end without
            // forcing an immediate layout pass.
            SuspendLayout();

            _LabelStatus.Name = "labelStatus";
            _LabelStatus.Dock = DockStyle.Bottom;
            _LabelStatus.Height = 24;
            _LabelStatus.Padding = new Padding(6, 0, 6, 0);
            _LabelStatus.TextAlign = ContentAlignment.MiddleLeft;
            _LabelStatus.BackColor = Color.FromArgb(224, 224, 224);
            _LabelStatus.ForeColor = Color.Black;

            Image image = Splasher.SplashImage;
            if (image != null)
            {
                _PictureBox.Name = "pictureBox";
                _PictureBox.Dock = DockStyle.Fill;
                _PictureBox.SizeMode = PictureBoxSizeMode.CenterImage;
                _PictureBox.Image = image;
                // The window fits the image plus the status strip: a 400×300 image gives a 400×324
                // client area, and the filling picture box gets the part above the strip.
                ClientSize = new Size(image.Width, image.Height + _LabelStatus.Height);
                Controls.Add(_PictureBox);
            }
            else
            {
                _LabelTitle.Name = "labelTitle";
                _LabelTitle.Dock = DockStyle.Fill;
                _LabelTitle.TextAlign = ContentAlignment.MiddleCenter;
                _LabelTitle.Font = new Font(FontFamily.GenericSansSerif, 18f, FontStyle.Bold);
                _LabelTitle.Text = Global.ApplicationTitle;
                ClientSize = new Size(420, 220);
                Controls.Add(_LabelTitle);
            }
            // Added after the filling control, so docking places the strip at the bottom first and
            // the filling control takes only what remains.
            Controls.Add(_LabelStatus);

            Name = "SplashForm";
            Text = Global.ApplicationTitle;
            BackColor = Color.White;
            FormBorderStyle = FormBorderStyle.None;
            ControlBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            TopMost = true;
            ResumeLayout(false);
        }

        public string StatusInfo
        {
            get { return _LabelStatus.Text; }
            set
            {
                _LabelStatus.Text = value;
                // The start-up runs on the UI thread without a message loop, so the label is
                // painted here.
                _LabelStatus.Refresh();
            }
        }
    }
}
