namespace EasyWeb.Client.Standard.Editors.HtmlStyleItem.EditorControl {
	partial class Editor_HtmlStyle {
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Editor_HtmlStyle));
			this.textEditor = new EasyWeb.Client.Components.TextEditor.TextEditorControl();
			this.panelRightBrowser = new System.Windows.Forms.Panel();
			this.moduleIndex = new ModuleIndex();
			((System.ComponentModel.ISupportInitialize)(this.textEditor)).BeginInit();
			this.SuspendLayout();
			// 
			// textEditor
			// 
			this.textEditor.Content = "";
			resources.ApplyResources(this.textEditor, "textEditor");
			this.textEditor.Name = "textEditor";
			// 
			// panelRightBrowser
			// 
			resources.ApplyResources(this.panelRightBrowser, "panelRightBrowser");
			this.panelRightBrowser.Name = "panelRightBrowser";
			// 
			// Editor_HtmlStyle
			// 
			this.Controls.Add(this.textEditor);
			this.Controls.Add(this.panelRightBrowser);
			this.Name = "Editor_HtmlStyle";
			resources.ApplyResources(this, "$this");
			this.Load += new System.EventHandler(this.Editor_HtmlStyle_Load);
			((System.ComponentModel.ISupportInitialize)(this.textEditor)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion
		private EasyWeb.Client.Components.TextEditor.TextEditorControl textEditor;
		private System.Windows.Forms.Panel panelRightBrowser;
		private ModuleIndex moduleIndex;
	}
}
