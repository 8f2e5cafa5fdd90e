using System.ComponentModel;
using System.Diagnostics;
using EasyWeb.Client.Components.Edits;
using Tortadex.SharedItems.FieldEditors;

using Tortadex.SharedItems;
using Tortadex.SharedItems.Resources;

using EasyWeb.Interfaces;

using Zenrilin.Data;
using System.Windows.Forms;

namespace EasyWeb.Client.Components.FieldEditors
{
    public sealed partial class FieldEditLangContext
    {
        private IContainer components;
        private Zenrilin.Windows.Forms.LocalizableStringsControl localizable;
        private Zenrilin.Windows.Forms.LocalizableString Exception_Empty;
        private EditLangContext edit_LangContext;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        [DebuggerStepThrough]
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FieldEditLangContext));
            edit_LangContext = new EasyWeb.Client.Components.Edits.EditLangContext();
            localizable = new Zenrilin.Windows.Forms.LocalizableStringsControl();
            Exception_Empty = new Zenrilin.Windows.Forms.LocalizableString();
            (edit_LangContext as System.ComponentModel.ISupportInitialize).BeginInit();
            SuspendLayout();
            // 
            // edit_LangContext
            // 
            this.edit_LangContext.EditType = EasyWeb.Client.Components.Edits.EditLangContext.LangContextEditType.TextEdit;
            this.edit_LangContext.EditValue = "";
            resources.ApplyResources(this.edit_LangContext, "edit_LangContext");
            this.edit_LangContext.Mask = null;
            this.edit_LangContext.MaxLength = 0;
            this.edit_LangContext.Name = "edit_LangContext";
            this.edit_LangContext.ReadOnly = false;
            this.edit_LangContext.ToolTipText = null;
            // 
            // localizable
            // 
            localizable.Strings.Add(Exception_Empty);
            // 
            // Exception_Empty
            // 
            resources.ApplyResources(Exception_Empty, "Exception_Empty");
            // 
            // FieldEditLangContext
            // 
            resources.ApplyResources(this, "$this");
            Controls.Add(edit_LangContext);
            Name = "FieldEditLangContext";
            (edit_LangContext as System.ComponentModel.ISupportInitialize).EndInit();
            ResumeLayout(false);
        }
    }
}
