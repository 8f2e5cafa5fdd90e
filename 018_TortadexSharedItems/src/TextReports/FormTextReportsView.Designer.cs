namespace Tortadex.SharedItems.TextReports {
  partial class FormTextReportsView {
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components;

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing) {
      if (disposing && (components != null)) {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Windows Form Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent() {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormTextReportsView));
      this.ucGlobalTextReportsContainer = new UcGlobalTextReportsContainer();
      this.SuspendLayout();
      // 
      // ucGlobalTextReportsContainer
      // 
      resources.ApplyResources(this.ucGlobalTextReportsContainer, "ucGlobalTextReportsContainer");
      this.ucGlobalTextReportsContainer.Name = "ucGlobalTextReportsContainer";
      // 
      // FormTextReportsView
      // 
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
      this.Controls.Add(this.ucGlobalTextReportsContainer);
      this.Name = "FormTextReportsView";
      this.RemeberPosition = true;
      this.RemeberSize = true;
      this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormReportsView_FormClosed);
      this.ResumeLayout(false);
    }

    #endregion

    private UcGlobalTextReportsContainer ucGlobalTextReportsContainer;
  }
}
