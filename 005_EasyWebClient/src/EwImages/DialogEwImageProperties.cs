/*
 * A modal dialog for editing the file name, title, comment and two user-data texts of one image
 * item. Execute sets single- or multi-language mode on the language controller and the four
 * language edits, then ExecuteDialog shows a 256x256 preview, loads the stored texts and opens the
 * form. LoadTextsData fetches the texts by image id from the images service and fills each edit
 * from its key. Only the OK click saves: SaveTextsData writes the texts back through the service,
 * copies the file name and default-language texts onto the item's image data and calls
 * UpdateTexts. Cancel closes without saving.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using EasyWeb.Client.Components.Edits;
using Tortadex.Application;
using Zenrilin;

namespace EasyWeb.Client.EwImages
{	
	/// <summary>
	/// Shows the properties dialog of an image
	/// </summary>
    public class DialogEwImageProperties : PluginForm
	{
        /// <summary>
        /// Chooses how the load and save lambdas treat each edit: true uses the edit's own
        /// multi-language load/save, false goes through its LangContextData with a single default
        /// text.
        /// </summary>
        bool _Multilang = true;
        /// <summary>
        /// Set by ExecuteDialog; LoadTextsData and SaveTextsData dereference it, so neither may run
        /// before ExecuteDialog.
        /// </summary>
        EwImagesItem _EwImagesItem = null;
		public DialogEwImageProperties()
		{
            InitializeComponent();
		}

        /// <summary>
        /// Shows the properties dialog of the given image
        /// </summary>
        public static void Execute(EwImagesItem aEwImagesItem, string lang, bool multilang = true)
        {
            // ShowDialog does not dispose the form when it closes, so the using block disposes it
            // after ExecuteDialog returns.
            using (DialogEwImageProperties d = new DialogEwImageProperties())
            {
                // These settings must come before ExecuteDialog, because LoadTextsData reads
                // _Multilang while filling the edits.
                d._Multilang = multilang;
                d.languageCtxController.Lang = lang;
                d.languageCtxController.Enabled = multilang;
                d.edit_Title.MultiLanguage = multilang;
                d.edit_Comment.MultiLanguage = multilang;
                d.edit_UserData1.MultiLanguage = multilang;
                d.edit_UserData2.MultiLanguage = multilang;
                d.ExecuteDialog(aEwImagesItem);
            }
        }
        internal void ExecuteDialog(EwImagesItem aEwImagesItem)
        {
            _EwImagesItem = aEwImagesItem;
            ewImagesAlonePreview.SetEwImage(_EwImagesItem.EwSysImageData, true, EasyWeb.Interfaces.EwImageSizeType.St256x256);

            LoadTextsData();

            // Blocks until the dialog closes; the result is not read here because saving already
            // happened in btnOk_Click.
            this.ShowDialog();
        }

        #region supported methods

        public void LoadTextsData()
        {
            Dictionary<string, string> allTexts = EwImagesHelper.CreateImagesService().GetImageTexts(_EwImagesItem.EwSysImageData.Id);
            // Translate Dictionary to NamedParams
            NamedParams texts = new NamedParams();
            // Each service entry is copied by key into NamedParams, the form the edits' LoadTexts
            // calls take.
            foreach (var kv in allTexts)
            {
                texts[kv.Key] = kv.Value;
            }

            Action<EditLangContext, string, NamedParams> loadText = (edit, prn, pms) =>
            {
                // In single-language mode the texts only go into LangContextData, and the visible
                // text is set to that data's DefaultValue.
                if (_Multilang)
                    edit.LoadTexts(pms, prn);
                else
                {
                    edit.LangContextData.LoadTexts(pms, prn);
                    edit.SetTextDefault(edit.LangContextData.DefaultValue);
                }
            };

            edit_FileName.EditValue = _EwImagesItem.EwSysImageData.FileName;
            loadText(edit_Title, "Title", texts);
            loadText(edit_Comment, "Comment", texts);
            loadText(edit_UserData1, "UserData1", texts);
            loadText(edit_UserData2, "UserData2", texts);
        }
        public void SaveTextsData()
        {
            NamedParams texts = new NamedParams();
            // The file name travels in the same parameter set under "FileName", so it is stored
            // through SetImageTexts together with the four texts.
            texts.Add("FileName", edit_FileName.Text);

            Action<EditLangContext, string, NamedParams> saveText = (edit, prn, pms) =>
            {
                if (_Multilang)
                    edit.SaveTexts(pms, prn);
                else{
                    // The visible text is first written back as the default value, so the
                    // single-language edit saves what the user typed.
                    edit.LangContextData.SetDefaultValue(edit.GetTextDefault());
                    edit.LangContextData.SaveTexts(pms, prn);
                }
            };
            saveText(edit_Title, "Title", texts);
            saveText(edit_Comment, "Comment", texts);
            saveText(edit_UserData1, "UserData1", texts);
            saveText(edit_UserData2, "UserData2", texts);

            Dictionary<string, string> allTexts = new Dictionary<string, string>();
            // Keys and values are converted with Convert.ToString because the service takes a
            // string-to-string dictionary.
            foreach (var kv in texts)
            {
                allTexts[Convert.ToString(kv.Key)] = Convert.ToString(kv.Value);
            }
            EwImagesHelper.CreateImagesService().SetImageTexts(_EwImagesItem.EwSysImageData.Id, allTexts);
            // After the service call, the in-memory image data is brought in line with the
            // default-language texts, then UpdateTexts runs on the item.
            _EwImagesItem.EwSysImageData.FileName = Convert.ToString(edit_FileName.EditValue);
            _EwImagesItem.EwSysImageData.Title = edit_Title.GetTextDefault();
            _EwImagesItem.EwSysImageData.Comment = edit_Comment.GetTextDefault();
            _EwImagesItem.EwSysImageData.UserData1 = edit_UserData1.GetTextDefault();
            _EwImagesItem.EwSysImageData.UserData2 = edit_UserData2.GetTextDefault();
            _EwImagesItem.UpdateTexts();
        }

        #endregion

        #region edits events

        private void DialogEwImageProperties_Shown(object sender, EventArgs e)
        {
            this.edit_FileName.Focus();
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // Saving comes first; setting DialogResult afterwards is what closes the modal form,
            // so if SaveTextsData throws the dialog is not closed as OK.
            SaveTextsData();
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
        }

        #endregion

        #region Windows Form Designer generated code
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        
        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DialogEwImageProperties));
            this.panel1 = new System.Windows.Forms.Panel();
            this.languageCtxController = new EasyWeb.Client.Components.Edits.LangContextController();
            this.label4 = new System.Windows.Forms.Label();
            this.edit_UserData2 = new EasyWeb.Client.Components.Edits.EditLangContext();
            this.label1 = new System.Windows.Forms.Label();
            this.edit_Title = new EasyWeb.Client.Components.Edits.EditLangContext();
            this.edit_FileName = new DevExpress.XtraEditors.TextEdit();
            this.label3 = new System.Windows.Forms.Label();
            this.label28 = new System.Windows.Forms.Label();
            this.edit_UserData1 = new EasyWeb.Client.Components.Edits.EditLangContext();
            this.edit_Comment = new EasyWeb.Client.Components.Edits.EditLangContext();
            this.label2 = new System.Windows.Forms.Label();
            this.elementHostImage = new System.Windows.Forms.Integration.ElementHost();
            this.ewImagesAlonePreview = new EwImagesAlonePreview();
            this.btnCancel = new Zenrilin.Windows.Forms.DevExpress.SimpleButton();
            this.moduleIndex = new ModuleIndex();
            this.btnOk = new Zenrilin.Windows.Forms.DevExpress.SimpleButton();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edit_UserData2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edit_Title)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edit_FileName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edit_UserData1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edit_Comment)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.edit_FileName);
            this.panel1.Controls.Add(this.languageCtxController);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.edit_Title);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.edit_UserData2);
            this.panel1.Controls.Add(this.edit_Comment);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.label28);
            this.panel1.Controls.Add(this.edit_UserData1);
            this.panel1.Controls.Add(this.label2);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // languageCtxController
            // 
            resources.ApplyResources(this.languageCtxController, "languageCtxController");
            this.languageCtxController.CanSelectDefaultLang = true;
            this.languageCtxController.Name = "languageCtxController";
            // 
            // label4
            // 
            this.label4.BackColor = System.Drawing.Color.Gainsboro;
            this.label4.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // edit_UserData2
            // 
            this.edit_UserData2.EditType = EasyWeb.Client.Components.Edits.EditLangContext.LangContextEditType.TextEdit;
            this.edit_UserData2.EditValue = "";
            this.edit_UserData2.LangController = this.languageCtxController;
            resources.ApplyResources(this.edit_UserData2, "edit_UserData2");
            this.edit_UserData2.Mask = null;
            this.edit_UserData2.MaxLength = 0;
            this.edit_UserData2.Name = "edit_UserData2";
            this.edit_UserData2.ReadOnly = false;
            this.edit_UserData2.ToolTipText = null;
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.Gainsboro;
            this.label1.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // edit_Title
            // 
            this.edit_Title.EditType = EasyWeb.Client.Components.Edits.EditLangContext.LangContextEditType.TextEdit;
            this.edit_Title.EditValue = "";
            this.edit_Title.LangController = this.languageCtxController;
            resources.ApplyResources(this.edit_Title, "edit_Title");
            this.edit_Title.Mask = null;
            this.edit_Title.MaxLength = 80;
            this.edit_Title.Name = "edit_Title";
            this.edit_Title.ReadOnly = false;
            this.edit_Title.ToolTipText = null;
            // 
            // edit_FileName
            // 
            resources.ApplyResources(this.edit_FileName, "edit_FileName");
            this.edit_FileName.Name = "edit_FileName";
            this.edit_FileName.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.edit_FileName.Properties.MaxLength = 80;
            this.edit_FileName.StyleController = this.moduleIndex.SharedResources.StyleControllerEdits;
            // 
            // label3
            // 
            this.label3.BackColor = System.Drawing.Color.Gainsboro;
            this.label3.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // label28
            // 
            this.label28.BackColor = System.Drawing.Color.Gainsboro;
            this.label28.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.label28, "label28");
            this.label28.Name = "label28";
            // 
            // edit_UserData1
            // 
            this.edit_UserData1.EditType = EasyWeb.Client.Components.Edits.EditLangContext.LangContextEditType.TextEdit;
            this.edit_UserData1.EditValue = "";
            this.edit_UserData1.LangController = this.languageCtxController;
            resources.ApplyResources(this.edit_UserData1, "edit_UserData1");
            this.edit_UserData1.Mask = null;
            this.edit_UserData1.MaxLength = 0;
            this.edit_UserData1.Name = "edit_UserData1";
            this.edit_UserData1.ReadOnly = false;
            this.edit_UserData1.ToolTipText = null;
            // 
            // edit_Comment
            // 
            this.edit_Comment.EditType = EasyWeb.Client.Components.Edits.EditLangContext.LangContextEditType.Memo;
            this.edit_Comment.EditValue = "";
            this.edit_Comment.LangController = this.languageCtxController;
            resources.ApplyResources(this.edit_Comment, "edit_Comment");
            this.edit_Comment.Mask = null;
            this.edit_Comment.MaxLength = 0;
            this.edit_Comment.Name = "edit_Comment";
            this.edit_Comment.ReadOnly = false;
            this.edit_Comment.ToolTipText = null;
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.Gainsboro;
            this.label2.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // elementHostImage
            // 
            resources.ApplyResources(this.elementHostImage, "elementHostImage");
            this.elementHostImage.Name = "elementHostImage";
            this.elementHostImage.Child = this.ewImagesAlonePreview;
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.ImageList = this.moduleIndex.SharedResources.SharedImages;
            this.btnCancel.Name = "btnCancel";
            // 
            // btnOk
            // 
            resources.ApplyResources(this.btnOk, "btnOk");
            this.btnOk.ImageIndex = 3;
            this.btnOk.ImageList = this.moduleIndex.SharedResources.SharedImages;
            this.btnOk.Name = "btnOk";
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // DialogEwImageProperties
            // 
            this.AcceptButton = this.btnOk;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.CancelButton = this.btnCancel;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.elementHostImage);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "DialogEwImageProperties";
            this.RemeberPosition = true;
            this.Shown += new System.EventHandler(this.DialogEwImageProperties_Shown);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edit_UserData2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edit_Title)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edit_FileName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edit_UserData1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edit_Comment)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        #region Fields

        private System.Windows.Forms.Label label28;
        private EasyWeb.Client.Components.Edits.EditLangContext edit_Comment;
        private EasyWeb.Client.Components.Edits.EditLangContext edit_Title;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Integration.ElementHost elementHostImage;
        private EwImagesAlonePreview ewImagesAlonePreview;
        private Zenrilin.Windows.Forms.DevExpress.SimpleButton btnCancel;
        private Zenrilin.Windows.Forms.DevExpress.SimpleButton btnOk;
        private ModuleIndex moduleIndex;
        private EasyWeb.Client.Components.Edits.LangContextController languageCtxController;
        /// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label label2;
        /// <summary>
        /// Limited to 80 characters in InitializeComponent; it is the only edit that is not
        /// language-aware.
        /// </summary>
        private DevExpress.XtraEditors.TextEdit edit_FileName;
        private EasyWeb.Client.Components.Edits.EditLangContext edit_UserData1;
        private System.Windows.Forms.Label label3;
        private EasyWeb.Client.Components.Edits.EditLangContext edit_UserData2;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Panel panel1;
        
		#endregion
	}
}
