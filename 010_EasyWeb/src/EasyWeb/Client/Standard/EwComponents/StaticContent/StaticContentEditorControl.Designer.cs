namespace EasyWeb.Client.Standard.EwComponents.StaticContent
{
  partial class StaticContentEditorControl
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

    #region Component Designer generated code

    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StaticContentEditorControl));
      this.label2 = new System.Windows.Forms.Label();
      this.htmlEditor = new EasyWeb.Client.Components.HtmlEditor.HtmlEditorExplorerCombinedControl();
      ((System.ComponentModel.ISupportInitialize)(this.htmlEditor)).BeginInit();
      this.SuspendLayout();
      // 
      // label2
      // 
      this.label2.BackColor = System.Drawing.Color.Gainsboro;
      resources.ApplyResources(this.label2, "label2");
      this.label2.ForeColor = System.Drawing.Color.Black;
      this.label2.Name = "label2";
      // 
      // htmlEditor
      // 
      this.htmlEditor.EditorKind = EasyWeb.Client.Components.HtmlEditor.HtmlEditorKind.Full;
      resources.ApplyResources(this.htmlEditor, "htmlEditor");
      this.htmlEditor.Name = "htmlEditor";
      // 
      // StaticContentEditorControl
      // 
      this.Controls.Add(this.htmlEditor);
      this.Controls.Add(this.label2);
      this.Name = "StaticContentEditorControl";
      resources.ApplyResources(this, "$this");
      ((System.ComponentModel.ISupportInitialize)(this.htmlEditor)).EndInit();
      this.ResumeLayout(false);
    }

    #endregion

    private System.Windows.Forms.Label label2;
    private EasyWeb.Client.Components.HtmlEditor.HtmlEditorExplorerCombinedControl htmlEditor;
  }
}
