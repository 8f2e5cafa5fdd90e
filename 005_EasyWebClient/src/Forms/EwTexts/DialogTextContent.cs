/*
 * Modal dialog that edits one text value in an editor chosen by its text type and returns the
 * edited text through a ref parameter. Execute sets the type, which builds a fresh editor and
 * docks it in panelContent, then loads the value into it and shows the form. The OK button and
 * Ctrl+S both capture the editor content before closing with OK, while Cancel leaves the caller's
 * value untouched.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Zenrilin.Windows.Forms;
using Zenrilin.Windows.Forms.Html;
using DevExpress.XtraEditors;
using Tortadex.CentaurClient;
using Zenrilin.Windows.Forms.TextEditor;
using Tortadex.Application;
using Tortadex.SharedItems;

namespace EasyWeb.Client.Forms.EwTexts
{
    [PluginActionIconAttribute("icon_ew_texts", typeof(EasyWeb.Client.Icons.ResourceIcons), MainIcon = true)]
	public class DialogTextContent : PluginForm
	{		
		private string _ResultText;

        private string _TextType;
        public DialogTextContent()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// Returns true only when the dialog closed with OK, and only then overwrites aValue; a
		/// null aTextType throws before the form is shown.
		/// </summary>
		public bool Execute(string aTextType,  ref string aValue)
		{
            TextType    = aTextType.ToLowerInvariant();

            // Must follow the TextType assignment, because the TextValue setter writes into the
            // editor TextType creates and does nothing while no editor exists.
            TextValue   = aValue;
            
            bool LResult = (ShowDialog() == DialogResult.OK);

			if (LResult)
				aValue = _ResultText;

			return LResult;
		}

        protected   String           TextValue
        {
            get
            {
                String _Result  = "";

                if (_TextTypeEditor != null)
                    _Result = _TextTypeEditor.Content;

                return _Result;
            }
            set
            {
                if (_TextTypeEditor != null)
                    _TextTypeEditor.Content = value;
            }

        }

       public String        TextType
        {
            get
            {
                return  _TextType;
            }
            protected set
            {
                _TextType = value;

                // Each type change removes and disposes the previous editor, so panelContent holds
                // one editor at a time.
                if (_TextEditorControl != null)
                {
                    panelContent.Controls.Clear();

                    _TextEditorControl.Dispose();

                    _TextEditorControl = null;
                    _TextTypeEditor = null;
                }

                // Any type other than html or email, including an empty one, gets the plain
                // editor.
                switch (_TextType.ToLower())
                {
                    case "html":
                        _TextEditorControl  = new UcTextTypeEditorHtml();
                        break;
                    case "email":
                        _TextEditorControl  = new UcTextTypeEditorEmail();
                        break;
                    default:
                        _TextEditorControl  = new UcTextTypeEditorPlain();
                        break;
                }


                // Every editor class must implement ITextTypeEditor, or this cast throws.
                _TextTypeEditor             = (ITextTypeEditor)_TextEditorControl;
                _TextEditorControl.Dock     = DockStyle.Fill;
                panelContent.Controls.Add(_TextEditorControl);
            }
        }

        protected Control     _TextEditorControl;
        protected ITextTypeEditor _TextTypeEditor;

        private void DialogTextContent_KeyUp(object sender, KeyEventArgs e)
        {
            // KeyPreview lets the form see keys before the focused editor does; only Ctrl+S
            // without Alt or Shift accepts the dialog.
            if ((e.Control && !e.Alt && !e.Shift && e.KeyValue == (int)Keys.S ))
                HandleDialogOk();
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            HandleDialogOk();
        }

        /// <summary>
        /// The content is read before DialogResult is set, since setting it on a modal form ends
        /// ShowDialog.
        /// </summary>
        private void HandleDialogOk()
        {
            _ResultText = TextValue;
            DialogResult = DialogResult.OK;
        }

		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private IContainer components = null;

        private ModuleIndex moduleIndex;
        private Panel panelContent;
        private Panel panelBottom;
        private Zenrilin.Windows.Forms.DevExpress.SimpleButton btnCancel;
        private Zenrilin.Windows.Forms.DevExpress.SimpleButton btnOk;

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DialogTextContent));
            this.panelContent = new System.Windows.Forms.Panel();
            this.panelBottom = new System.Windows.Forms.Panel();
            this.btnCancel = new Zenrilin.Windows.Forms.DevExpress.SimpleButton();
            this.moduleIndex = new ModuleIndex();
            this.btnOk = new Zenrilin.Windows.Forms.DevExpress.SimpleButton();
            this.panelBottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelContent
            // 
            resources.ApplyResources(this.panelContent, "panelContent");
            this.panelContent.Name = "panelContent";
            // 
            // panelBottom
            // 
            this.panelBottom.Controls.Add(this.btnCancel);
            this.panelBottom.Controls.Add(this.btnOk);
            resources.ApplyResources(this.panelBottom, "panelBottom");
            this.panelBottom.Name = "panelBottom";
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.ImageList = this.moduleIndex.SharedResources.SharedImages;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.StyleController = this.moduleIndex.SharedResources.StyleControllerEdits;
            // 
            // btnOk
            // 
            resources.ApplyResources(this.btnOk, "btnOk");
            this.btnOk.ImageIndex = 3;
            this.btnOk.ImageList = this.moduleIndex.SharedResources.SharedImages;
            this.btnOk.Name = "btnOk";
            this.btnOk.StyleController = this.moduleIndex.SharedResources.StyleControllerEdits;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // DialogTextContent
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.panelContent);
            this.Controls.Add(this.panelBottom);
            this.KeyPreview = true;
            this.Name = "DialogTextContent";
            this.RemeberPosition = true;
            this.RemeberSize = true;
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.DialogTextContent_KeyUp);
            this.panelBottom.ResumeLayout(false);
            this.ResumeLayout(false);

		}
	}
}
