using System;
using System.Drawing;
using System.Windows.Forms;
using EasyWeb.Client.Interfaces;
using Tortadex.Application;

namespace EasyWeb.Client.Components.Configuration
{
    /// <summary>
    /// Dialog that edits a configuration in its configuration control; OK closes it only when the
    /// control gives a valid configuration, which GetConfiguration then returns.
    /// </summary>
    public class ConfigurationControlContainerDialog : PluginForm
    {
        private readonly ConfigurationControlContainer _Container;
        private string _Configuration;

        public ConfigurationControlContainerDialog(ConfigurationControl aConfigurationControl, string aConfiguration)
        {
            Text = string.IsNullOrEmpty(aConfigurationControl.Caption) ? "Configuration" : aConfigurationControl.Caption;
            FormBorderStyle = FormBorderStyle.Sizable;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(640, 480);
            MinimumSize = new Size(320, 240);

            _Container = new ConfigurationControlContainer();
            _Container.Name = "configurationControlContainer";
            _Container.Dock = DockStyle.Fill;

            var btnOk = new Button { Name = "btnOk", Text = "OK", DialogResult = DialogResult.OK, Anchor = AnchorStyles.Top | AnchorStyles.Right };
            var btnCancel = new Button { Name = "btnCancel", Text = "Cancel", DialogResult = DialogResult.Cancel, Anchor = AnchorStyles.Top | AnchorStyles.Right };
            var btnRawConfig = new Button { Name = "btnRawConfig", Text = "XML", Anchor = AnchorStyles.Top | AnchorStyles.Left, Location = new Point(8, 8) };
            btnRawConfig.Click += (sender, e) => _Container.ShowRawData();
            var panelButtons = new Panel { Name = "panelButtons", Dock = DockStyle.Bottom, Height = 40 };
            // The buttons are placed against the panel's initial width. The right anchor keeps
            // that 8 px margin once the docked panel takes the form's width.
            btnCancel.Location = new Point(panelButtons.Width - btnCancel.Width - 8, 8);
            btnOk.Location = new Point(btnCancel.Left - btnOk.Width - 8, 8);
            panelButtons.Controls.Add(btnRawConfig);
            panelButtons.Controls.Add(btnOk);
            panelButtons.Controls.Add(btnCancel);

            Controls.Add(_Container);
            Controls.Add(panelButtons);
            AcceptButton = btnOk;
            CancelButton = btnCancel;
            FormClosing += OnFormClosing;

            // Kept as given, so after Cancel GetConfiguration returns the original configuration.
            _Configuration = aConfiguration;
            _Container.Init(aConfigurationControl, aConfiguration);
        }

        /// <summary>
        /// The configuration confirmed with OK; the one given before that.
        /// </summary>
        public string GetConfiguration()
        {
            return _Configuration;
        }

        /// <summary>
        /// An invalid configuration keeps the dialog open with the error shown.
        /// </summary>
        private void OnFormClosing(object sender, FormClosingEventArgs e)
        {
            // Any close other than OK skips the check and leaves _Configuration as it was.
            if (DialogResult != DialogResult.OK)
                return;
            try
            {
                // The stored configuration changes only when the control yields a valid one. A
                // failed attempt keeps the previous value.
                _Configuration = _Container.GetConfiguration();
            }
            catch (Exception ex)
            {
                // Cancelling the close keeps the dialog open so the input can be corrected.
                e.Cancel = true;
                ErrorHandlingManager.ShowErrorBox(Text, ex);
            }
        }
    }
}
