using System.ComponentModel;
using System.Diagnostics;
using System.Windows.Forms;

namespace EasyWeb.Client.Components.FieldEditors
{
    public sealed partial class FieldEditItemTemplateName
    {
        private IContainer components;
        private DevExpress.XtraEditors.TextEdit edit_ItemName;
        private Zenrilin.Windows.Forms.LocalizableStringsControl localizable;
        private Zenrilin.Windows.Forms.LocalizableString Lang_CaptionDefault;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        [DebuggerStepThrough]
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FieldEditItemTemplateName));
            edit_ItemName = new DevExpress.XtraEditors.TextEdit();
            localizable = new Zenrilin.Windows.Forms.LocalizableStringsControl();
            Lang_CaptionDefault = new Zenrilin.Windows.Forms.LocalizableString();
            (edit_ItemName.Properties as System.ComponentModel.ISupportInitialize).BeginInit();
            SuspendLayout();
            // 
            // edit_ItemName
            // 
            resources.ApplyResources(edit_ItemName, "edit_ItemName");
            edit_ItemName.Name = "edit_ItemName";
            // 
            // localizable
            // 
            localizable.Strings.Add(Lang_CaptionDefault);
            // 
            // Lang_CaptionDefault
            // 
            resources.ApplyResources(Lang_CaptionDefault, "Lang_CaptionDefault");
            // 
            // FieldEditItemTemplateName
            // 
            resources.ApplyResources(this, "$this");
            AutoScaleMode = AutoScaleMode.Dpi;
            Controls.Add(edit_ItemName);
            Name = "FieldEditItemTemplateName";
            (edit_ItemName.Properties as System.ComponentModel.ISupportInitialize).EndInit();
            ResumeLayout(false);
        }
    }
}
