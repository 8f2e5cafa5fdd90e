using System.ComponentModel;
using System.Windows.Forms;
using EasyWeb.Client.Interfaces;
using Tortadex.Application;

namespace EasyWeb.Client.Components.Configuration
{
    /// <summary>
    /// Hosts a configuration control (ConfigurationControl) under a title: Init loads the stored
    /// configuration into it, GetConfiguration reads it back validated, ShowRawData lets the user edit
    /// the configuration text itself.
    /// </summary>
    public class ConfigurationControlContainer : UserControl
    {
        private readonly Label _LabelTitle;
        private readonly Panel _PanelControl;
        private ConfigurationControl _ConfigurationControl;

        public ConfigurationControlContainer()
        {
            _LabelTitle = new Label();
            _LabelTitle.Name = "labelTitle";
            _LabelTitle.Dock = DockStyle.Top;
            _LabelTitle.Height = 20;
            _LabelTitle.Visible = false;

            _PanelControl = new Panel();
            _PanelControl.Name = "panelControl";
            _PanelControl.Dock = DockStyle.Fill;

            Controls.Add(_PanelControl);
            Controls.Add(_LabelTitle);
        }

        /// <summary>
        /// Text above the configuration control; none when empty.
        /// </summary>
        [Category("EasyWeb")]
        [DefaultValue("")]
        public string Title
        {
            get { return _LabelTitle.Text; }
            set
            {
                _LabelTitle.Text = value;
                _LabelTitle.Visible = !string.IsNullOrEmpty(value);
            }
        }

        /// <summary>
        /// The configuration text as last loaded, read or edited raw.
        /// </summary>
        [Browsable(false)]
        [DefaultValue(null)]
        public string RawConfigurationText { get; set; }

        /// <summary>
        /// Hosts the control and loads the configuration into it (an empty configuration leaves the
        /// control's defaults).
        /// </summary>
        public void Init(ConfigurationControl aConfigurationControl, string aConfiguration)
        {
            _PanelControl.Controls.Clear();
            _ConfigurationControl = aConfigurationControl;
            _ConfigurationControl.Dock = DockStyle.Fill;
            _PanelControl.Controls.Add(_ConfigurationControl);

            RawConfigurationText = aConfiguration;
            if (!string.IsNullOrEmpty(aConfiguration))
                _ConfigurationControl.Deserialize(aConfiguration);
        }

        /// <summary>
        /// The configuration of the control, validated (the control throws when it is not valid); the
        /// raw text when no control is hosted.
        /// </summary>
        public string GetConfiguration()
        {
            if (_ConfigurationControl != null)
                RawConfigurationText = _ConfigurationControl.Serialize(true);
            return RawConfigurationText;
        }

        /// <summary>
        /// Shows the current configuration as text; what the user confirms is loaded back into the
        /// control.
        /// </summary>
        public void ShowRawData()
        {
            string current = _ConfigurationControl != null ? _ConfigurationControl.Serialize(false) : RawConfigurationText;
            using (var dialog = new ConfigurationRawDataDialog(current))
            {
                dialog.TitleSuffix = Title;
                if (dialog.ShowDialogOnTop() == DialogResult.OK)
                {
                    RawConfigurationText = dialog.RawConfigurationText;
                    if (_ConfigurationControl != null)
                        _ConfigurationControl.Deserialize(RawConfigurationText);
                }
            }
        }
    }
}
