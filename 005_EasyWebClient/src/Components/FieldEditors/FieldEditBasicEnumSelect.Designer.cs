namespace EasyWeb.Client.Components.FieldEditors
{
    partial class FieldEditBasicEnumSelect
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
            this.label_Caption = new Zenrilin.Windows.Forms.EditLabel();
            this.edit_single = new DevExpress.XtraEditors.ComboBoxEdit();
            this.edit_multi = new DevExpress.XtraEditors.CheckedComboBoxEdit();
            ((System.ComponentModel.ISupportInitialize)(this.edit_single.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edit_multi.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // label_Caption
            // 
            this.label_Caption.BackColor = System.Drawing.Color.Gainsboro;
            this.label_Caption.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.label_Caption.ForeColor = System.Drawing.Color.Black;
            this.label_Caption.Location = new System.Drawing.Point(0, 0);
            this.label_Caption.Name = "label_Caption";
            this.label_Caption.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.label_Caption.Size = new System.Drawing.Size(140, 20);
            this.label_Caption.TabIndex = 2;
            this.label_Caption.Text = "{ Caption }";
            // 
            // edit_single
            // 
            this.edit_single.Location = new System.Drawing.Point(140, 0);
            this.edit_single.Name = "edit_single";
            this.edit_single.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.edit_single.Size = new System.Drawing.Size(280, 20);
            this.edit_single.TabIndex = 5;
            this.edit_single.EditValueChanged += new System.EventHandler(this.Edit_OnEditValueChanged);
            // 
            // edit_multi
            // 
            this.edit_multi.Location = new System.Drawing.Point(140, 0);
            this.edit_multi.Name = "edit_multi";
            this.edit_multi.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.edit_multi.Size = new System.Drawing.Size(280, 20);
            this.edit_multi.TabIndex = 4;
            this.edit_multi.Visible = false;
            this.edit_multi.EditValueChanged += new System.EventHandler(this.Edit_OnEditValueChanged);
            // 
            // FieldEditBasicEnumSelect
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.edit_single);
            this.Controls.Add(this.edit_multi);
            this.Controls.Add(this.label_Caption);
            this.Name = "FieldEditBasicEnumSelect";
            this.Size = new System.Drawing.Size(420, 22);
            ((System.ComponentModel.ISupportInitialize)(this.edit_single.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edit_multi.Properties)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private Zenrilin.Windows.Forms.EditLabel label_Caption;
        private DevExpress.XtraEditors.ComboBoxEdit edit_single;
        private DevExpress.XtraEditors.CheckedComboBoxEdit edit_multi;
    }
}
