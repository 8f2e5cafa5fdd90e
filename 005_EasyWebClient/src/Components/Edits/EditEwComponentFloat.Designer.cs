namespace EasyWeb.Client.Components.Edits
{
    partial class EditEwComponentFloat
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

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EditEwComponentFloat));
            this.editCombo = new DevExpress.XtraEditors.ComboBoxEdit();
            this.moduleIndex = new ModuleIndex();
            ((System.ComponentModel.ISupportInitialize)(this.editCombo.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // editCombo
            // 
            resources.ApplyResources(this.editCombo, "editCombo");
            this.editCombo.Name = "editCombo";
            this.editCombo.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.editCombo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("editCombo.Properties.Buttons"))))});
            this.editCombo.Properties.Items.AddRange(new object[] {
                resources.GetString("editCombo.Properties.Items"),
                resources.GetString("editCombo.Properties.Items1"),
                resources.GetString("editCombo.Properties.Items2")});
            this.editCombo.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.editCombo.StyleController = this.moduleIndex.SharedResources.StyleControllerEdits;
            // 
            // EditEwComponentFloat
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.editCombo);
            this.Name = "EditEwComponentFloat";
            ((System.ComponentModel.ISupportInitialize)(this.editCombo.Properties)).EndInit();
            this.ResumeLayout(false);
        }

        private ModuleIndex moduleIndex;
        private DevExpress.XtraEditors.ComboBoxEdit editCombo;
    }
}
