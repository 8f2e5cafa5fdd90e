namespace EasyWeb.Client.Components.FieldEditors
{
    partial class FieldEditEwTemplate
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FieldEditEwTemplate));
            this.edit_AspxTemplate = new EasyWeb.Client.Components.Edits.EditSelectItemOfTypeTree();
            this.localizable = new Zenrilin.Windows.Forms.LocalizableStringsControl();
            this.Lang_CaptionDefault = new Zenrilin.Windows.Forms.LocalizableString();
            ((System.ComponentModel.ISupportInitialize)(this.edit_AspxTemplate)).BeginInit();
            this.SuspendLayout();
            // 
            // edit_AspxTemplate
            // 
            resources.ApplyResources(this.edit_AspxTemplate, "edit_AspxTemplate");
            this.edit_AspxTemplate.ItemTypes = "i.std.aspxtemplate";
            this.edit_AspxTemplate.Name = "edit_AspxTemplate";
            this.edit_AspxTemplate.Nullable = false;
            this.edit_AspxTemplate.PropertyPath = "html_defaults/template_aspx/@guid";
            this.edit_AspxTemplate.ToolTipText = null;
            // 
            // localizable
            // 
            this.localizable.Strings.Add(this.Lang_CaptionDefault);
            // 
            // Lang_CaptionDefault
            // 
            resources.ApplyResources(this.Lang_CaptionDefault, "Lang_CaptionDefault");
            // 
            // FieldEditEwTemplate
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.edit_AspxTemplate);
            this.Name = "FieldEditEwTemplate";
            ((System.ComponentModel.ISupportInitialize)(this.edit_AspxTemplate)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private EasyWeb.Client.Components.Edits.EditSelectItemOfTypeTree edit_AspxTemplate;
        private Zenrilin.Windows.Forms.LocalizableStringsControl localizable;
        private Zenrilin.Windows.Forms.LocalizableString Lang_CaptionDefault;
    }
}
