namespace Tortadex.SharedItems.Controls
{
    partial class FieldEditBasicText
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
            this.edit_Field = new DevExpress.XtraEditors.TextEdit();
            ((System.ComponentModel.ISupportInitialize)(this.edit_Field.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // edit_Field
            // 
            this.edit_Field.Location = new System.Drawing.Point(0, 0);
            this.edit_Field.Name = "edit_Field";
            this.edit_Field.Size = new System.Drawing.Size(352, 20);
            this.edit_Field.TabIndex = 1;
            // 
            // FieldEditBasicText
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.Controls.Add(this.edit_Field);
            this.Name = "FieldEditBasicText";
            this.Size = new System.Drawing.Size(492, 22);
            ((System.ComponentModel.ISupportInitialize)(this.edit_Field.Properties)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraEditors.TextEdit edit_Field;
    }
}
