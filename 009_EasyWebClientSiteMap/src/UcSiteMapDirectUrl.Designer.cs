namespace EasyWeb.Client.SiteMap
{
    partial class UcSiteMapDirectUrl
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UcSiteMapDirectUrl));
            this.htmlViewControl = new EasyWeb.Client.Components.HtmlView.HtmlViewControl();
            this.panel_Properties = new System.Windows.Forms.Panel();
            this.label3 = new System.Windows.Forms.Label();
            this.edit_URL = new DevExpress.XtraEditors.TextEdit();
            this.moduleIndex = new EasyWeb.Client.SiteMap.ModuleIndex();
            this.panel_Properties.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edit_URL.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // htmlViewControl
            // 
            resources.ApplyResources(this.htmlViewControl, "htmlViewControl");
            this.htmlViewControl.FollowLinks = false;
            this.htmlViewControl.Name = "htmlViewControl";
            // 
            // panel_Properties
            // 
            this.panel_Properties.BackColor = System.Drawing.SystemColors.Control;
            this.panel_Properties.Controls.Add(this.label3);
            this.panel_Properties.Controls.Add(this.edit_URL);
            resources.ApplyResources(this.panel_Properties, "panel_Properties");
            this.panel_Properties.Name = "panel_Properties";
            // 
            // label3
            // 
            this.label3.BackColor = System.Drawing.Color.Gainsboro;
            resources.ApplyResources(this.label3, "label3");
            this.label3.ForeColor = System.Drawing.Color.Black;
            this.label3.Name = "label3";
            // 
            // edit_URL
            // 
            resources.ApplyResources(this.edit_URL, "edit_URL");
            this.edit_URL.Name = "edit_URL";
            this.edit_URL.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("edit_URL.Properties.Appearance.BackColor")));
            this.edit_URL.Properties.Appearance.Options.UseBackColor = true;
            this.edit_URL.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.edit_URL.Properties.ReadOnly = true;
            this.edit_URL.StyleController = this.moduleIndex.SharedResources.StyleControllerEdits;
            // 
            // UcSiteMapDirectUrl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.CausesValidation = false;
            this.Controls.Add(this.htmlViewControl);
            this.Controls.Add(this.panel_Properties);
            this.Name = "UcSiteMapDirectUrl";
            this.panel_Properties.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.edit_URL.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private EasyWeb.Client.Components.HtmlView.HtmlViewControl htmlViewControl;
        private System.Windows.Forms.Panel panel_Properties;
        private System.Windows.Forms.Label label3;
        private DevExpress.XtraEditors.TextEdit edit_URL;
        private ModuleIndex moduleIndex;
    }
}
