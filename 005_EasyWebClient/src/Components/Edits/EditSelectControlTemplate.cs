using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using EasyWeb.Client.EwFiles;

namespace EasyWeb.Client.Components.Edits
{
    /// <summary>
    /// Chooses a control template by name: the drop-down lists the templates the web server has in
    /// "templates/controls/" + ControlTemplateFolder (file names without extension, read once on
    /// the first opening), and any other name can be typed. An empty name is the default template.
    /// </summary>
    public class EditSelectControlTemplate : UserControl
    {
        private readonly ComboBox editTemplate;
        private bool _ListLoaded;

        public EditSelectControlTemplate()
        {
            editTemplate = new ComboBox { DropDownStyle = ComboBoxStyle.DropDown, Dock = DockStyle.Fill };
            Controls.Add(editTemplate);
            Height = editTemplate.Height;
            editTemplate.DropDown += (s, e) => LoadTemplateList();
            editTemplate.TextChanged += (s, e) => OnEditValueChanged(EventArgs.Empty);
        }

        [Category("EasyWeb"), DefaultValue(null)]
        public string ControlTemplateFolder
        {
            get { return _ControlTemplateFolder; }
            set
            {
                _ControlTemplateFolder = value;
                _ListLoaded = false;
            }
        }
        private string _ControlTemplateFolder;

        public event EventHandler EditValueChanged;

        protected virtual void OnEditValueChanged(EventArgs e)
        {
            if (EditValueChanged != null) EditValueChanged(this, e);
        }

        /// <summary>
        /// The template name, or null for the default one.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public object EditValue
        {
            get
            {
                string value = editTemplate.Text.Trim();
                return value.Length == 0 ? null : value;
            }
            set { editTemplate.Text = Convert.ToString(value); }
        }

        /// <summary>
        /// A server that cannot list the folder leaves the list empty; typing still works.
        /// </summary>
        private void LoadTemplateList()
        {
            if (_ListLoaded || Tortadex.Application.TortadexApplication.DesignMode) return;
            _ListLoaded = true;
            string current = editTemplate.Text;
            editTemplate.Items.Clear();
            try
            {
                var result = EwServerFilesHelper.CreateImagesService().GetFileList("templates/controls/" + (ControlTemplateFolder ?? string.Empty), null);
                if (result != null && result.Result && result.FileNamesSizes != null)
                {
                    IEnumerable<string> names = result.FileNamesSizes.Keys
                        .Select(n => Path.GetFileNameWithoutExtension(n))
                        .Where(n => !string.IsNullOrEmpty(n))
                        .Distinct(StringComparer.OrdinalIgnoreCase)
                        .OrderBy(n => n, StringComparer.OrdinalIgnoreCase);
                    editTemplate.Items.AddRange(names.Cast<object>().ToArray());
                }
            }
            catch (Exception ex)
            {
                Tortadex.Application.Logger.Write(Tortadex.Application.LogLevel.Warn, "Control templates could not be listed.", ex);
            }
            editTemplate.Text = current;
        }
    }
}
