namespace Tortadex.SharedItems.Controls
{
    partial class FieldEditBasicTextBlock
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
            this.edit_TextBlock = new DevExpress.XtraEditors.MemoEdit();
            ((System.ComponentModel.ISupportInitialize)(this.edit_TextBlock.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // edit_TextBlock
            // 
            this.edit_TextBlock.Location = new System.Drawing.Point(0, 0);
            this.edit_TextBlock.Name = "edit_TextBlock";
            this.edit_TextBlock.Size = new System.Drawing.Size(400, 56);
            this.edit_TextBlock.TabIndex = 2;
            // 
            // FieldEditBasicTextBlock
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.Controls.Add(this.edit_TextBlock);
            this.Name = "FieldEditBasicTextBlock";
            this.Padding = new System.Windows.Forms.Padding(0, 0, 0, 2);
            this.Size = new System.Drawing.Size(400, 74);
            ((System.ComponentModel.ISupportInitialize)(this.edit_TextBlock.Properties)).EndInit();
            this.ResumeLayout(false);
        }

        private DevExpress.XtraEditors.MemoEdit edit_TextBlock;
    }
}
