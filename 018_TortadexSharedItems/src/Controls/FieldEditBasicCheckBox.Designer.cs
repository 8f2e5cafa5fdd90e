namespace Tortadex.SharedItems.Controls
{
    sealed partial class FieldEditBasicCheckBox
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
            this.edit_Check = new DevExpress.XtraEditors.CheckEdit();
            ((System.ComponentModel.ISupportInitialize)(this.edit_Check.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // edit_Check
            // 
            this.edit_Check.Location = new System.Drawing.Point(0, 0);
            this.edit_Check.Name = "edit_Check";
            this.edit_Check.Size = new System.Drawing.Size(352, 19);
            this.edit_Check.TabIndex = 1;
            // 
            // FieldEditBasicCheckBox
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.Controls.Add(this.edit_Check);
            this.Name = "FieldEditBasicCheckBox";
            this.Size = new System.Drawing.Size(492, 21);
            ((System.ComponentModel.ISupportInitialize)(this.edit_Check.Properties)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraEditors.CheckEdit edit_Check;
    }
}
