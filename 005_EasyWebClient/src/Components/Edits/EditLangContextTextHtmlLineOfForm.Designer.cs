namespace EasyWeb.Client.Components.Edits
{
  partial class EditLangContextTextHtmlLineOfForm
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
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EditLangContextTextHtmlLineOfForm));
      this.panelTop = new System.Windows.Forms.Panel();
      this.labelLanguageNameValue = new System.Windows.Forms.Label();
      this.btnEnabled = new DevExpress.XtraEditors.SimpleButton();
      this.imageList = new System.Windows.Forms.ImageList(this.components);
      this.btnPriorityDown = new DevExpress.XtraEditors.SimpleButton();
      this.btnPriorityUp = new DevExpress.XtraEditors.SimpleButton();
      this.moduleIndex = new EasyWeb.Client.ModuleIndex();
      this.htmlEditorDetail = new EasyWeb.Client.Components.HtmlEditor.HtmlEditorExplorerCombinedControl();
      this.panelTop.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.htmlEditorDetail)).BeginInit();
      this.SuspendLayout();
      // 
      // panelTop
      // 
      this.panelTop.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(87)))), ((int)(((byte)(67)))));
      this.panelTop.Controls.Add(this.labelLanguageNameValue);
      this.panelTop.Controls.Add(this.btnEnabled);
      this.panelTop.Controls.Add(this.btnPriorityDown);
      this.panelTop.Controls.Add(this.btnPriorityUp);
      resources.ApplyResources(this.panelTop, "panelTop");
      this.panelTop.Name = "panelTop";
      // 
      // labelLanguageNameValue
      // 
      resources.ApplyResources(this.labelLanguageNameValue, "labelLanguageNameValue");
      this.labelLanguageNameValue.ForeColor = System.Drawing.Color.White;
      this.labelLanguageNameValue.Name = "labelLanguageNameValue";
      // 
      // btnEnabled
      // 
      this.btnEnabled.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
      this.btnEnabled.ImageIndex = 0;
      this.btnEnabled.ImageList = this.imageList;
      resources.ApplyResources(this.btnEnabled, "btnEnabled");
      this.btnEnabled.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
      this.btnEnabled.LookAndFeel.UseDefaultLookAndFeel = false;
      this.btnEnabled.Name = "btnEnabled";
      this.btnEnabled.Click += new System.EventHandler(this.btnEnabled_Click);
      // 
      // imageList
      // 
      this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
      this.imageList.TransparentColor = System.Drawing.Color.Magenta;
      this.imageList.Images.SetKeyName(0, "");
      this.imageList.Images.SetKeyName(1, "");
      // 
      // btnPriorityDown
      // 
      resources.ApplyResources(this.btnPriorityDown, "btnPriorityDown");
      this.btnPriorityDown.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
      this.btnPriorityDown.ImageIndex = 0;
      this.btnPriorityDown.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
      this.btnPriorityDown.LookAndFeel.UseDefaultLookAndFeel = false;
      this.btnPriorityDown.Name = "btnPriorityDown";
      this.btnPriorityDown.TabStop = false;
      this.btnPriorityDown.Click += new System.EventHandler(this.btnPriorityDown_Click);
      // 
      // btnPriorityUp
      // 
      resources.ApplyResources(this.btnPriorityUp, "btnPriorityUp");
      this.btnPriorityUp.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
      this.btnPriorityUp.ImageIndex = 0;
      this.btnPriorityUp.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
      this.btnPriorityUp.LookAndFeel.UseDefaultLookAndFeel = false;
      this.btnPriorityUp.Name = "btnPriorityUp";
      this.btnPriorityUp.TabStop = false;
      this.btnPriorityUp.Click += new System.EventHandler(this.btnPriorityUp_Click);
      // 
      // htmlEditorDetail
      // 
      resources.ApplyResources(this.htmlEditorDetail, "htmlEditorDetail");
      this.htmlEditorDetail.EditorKind = EasyWeb.Client.Components.HtmlEditor.HtmlEditorKind.LongText;
      this.htmlEditorDetail.Name = "htmlEditorDetail";
      this.htmlEditorDetail.ContentChanged += new EasyWeb.Client.Components.TextContentEditorNotifyHandler(this.edit_HtmlText_OnContentChanged);
      this.htmlEditorDetail.KeyDown += new System.Windows.Forms.KeyEventHandler(this.edit_edit_HtmlText_KeyDown);
      // 
      // EditLangContextTextHtmlLineOfForm
      // 
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
      this.Controls.Add(this.htmlEditorDetail);
      this.Controls.Add(this.panelTop);
      this.Name = "EditLangContextTextHtmlLineOfForm";
      this.panelTop.ResumeLayout(false);
      this.panelTop.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.htmlEditorDetail)).EndInit();
      this.ResumeLayout(false);

    }

    #endregion

    private System.Windows.Forms.Panel panelTop;
    private ModuleIndex moduleIndex;
    private DevExpress.XtraEditors.SimpleButton btnPriorityDown;
    private DevExpress.XtraEditors.SimpleButton btnPriorityUp;
    private System.Windows.Forms.ImageList imageList;
    private DevExpress.XtraEditors.SimpleButton btnEnabled;
    private System.Windows.Forms.Label labelLanguageNameValue;
    private EasyWeb.Client.Components.HtmlEditor.HtmlEditorExplorerCombinedControl htmlEditorDetail;

  }
}
