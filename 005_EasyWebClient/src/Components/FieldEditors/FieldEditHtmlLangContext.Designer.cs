namespace EasyWeb.Client.Components.FieldEditors
{
    partial class FieldEditHtmlLangContext
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FieldEditHtmlLangContext));
            this.edit_LangContextHtmlText = new EasyWeb.Client.Components.Edits.EditLangContextTextHtml();
            this.localizable = new Zenrilin.Windows.Forms.LocalizableStringsControl();
            this.Lang_Exception_NullValue = new Zenrilin.Windows.Forms.LocalizableString();
            ((System.ComponentModel.ISupportInitialize)(this.edit_LangContextHtmlText)).BeginInit();
            this.SuspendLayout();
            // 
            // edit_LangContextHtmlText
            // 
            this.edit_LangContextHtmlText.EditorKind = EasyWeb.Client.Components.HtmlEditor.HtmlEditorKind.LongText;
            this.edit_LangContextHtmlText.EditValue = "";
            resources.ApplyResources(this.edit_LangContextHtmlText, "edit_LangContextHtmlText");
            this.edit_LangContextHtmlText.Name = "edit_LangContextHtmlText";
            this.edit_LangContextHtmlText.ContentLoaded += new EasyWeb.Client.Components.Edits.ContentLoadedHandler(this.edit_LangContextHtmlText_ContentLoaded);
            // 
            // localizable
            // 
            this.localizable.Strings.Add(this.Lang_Exception_NullValue);
            // 
            // Lang_Exception_NullValue
            // 
            resources.ApplyResources(this.Lang_Exception_NullValue, "Lang_Exception_NullValue");
            // 
            // FieldEditHtmlLangContext
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.edit_LangContextHtmlText);
            this.Name = "FieldEditHtmlLangContext";
            ((System.ComponentModel.ISupportInitialize)(this.edit_LangContextHtmlText)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private EasyWeb.Client.Components.Edits.EditLangContextTextHtml edit_LangContextHtmlText;
        private Zenrilin.Windows.Forms.LocalizableStringsControl localizable;
        private Zenrilin.Windows.Forms.LocalizableString Lang_Exception_NullValue;
    }
}
