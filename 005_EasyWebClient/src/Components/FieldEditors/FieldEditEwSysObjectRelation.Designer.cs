namespace EasyWeb.Client.Components.FieldEditors
{
    partial class FieldEditEwSysObjectRelation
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FieldEditEwSysObjectRelation));
            this.edit_Combo = new DevExpress.XtraEditors.ComboBoxEdit();
            this.localizable = new Zenrilin.Windows.Forms.LocalizableStringsControl();
            this.Lang_Undefined = new Zenrilin.Windows.Forms.LocalizableString();
            ((System.ComponentModel.ISupportInitialize)(this.edit_Combo.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // edit_Combo
            // 
            resources.ApplyResources(this.edit_Combo, "edit_Combo");
            this.edit_Combo.Name = "edit_Combo";
            this.edit_Combo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("edit_Combo.Properties.Buttons")))),
            new DevExpress.XtraEditors.Controls.EditorButton(),
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("edit_Combo.Properties.Buttons1"))))});
            this.edit_Combo.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.edit_Combo.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.edit_Combo_ButtonClick);
            // 
            // localizable
            // 
            this.localizable.Strings.Add(this.Lang_Undefined);
            // 
            // Lang_Undefined
            // 
            resources.ApplyResources(this.Lang_Undefined, "Lang_Undefined");
            // 
            // FieldEditEwSysObjectRelation
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.edit_Combo);
            this.Name = "FieldEditEwSysObjectRelation";
            ((System.ComponentModel.ISupportInitialize)(this.edit_Combo.Properties)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraEditors.ComboBoxEdit edit_Combo;
        private Zenrilin.Windows.Forms.LocalizableStringsControl localizable;
        private Zenrilin.Windows.Forms.LocalizableString Lang_Undefined;
    }
}
