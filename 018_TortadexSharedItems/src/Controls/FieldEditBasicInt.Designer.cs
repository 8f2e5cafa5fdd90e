namespace Tortadex.SharedItems.Controls
{
    sealed partial class FieldEditBasicInt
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
            this.edit_Field = new DevExpress.XtraEditors.SpinEdit();
            this.edit_Field.Properties.BeginInit();
            this.SuspendLayout();
            // 
            // edit_Field 
            // 
            this.edit_Field.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.edit_Field.Location = new System.Drawing.Point(0, 0);
            this.edit_Field.Name = "edit_Field";
            this.edit_Field.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(), new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Close) });
            this.edit_Field.Properties.EditValueChangedFiringMode = DevExpress.XtraEditors.Controls.EditValueChangedFiringMode.Default;
            this.edit_Field.Properties.IsFloatValue = false;
            this.edit_Field.Properties.Mask.EditMask = "n0";
            this.edit_Field.Size = new System.Drawing.Size(124, 20);
            this.edit_Field.TabIndex = 3;
            this.edit_Field.ValueChanged += new System.EventHandler(edit_Field_ValueChanged);
            this.edit_Field.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.edit_Field_ButtonClick);
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.Controls.Add(this.edit_Field);
            this.Name = "FieldEditBasicInt";
            this.Size = new System.Drawing.Size(492, 22);
            this.edit_Field.Properties.EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraEditors.SpinEdit edit_Field;
    }
}
