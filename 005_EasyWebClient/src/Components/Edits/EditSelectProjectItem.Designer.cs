using System.ComponentModel;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using Zenrilin.Windows.Forms;

namespace EasyWeb.Client.Components.Edits {
    partial class EditSelectProjectItem {
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private IContainer components = null;
        private ButtonEdit editButton;
        private ModuleIndex moduleIndex;
        private LocalizableStringsControl localizable;
        private LocalizableString Lang_Unselected;
        private LocalizableString Lang_NotFound;

        /// <summary> 
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Komponenten-Designer generierter Code

        /// <summary> 
        /// Erforderliche Methode für die Designerunterstützung. 
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EditSelectProjectItem));
            this.moduleIndex = new ModuleIndex();
            this.editButton = new DevExpress.XtraEditors.ButtonEdit();
            this.localizable = new Zenrilin.Windows.Forms.LocalizableStringsControl();
            this.Lang_Unselected = new Zenrilin.Windows.Forms.LocalizableString();
            this.Lang_NotFound = new Zenrilin.Windows.Forms.LocalizableString();
            ((System.ComponentModel.ISupportInitialize)(this.editButton.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // editButton
            // 
            resources.ApplyResources(this.editButton, "editButton");
            this.editButton.Name = "editButton";
            this.editButton.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.editButton.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton()});
            this.editButton.Properties.ReadOnly = true;
            this.editButton.StyleController = this.moduleIndex.SharedResources.StyleControllerEdits;
            this.editButton.ButtonPressed += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.editButton_ButtonPressed);
            this.editButton.KeyDown += new System.Windows.Forms.KeyEventHandler(this.editButton_KeyDown);
            // 
            // localizable
            // 
            this.localizable.Strings.Add(this.Lang_Unselected);
            this.localizable.Strings.Add(this.Lang_NotFound);
            // 
            // Lang_Unselected
            // 
            resources.ApplyResources(this.Lang_Unselected, "Lang_Unselected");
            // 
            // Lang_NotFound
            // 
            resources.ApplyResources(this.Lang_NotFound, "Lang_NotFound");
            // 
            // EditSelectProjectItem
            // 
            this.Controls.Add(this.editButton);
            this.Name = "EditSelectProjectItem";
            resources.ApplyResources(this, "$this");
            ((System.ComponentModel.ISupportInitialize)(this.editButton.Properties)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
