namespace Tortadex.SharedItems.Controls
{
    sealed partial class FieldEditBasicSystemUserCombo
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.edit_Combo = new DevExpress.XtraEditors.ComboBoxEdit();
            ((System.ComponentModel.ISupportInitialize)(this.edit_Combo.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // edit_Combo
            // 
            this.edit_Combo.Location = new System.Drawing.Point(0, 0);
            this.edit_Combo.Name = "edit_Combo";
            this.edit_Combo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.edit_Combo.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.edit_Combo.Size = new System.Drawing.Size(352, 20);
            this.edit_Combo.TabIndex = 1;
            // 
            // FieldEditBasicSystemUserCombo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.Controls.Add(this.edit_Combo);
            this.Name = "FieldEditBasicSystemUserCombo";
            this.Size = new System.Drawing.Size(492, 22);
            ((System.ComponentModel.ISupportInitialize)(this.edit_Combo.Properties)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraEditors.ComboBoxEdit edit_Combo;
    }
}
