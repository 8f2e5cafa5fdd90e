namespace Tortadex.SharedItems.Controls
{
    partial class FieldEditBasicTime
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
            this.editControl = new DevExpress.XtraEditors.TimeEdit();
            ((System.ComponentModel.ISupportInitialize)(this.editControl.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // editControl
            // 
            this.editControl.EditValue = new System.DateTime(2020, 2, 11, 0, 0, 0, 0);
            this.editControl.Location = new System.Drawing.Point(0, 0);
            this.editControl.Name = "editControl";
            this.editControl.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton(),
                new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)});
            this.editControl.Properties.DisplayFormat.FormatString = "t";
            this.editControl.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.editControl.Properties.EditFormat.FormatString = "t";
            this.editControl.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.editControl.Properties.Mask.EditMask = "t";
            this.editControl.Size = new System.Drawing.Size(128, 20);
            this.editControl.TabIndex = 4;
            this.editControl.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.editControl_ButtonClick);
            // 
            // FieldEditBasicTime
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.Controls.Add(this.editControl);
            this.Name = "FieldEditBasicTime";
            this.Size = new System.Drawing.Size(492, 22);
            ((System.ComponentModel.ISupportInitialize)(this.editControl.Properties)).EndInit();
            this.ResumeLayout(false);
        }

        private DevExpress.XtraEditors.TimeEdit editControl;
    }
}
