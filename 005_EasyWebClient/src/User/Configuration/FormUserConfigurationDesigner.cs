/*
 * Designer half of the settings dialog: it lays out the page tree, the properties panel with its
 * header and not-found labels, and the OK and Cancel buttons, and wires AfterSelect, Shown and the
 * OK click to the handlers in the other half.
 */
namespace EasyWeb.Client.User.Configuration
{
    partial class FormUserConfiguration
    {
        /// <summary>
        ///  Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        ///  Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Only the designer's component container is disposed here; the form's other controls
            // are released by the base class.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        ///  Required method for Designer support - do not modify
        ///  the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormUserConfiguration));
            this.panelBottom = new System.Windows.Forms.Panel();
            this.btnCancel = new Zenrilin.Windows.Forms.DevExpress.SimpleButton();
            this.moduleIndex = new EasyWeb.Client.ModuleIndex();
            this.btnOk = new Zenrilin.Windows.Forms.DevExpress.SimpleButton();
            this.treeViewPanels = new System.Windows.Forms.TreeView();
            this.imageListTree = new System.Windows.Forms.ImageList(this.components);
            this.panelProperties = new System.Windows.Forms.Panel();
            this.labelNotFound = new System.Windows.Forms.Label();
            this.labelPageName = new System.Windows.Forms.Label();
            this.panelBottom.SuspendLayout();
            this.panelProperties.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelBottom
            // 
            resources.ApplyResources(this.panelBottom, "panelBottom");
            this.panelBottom.Controls.Add(this.btnCancel);
            this.panelBottom.Controls.Add(this.btnOk);
            this.panelBottom.Name = "panelBottom";
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.StyleController = this.moduleIndex.SharedResources.StyleControllerButtons;
            this.btnCancel.Tag = "cancel";
            // 
            // btnOk
            // 
            resources.ApplyResources(this.btnOk, "btnOk");
            this.btnOk.ImageIndex = 3;
            this.btnOk.ImageList = this.moduleIndex.SharedResources.SharedImages;
            this.btnOk.Name = "btnOk";
            this.btnOk.StyleController = this.moduleIndex.SharedResources.StyleControllerButtons;
            this.btnOk.Tag = "ok";
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // treeViewPanels
            // 
            resources.ApplyResources(this.treeViewPanels, "treeViewPanels");
            this.treeViewPanels.HideSelection = false;
            this.treeViewPanels.ImageList = this.imageListTree;
            this.treeViewPanels.Name = "treeViewPanels";
            this.treeViewPanels.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeViewPanels_AfterSelect);
            // 
            // imageListTree
            // 
            this.imageListTree.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListTree.ImageStream")));
            this.imageListTree.TransparentColor = System.Drawing.Color.Magenta;
            this.imageListTree.Images.SetKeyName(0, "");
            this.imageListTree.Images.SetKeyName(1, "");
            // 
            // panelProperties
            // 
            resources.ApplyResources(this.panelProperties, "panelProperties");
            this.panelProperties.Controls.Add(this.labelNotFound);
            this.panelProperties.Controls.Add(this.labelPageName);
            this.panelProperties.Name = "panelProperties";
            // 
            // labelNotFound
            // 
            resources.ApplyResources(this.labelNotFound, "labelNotFound");
            this.labelNotFound.Name = "labelNotFound";
            // 
            // labelPageName
            // 
            resources.ApplyResources(this.labelPageName, "labelPageName");
            this.labelPageName.BackColor = System.Drawing.Color.Gray;
            this.labelPageName.ForeColor = System.Drawing.Color.White;
            this.labelPageName.Name = "labelPageName";
            // 
            // FormUserConfiguration
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.CancelButton = this.btnCancel;
            this.Controls.Add(this.panelProperties);
            this.Controls.Add(this.panelBottom);
            this.Controls.Add(this.treeViewPanels);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "FormUserConfiguration";
            this.RemeberPosition = true;
            this.Shown += new System.EventHandler(this.FormUserConfiguration_Shown);
            this.panelBottom.ResumeLayout(false);
            this.panelProperties.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panelBottom;
        private System.Windows.Forms.TreeView treeViewPanels;
        private System.Windows.Forms.Panel panelProperties;
        private ModuleIndex moduleIndex;
        private Zenrilin.Windows.Forms.DevExpress.SimpleButton btnCancel;
        /// <summary>
        /// Has no DialogResult set in the designer; btnOk_Click sets OK only after saving, and
        /// Enabled follows IsModified.
        /// </summary>
        private Zenrilin.Windows.Forms.DevExpress.SimpleButton btnOk;
        private System.Windows.Forms.ImageList imageListTree;
        private System.Windows.Forms.Label labelNotFound;
        private System.Windows.Forms.Label labelPageName;
    }
}
