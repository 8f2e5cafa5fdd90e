namespace EasyWeb.Client.Standard.EwComponents.ExternalAscx
{
    partial class GroupPanel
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GroupPanel));
            this.panelHeader = new System.Windows.Forms.Panel();
            this.btnExpanded = new EasyWeb.Client.Components.Common.ButtonLikeImage();
            this.lblHeader = new System.Windows.Forms.Label();
            this.editorsContainer = new Tortadex.SharedItems.FieldEditors.FieldEditorsContainerParams();
            this.panelMargin = new System.Windows.Forms.Panel();
            this.panelOffset = new System.Windows.Forms.Panel();
            this.panelOffset2 = new System.Windows.Forms.Panel();
            this.panelHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnExpanded)).BeginInit();
            this.SuspendLayout();
            // 
            // panelHeader
            // 
            this.panelHeader.Controls.Add(this.btnExpanded);
            this.panelHeader.Controls.Add(this.lblHeader);
            resources.ApplyResources(this.panelHeader, "panelHeader");
            this.panelHeader.Name = "panelHeader";
            this.panelHeader.TabStop = true;
            // 
            // btnExpanded
            // 
            resources.ApplyResources(this.btnExpanded, "btnExpanded");
            this.btnExpanded.BackColor = System.Drawing.Color.Gray;
            this.btnExpanded.ImageClick = global::EasyWeb.Client.Standard.Properties.Resources.collapse_click;
            this.btnExpanded.ImageDisabled = global::EasyWeb.Client.Standard.Properties.Resources.collapse_dis;
            this.btnExpanded.ImageHighlight = global::EasyWeb.Client.Standard.Properties.Resources.collapse_high;
            this.btnExpanded.ImageList = null;
            this.btnExpanded.ImageMain = global::EasyWeb.Client.Standard.Properties.Resources.collapse;
            this.btnExpanded.Name = "btnExpanded";
            this.btnExpanded.TabStop = false;
            this.btnExpanded.Click += new System.EventHandler(this.btnExpanded_Click);
            // 
            // lblHeader
            // 
            this.lblHeader.BackColor = System.Drawing.Color.Gray;
            resources.ApplyResources(this.lblHeader, "lblHeader");
            this.lblHeader.ForeColor = System.Drawing.Color.White;
            this.lblHeader.Name = "lblHeader";
            this.lblHeader.DoubleClick += new System.EventHandler(this.lblCaption_DoubleClick);
            // 
            // editorsContainer
            // 
            this.editorsContainer.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.editorsContainer, "editorsContainer");
            this.editorsContainer.Name = "editorsContainer";
            this.editorsContainer.ShowCommandsPopupOnCaption = false;
            this.editorsContainer.TabStop = false;
            this.editorsContainer.SizeChanged += new System.EventHandler(this.editorsContainer_SizeChanged);
            // 
            // panelMargin
            // 
            resources.ApplyResources(this.panelMargin, "panelMargin");
            this.panelMargin.Name = "panelMargin";
            // 
            // panelOffset
            // 
            this.panelOffset.BackColor = System.Drawing.Color.Gray;
            resources.ApplyResources(this.panelOffset, "panelOffset");
            this.panelOffset.Name = "panelOffset";
            // 
            // panelOffset2
            // 
            this.panelOffset2.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.panelOffset2, "panelOffset2");
            this.panelOffset2.Name = "panelOffset2";
            // 
            // GroupPanel
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.editorsContainer);
            this.Controls.Add(this.panelMargin);
            this.Controls.Add(this.panelOffset2);
            this.Controls.Add(this.panelOffset);
            this.Controls.Add(this.panelHeader);
            this.Name = "GroupPanel";
            this.panelHeader.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.btnExpanded)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panelHeader;
        private System.Windows.Forms.Label lblHeader;
        private Tortadex.SharedItems.FieldEditors.FieldEditorsContainerParams editorsContainer;
        private System.Windows.Forms.Panel panelMargin;
        private EasyWeb.Client.Components.Common.ButtonLikeImage btnExpanded;
        private System.Windows.Forms.Panel panelOffset;
        private System.Windows.Forms.Panel panelOffset2;
    }
}
