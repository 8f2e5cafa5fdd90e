using System.ComponentModel;
using System.Windows.Forms;
using EasyWeb.Client.Interfaces;

namespace EasyWeb.Client.Components.Configuration
{
    /// <summary>
    /// Hosts a configuration control under a title: loads the configuration into it, reads it back
    /// validated, and offers the raw text of the configuration for direct editing.
    /// </summary>
    public class ConfigurationControlContainer : UserControl
    {
        private readonly Label labelTitle;
        private readonly Panel panelControl;
        private ConfigurationControl _Control;
        private string _RawConfigurationText;

        public ConfigurationControlContainer()
        {
            labelTitle = new Label { Dock = DockStyle.Top, Height = 20, Visible = false, Font = new System.Drawing.Font(Font, System.Drawing.FontStyle.Bold) };
            panelControl = new Panel { Dock = DockStyle.Fill };
            Controls.Add(panelControl);
            Controls.Add(labelTitle);
        }

        [Category("EasyWeb"), DefaultValue("")]
        public string Title
        {
            get { return labelTitle.Text; }
            set
            {
                labelTitle.Text = value ?? string.Empty;
                labelTitle.Visible = labelTitle.Text.Length > 0;
            }
        }

        /// <summary>
        /// The configuration as last loaded or read; without a control it is all there is.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string RawConfigurationText
        {
            get { return _Control != null ? _Control.Serialize(false) : _RawConfigurationText; }
            set
            {
                _RawConfigurationText = value;
                if (_Control != null && value != null) _Control.Deserialize(value);
            }
        }

        [Browsable(false)]
        public ConfigurationControl ConfigurationControl
        {
            get { return _Control; }
        }

        /// <summary>
        /// Places the control, titled by its caption unless a title is set, and loads the
        /// configuration into it (an empty one leaves the control's defaults).
        /// </summary>
        public void Init(ConfigurationControl aControl, string aConfiguration)
        {
            panelControl.Controls.Clear();
            _Control = aControl;
            _RawConfigurationText = aConfiguration;
            if (aControl == null) return;
            aControl.Dock = DockStyle.Fill;
            panelControl.Controls.Add(aControl);
            if (string.IsNullOrEmpty(Title) && !string.IsNullOrEmpty(aControl.Caption)) Title = aControl.Caption;
            if (!string.IsNullOrEmpty(aConfiguration)) aControl.Deserialize(aConfiguration);
        }

        /// <summary>
        /// The validated configuration of the control; the control throws when it is not valid.
        /// </summary>
        public string GetConfiguration()
        {
            if (_Control == null) return _RawConfigurationText;
            _RawConfigurationText = _Control.Serialize(true);
            return _RawConfigurationText;
        }

        /// <summary>
        /// Opens the raw text; a confirmed change is loaded back into the control.
        /// </summary>
        public void ShowRawData()
        {
            using (var dialog = new ConfigurationRawDataDialog(RawConfigurationText))
            {
                dialog.TitleSuffix = Title;
                if (dialog.ShowDialog(this) == DialogResult.OK)
                    RawConfigurationText = dialog.RawConfigurationText;
            }
        }
    }
}
