using System.Windows.Forms;

namespace EasyWeb.Client.DataScripts
{
    partial class DialogDataScriptConfig
    {
        /// <summary>
        ///  Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        private ModuleIndex moduleIndex;
        private Zenrilin.Windows.Forms.DevExpress.SimpleButton btnCancel;
        private Zenrilin.Windows.Forms.DevExpress.SimpleButton btnOk;
        private System.Windows.Forms.Label labelScript;
        private DevExpress.XtraEditors.ButtonEdit editScript;

        /// <summary>
        ///  Required method for Designer support - do not modify
        ///  the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DialogDataScriptConfig));
            this.btnCancel = new Zenrilin.Windows.Forms.DevExpress.SimpleButton();
            this.btnOk = new Zenrilin.Windows.Forms.DevExpress.SimpleButton();
            this.labelScript = new System.Windows.Forms.Label();
            this.editScript = new DevExpress.XtraEditors.ButtonEdit();
            this.moduleIndex = new ModuleIndex();
            ((System.ComponentModel.ISupportInitialize)(this.editScript.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Name = "btnCancel";
            // 
            // btnOk
            // 
            resources.ApplyResources(this.btnOk, "btnOk");
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOk.ImageIndex = 3;
            this.btnOk.Name = "btnOk";
            // 
            // labelScript
            // 
            this.labelScript.BackColor = System.Drawing.Color.Gainsboro;
            this.labelScript.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.labelScript, "labelScript");
            this.labelScript.Name = "labelScript";
            // 
            // editScript
            // 
            resources.ApplyResources(this.editScript, "editScript");
            this.editScript.Name = "editScript";
            this.editScript.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.editScript.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.editScript.Properties.ReadOnly = true;
            this.editScript.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.editSelectedImportName_ButtonClick);
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.editScript);
            this.Controls.Add(this.labelScript);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "DialogDataScriptConfig";
            this.RemeberPosition = true;
            ((System.ComponentModel.ISupportInitialize)(this.editScript.Properties)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
