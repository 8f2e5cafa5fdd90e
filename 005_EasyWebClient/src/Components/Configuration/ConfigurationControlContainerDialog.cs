using System;
using System.Windows.Forms;
using EasyWeb.Client.Interfaces;
using Tortadex.Application;

namespace EasyWeb.Client.Components.Configuration
{
    /// <summary>
    /// Dialog around a ConfigurationControlContainer: OK closes only with a valid configuration,
    /// which GetConfiguration then returns.
    /// </summary>
    public class ConfigurationControlContainerDialog : Form
    {
        private readonly ConfigurationControlContainer configurationControlContainer;
        private string _Configuration;

        public ConfigurationControlContainerDialog(ConfigurationControl aConfigurationControl, string aConfiguration)
        {
            Text = string.IsNullOrEmpty(aConfigurationControl.Caption) ? "Configuration" : aConfigurationControl.Caption;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = false;
            ShowInTaskbar = false;
            ClientSize = new System.Drawing.Size(560, 420);

            configurationControlContainer = new ConfigurationControlContainer
            {
                Location = new System.Drawing.Point(8, 8),
                Size = new System.Drawing.Size(544, 372),
                Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right
            };
            var btnRaw = new Button { Text = "XML", Location = new System.Drawing.Point(8, 388), Anchor = AnchorStyles.Bottom | AnchorStyles.Left };
            var btnOk = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new System.Drawing.Point(396, 388), Anchor = AnchorStyles.Bottom | AnchorStyles.Right };
            var btnCancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Location = new System.Drawing.Point(477, 388), Anchor = AnchorStyles.Bottom | AnchorStyles.Right };
            Controls.AddRange(new Control[] { configurationControlContainer, btnRaw, btnOk, btnCancel });
            CancelButton = btnCancel;
            btnRaw.Click += (s, e) => configurationControlContainer.ShowRawData();
            FormClosing += OnFormClosing;

            _Configuration = aConfiguration;
            configurationControlContainer.Init(aConfigurationControl, aConfiguration);
        }

        private void OnFormClosing(object sender, FormClosingEventArgs e)
        {
            if (DialogResult != DialogResult.OK) return;
            try
            {
                string configuration = configurationControlContainer.GetConfiguration();
                if (configuration == null)
                {
                    e.Cancel = true;
                    return;
                }
                _Configuration = configuration;
            }
            catch (Exception ex)
            {
                e.Cancel = true;
                ErrorHandlingManager.ShowErrorBox(Text, ex);
            }
        }

        /// <summary>
        /// The configuration confirmed with OK, or the one given when the dialog was cancelled.
        /// </summary>
        public string GetConfiguration()
        {
            return _Configuration;
        }
    }
}
