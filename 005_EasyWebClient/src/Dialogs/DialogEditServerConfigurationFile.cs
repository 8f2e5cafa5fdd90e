/*
 * Shows text in an editor inside a dialog, with the text read and written through FileContent.
 * Execute shows the form modally and returns true only on OK. Ctrl+S accepts just like OK.
 * ViewOnly hides OK and relabels Cancel as Close.
 */
#region

using System.ComponentModel;
using System.Globalization;
using System.Resources;
using System.Windows.Forms;
using Centaur.Data;
using EasyWeb.Client.Properties;
using Tortadex.Application;
using Zenrilin.Windows.Forms;

#endregion

namespace EasyWeb.Client.Dialogs
{
    public class DialogEditServerConfigurationFile : PluginForm
    {
        private bool _viewOnly;
        private IContainer components = null;
        private Zenrilin.Windows.Forms.DevExpress.SimpleButton btnCancel;
        private Zenrilin.Windows.Forms.DevExpress.SimpleButton btnOk;
        private ModuleIndex moduleIndex;
        private LocalizableStringsControl localizable;
        private LocalizableString Lang_Error;
        private EasyWeb.Client.Components.TextEditor.TextEditorControl textEditor;
        private LocalizableString Lang_Close;
        /// <summary>
        /// Used to restore the Cancel caption for the current UI culture when ViewOnly is switched
        /// off again.
        /// </summary>
        private readonly ResourceManager _resourceManager = new ComponentResourceManager(typeof(DialogEditServerConfigurationFile));
        private readonly CultureInfo _cultureInfo = CultureInfo.CurrentUICulture;

        public DialogEditServerConfigurationFile()
        {
            InitializeComponent();
            Closing += OnClosing;
        }

        /// <summary>
        /// Changes only the buttons; the editor's content stays as it is.
        /// </summary>
        public bool ViewOnly
        {
            get => _viewOnly;
            set
            {
                _viewOnly = value;
                btnOk.Visible = !_viewOnly;
                try
                {
                    btnCancel.Text = _viewOnly
                        ? Lang_Close
                        : _resourceManager.GetString("btnCancel.Text", _cultureInfo);
                }
                catch
                {
                    // If the resource lookup throws, a fixed placeholder caption is shown instead.
                    btnCancel.Text = "$Cancel$";
                }
            }
        }
        
        public string FileContent
        {
            get => textEditor.Content;
            set => textEditor.Content = value;
        }

        public bool Execute()
        {
            var res = ShowDialog();
            return res == DialogResult.OK;
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            var ea = new KeyEventArgs(keyData);
            // Matches only Ctrl+S with no Shift or Alt, so Ctrl+Shift+S goes to the base handling.
            // It also fires while ViewOnly hides OK, so Execute can still return true.
            if (ea.KeyCode == Keys.S && !ea.Shift && ea.Control && !ea.Alt)
            {
                DialogResult = DialogResult.OK;
                Close();
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void OnClosing(object sender, CancelEventArgs ea)
        {
            var dr = DialogResult;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(DialogEditServerConfigurationFile));
            btnCancel = new Zenrilin.Windows.Forms.DevExpress.SimpleButton();
            moduleIndex = new ModuleIndex();
            btnOk = new Zenrilin.Windows.Forms.DevExpress.SimpleButton();
            localizable = new Zenrilin.Windows.Forms.LocalizableStringsControl();
            Lang_Error = new Zenrilin.Windows.Forms.LocalizableString();
            Lang_Close = new Zenrilin.Windows.Forms.LocalizableString();
            textEditor = new EasyWeb.Client.Components.TextEditor.TextEditorControl();
            ((System.ComponentModel.ISupportInitialize)(textEditor)).BeginInit();
            SuspendLayout();
            // 
            // btnCancel
            // 
            resources.ApplyResources(btnCancel, "btnCancel");
            btnCancel.CausesValidation = false;
            btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            btnCancel.Name = "btnCancel";
            btnCancel.StyleController = moduleIndex.SharedResources.StyleControllerButtons;
            // 
            // btnOk
            // 
            resources.ApplyResources(btnOk, "btnOk");
            btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            btnOk.ImageIndex = 3;
            btnOk.ImageList = moduleIndex.SharedResources.SharedImages;
            btnOk.Name = "btnOk";
            btnOk.StyleController = moduleIndex.SharedResources.StyleControllerButtons;
            // 
            // localizable
            // 
            localizable.Strings.Add(Lang_Error);
            localizable.Strings.Add(Lang_Close);
            // 
            // Lang_Error
            // 
            resources.ApplyResources(Lang_Error, "Lang_Error");
            // 
            // Lang_Close
            // 
            resources.ApplyResources(Lang_Close, "Lang_Close");
            // 
            // textEditor
            // 
            resources.ApplyResources(textEditor, "textEditor");
            textEditor.Content = "";
            textEditor.Name = "textEditor";
            // 
            // DialogEditServerConfigurationFile
            // 
            AcceptButton = btnOk;
            resources.ApplyResources(this, "$this");
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            CancelButton = btnCancel;
            Controls.Add(textEditor);
            Controls.Add(btnCancel);
            Controls.Add(btnOk);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            Name = "DialogEditServerConfigurationFile";
            RemeberPosition = true;
            RemeberSize = true;
            ((System.ComponentModel.ISupportInitialize)(textEditor)).EndInit();
            ResumeLayout(false);

        }
    }
}
