using System.Windows.Forms;

namespace EasyWeb.Client.Components.Configuration
{
    /// <summary>
    /// Shows a configuration as its raw (serialized) text and lets it be edited directly.
    /// </summary>
    public class ConfigurationRawDataDialog : Form
    {
        private readonly TextBox editRawData;

        public ConfigurationRawDataDialog(string aRawData)
        {
            Text = "Configuration";
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = false;
            ShowInTaskbar = false;
            ClientSize = new System.Drawing.Size(640, 480);

            editRawData = new TextBox
            {
                Multiline = true,
                AcceptsReturn = true,
                AcceptsTab = true,
                WordWrap = false,
                ScrollBars = ScrollBars.Both,
                Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericMonospace, 9F),
                Location = new System.Drawing.Point(8, 8),
                Size = new System.Drawing.Size(624, 432),
                Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right,
                Text = aRawData ?? string.Empty
            };
            var btnOk = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new System.Drawing.Point(476, 448), Anchor = AnchorStyles.Bottom | AnchorStyles.Right };
            var btnCancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Location = new System.Drawing.Point(557, 448), Anchor = AnchorStyles.Bottom | AnchorStyles.Right };
            Controls.AddRange(new Control[] { editRawData, btnOk, btnCancel });
            CancelButton = btnCancel;
        }

        /// <summary>
        /// Appended to the caption, to tell which configuration is shown.
        /// </summary>
        public string TitleSuffix
        {
            get { return _TitleSuffix; }
            set
            {
                _TitleSuffix = value;
                Text = string.IsNullOrEmpty(value) ? "Configuration" : "Configuration - " + value;
            }
        }
        private string _TitleSuffix;

        public string RawConfigurationText
        {
            get { return editRawData.Text; }
            set { editRawData.Text = value ?? string.Empty; }
        }
    }
}
