namespace EasyWeb.Client.Standard.Editors.HtmlTextItem.EditorWorkTab
{
    partial class Editor_HtmlText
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Editor_HtmlText));
            this.htmlEditor = new EasyWeb.Client.Components.HtmlEditor.HtmlEditorExplorerCombinedControl();
            this.panelsContainer = new EasyWeb.Client.Panels.PanelsContainer();
            ((System.ComponentModel.ISupportInitialize)(this.htmlEditor)).BeginInit();
            this.SuspendLayout();
            // 
            // htmlEditor
            // 
            resources.ApplyResources(this.htmlEditor, "htmlEditor");
            this.htmlEditor.Name = "htmlEditor";
            // 
            // panelsContainer
            // 
            resources.ApplyResources(this.panelsContainer, "panelsContainer");
            this.panelsContainer.Name = "panelsContainer";
            // 
            // Editor_HtmlText
            // 
            this.Controls.Add(this.htmlEditor);
            this.Controls.Add(this.panelsContainer);
            this.Name = "Editor_HtmlText";
            resources.ApplyResources(this, "$this");
            this.Load += new System.EventHandler(this.Editor_HtmlText_Load);
            ((System.ComponentModel.ISupportInitialize)(this.htmlEditor)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private EasyWeb.Client.Components.HtmlEditor.HtmlEditorExplorerCombinedControl htmlEditor;
        private EasyWeb.Client.Panels.PanelsContainer panelsContainer;

    }
}
