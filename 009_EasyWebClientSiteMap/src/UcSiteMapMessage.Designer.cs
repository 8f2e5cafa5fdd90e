namespace EasyWeb.Client.SiteMap
{
    partial class UcSiteMapMessage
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UcSiteMapMessage));
            this.label_Caption = new System.Windows.Forms.Label();
            this.label_Text = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // label_Caption
            // 
            resources.ApplyResources(this.label_Caption, "label_Caption");
            this.label_Caption.ForeColor = System.Drawing.Color.White;
            this.label_Caption.Name = "label_Caption";
            // 
            // label_Text
            // 
            resources.ApplyResources(this.label_Text, "label_Text");
            this.label_Text.ForeColor = System.Drawing.Color.White;
            this.label_Text.Name = "label_Text";
            // 
            // UcSiteMapMessage
            // 
            this.BackColor = System.Drawing.Color.DimGray;
            this.Controls.Add(this.label_Text);
            this.Controls.Add(this.label_Caption);
            this.Name = "UcSiteMapMessage";
            resources.ApplyResources(this, "$this");
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label label_Caption;
        private System.Windows.Forms.Label label_Text;
    }
}
