namespace EasyWeb.Client.Components.FieldEditors
{
    public partial class FieldEditOnlinePaymentsProvider
    {
        private System.ComponentModel.IContainer components;

        private ModuleIndex moduleIndex;
        private Tortadex.SharedItems.Controls.FieldEditBasicComboSelect editCombo;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.moduleIndex = new EasyWeb.Client.ModuleIndex();
            this.editCombo = new Tortadex.SharedItems.Controls.FieldEditBasicComboSelect();
            this.SuspendLayout();
            // 
            // editCombo
            // 
            this.editCombo.Caption = "";
            this.editCombo.Dock = System.Windows.Forms.DockStyle.Top;
            this.editCombo.EnableTextEditor = false;
            this.editCombo.Location = new System.Drawing.Point(0, 0);
            this.editCombo.Name = "editCombo";
            this.editCombo.Size = new System.Drawing.Size(384, 20);
            this.editCombo.TabIndex = 19;
            this.editCombo.ToolTipText = null;
            this.editCombo.Value = null;
            // 
            // FieldEditOnlinePaymentsProvider
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.editCombo);
            this.Name = "FieldEditOnlinePaymentsProvider";
            this.Size = new System.Drawing.Size(384, 22);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
