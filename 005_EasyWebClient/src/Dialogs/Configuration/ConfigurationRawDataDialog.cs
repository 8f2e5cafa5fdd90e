using System.Drawing;
using System.Windows.Forms;
using Tortadex.Application;

namespace EasyWeb.Client.Components.Configuration
{
    /// <summary>
    /// Shows a configuration as its raw text (XML) and lets the user edit it.
    /// </summary>
    public class ConfigurationRawDataDialog : PluginForm
    {
        private const string cTitle = "Configuration";

        private readonly TextBox _EditRawData;
        private string _TitleSuffix;

        public ConfigurationRawDataDialog(string aRawConfigurationText)
        {
            Text = cTitle;
            FormBorderStyle = FormBorderStyle.Sizable;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(640, 480);
            MinimumSize = new Size(320, 240);

            _EditRawData = new TextBox();
            _EditRawData.Name = "editRawData";
            _EditRawData.Multiline = true;
            // Enter and Tab insert text into the box instead of pressing a button or moving focus.
            _EditRawData.AcceptsReturn = true;
            _EditRawData.AcceptsTab = true;
            // With no wrapping and both scroll bars, long XML lines stay on one line.
            _EditRawData.WordWrap = false;
            _EditRawData.ScrollBars = ScrollBars.Both;
            _EditRawData.Font = new Font(FontFamily.GenericMonospace, 9f);
            _EditRawData.Dock = DockStyle.Fill;
            // Null is shown as empty text.
            _EditRawData.Text = aRawConfigurationText ?? string.Empty;

            var btnOk = new Button { Name = "btnOk", Text = "OK", DialogResult = DialogResult.OK, Anchor = AnchorStyles.Top | AnchorStyles.Right };
            var btnCancel = new Button { Name = "btnCancel", Text = "Cancel", DialogResult = DialogResult.Cancel, Anchor = AnchorStyles.Top | AnchorStyles.Right };
            var panelButtons = new Panel { Name = "panelButtons", Dock = DockStyle.Bottom, Height = 40 };
            // The buttons are placed against the panel's initial width. The right anchor keeps the
            // margin once the panel is docked.
            btnCancel.Location = new Point(panelButtons.Width - btnCancel.Width - 8, 8);
            btnOk.Location = new Point(btnCancel.Left - btnOk.Width - 8, 8);
            panelButtons.Controls.Add(btnOk);
            panelButtons.Controls.Add(btnCancel);

            Controls.Add(_EditRawData);
            Controls.Add(panelButtons);
            // Only CancelButton is set, so Escape cancels, while OK closes the dialog only when
            // the button itself is pressed.
            CancelButton = btnCancel;
        }

        /// <summary>
        /// Added to the dialog's title after a dash, naming what is configured.
        /// </summary>
        public string TitleSuffix
        {
            get { return _TitleSuffix; }
            set
            {
                _TitleSuffix = value;
                // An empty or null suffix gives the bare title. For example, "Header" gives
                // "Configuration - Header".
                Text = string.IsNullOrEmpty(value) ? cTitle : cTitle + " - " + value;
            }
        }

        /// <summary>
        /// The text as edited.
        /// </summary>
        public string RawConfigurationText
        {
            // Read straight from the box, so it returns the edited text whatever the dialog
            // result.
            get { return _EditRawData.Text; }
        }
    }
}
