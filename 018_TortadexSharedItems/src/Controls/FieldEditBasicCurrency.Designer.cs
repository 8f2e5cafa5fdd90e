namespace Tortadex.SharedItems.Controls {
    partial class FieldEditBasicCurrency {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent() {
            this.edit_Field = new DevExpress.XtraEditors.CalcEdit();
            ((System.ComponentModel.ISupportInitialize)(this.edit_Field.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // edit_Field
            // 
            this.edit_Field.Location = new System.Drawing.Point(0, 0);
            this.edit_Field.Name = "edit_Field";
            this.edit_Field.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Plus)});
            this.edit_Field.Properties.Precision = 3;
            this.edit_Field.Size = new System.Drawing.Size(128, 20);
            this.edit_Field.TabIndex = 3;
            this.edit_Field.ValueChanged += new System.EventHandler(this.edit_Field_ValueChanged);
            this.edit_Field.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.edit_Field_ButtonClick);
            // 
            // FieldEditBasicCurrency
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.Controls.Add(this.edit_Field);
            this.Name = "FieldEditBasicCurrency";
            this.Size = new System.Drawing.Size(492, 22);
            ((System.ComponentModel.ISupportInitialize)(this.edit_Field.Properties)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraEditors.CalcEdit edit_Field;
    }
}
