namespace EasyWeb.Client.Standard.EwComponents.EwItemComponent
{
    partial class EwItemComponentEditorControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EwItemComponentEditorControl));
            this.editSelectProjectItem1 = new EasyWeb.Client.Components.Edits.EditSelectItemOfTypeTree();
            this.label2 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.editSelectProjectItem1)).BeginInit();
            this.SuspendLayout();
            // 
            // editSelectProjectItem1
            // 
            this.editSelectProjectItem1.ItemTypes = "i.std.htmlcomponent";
            resources.ApplyResources(this.editSelectProjectItem1, "editSelectProjectItem1");
            this.editSelectProjectItem1.Name = "editSelectProjectItem1";
            this.editSelectProjectItem1.Nullable = false;
            this.editSelectProjectItem1.PropertyPath = "";
            this.editSelectProjectItem1.ToolTipText = null;
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.Gainsboro;
            resources.ApplyResources(this.label2, "label2");
            this.label2.ForeColor = System.Drawing.Color.Black;
            this.label2.Name = "label2";
            // 
            // EwItemComponentEditorControl
            // 
            this.Controls.Add(this.label2);
            this.Controls.Add(this.editSelectProjectItem1);
            this.Name = "EwItemComponentEditorControl";
            resources.ApplyResources(this, "$this");
            ((System.ComponentModel.ISupportInitialize)(this.editSelectProjectItem1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private EasyWeb.Client.Components.Edits.EditSelectItemOfTypeTree editSelectProjectItem1;
        private System.Windows.Forms.Label label2;
    }
}
