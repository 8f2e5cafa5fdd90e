namespace EasyWeb.Client.Components.Edits
{
    partial class FormCtxLanguagesHtmlText
    {
        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormCtxLanguagesHtmlText));
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel_Items = new System.Windows.Forms.Panel();
            this.panelDefault = new System.Windows.Forms.Panel();
            this.htmlEditorDetail = new EasyWeb.Client.Components.HtmlEditor.HtmlEditorExplorerCombinedControl();
            this.panelDefaultTop = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.btnCancel = new Zenrilin.Windows.Forms.DevExpress.SimpleButton();
            this.moduleIndex = new ModuleIndex();
            this.btnOk = new Zenrilin.Windows.Forms.DevExpress.SimpleButton();
            this.panel1.SuspendLayout();
            this.panelDefault.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.htmlEditorDetail)).BeginInit();
            this.panelDefaultTop.SuspendLayout();
            this.SuspendLayout();

            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Controls.Add(this.panel_Items);
            this.panel1.Controls.Add(this.panelDefault);
            this.panel1.Name = "panel1";

            resources.ApplyResources(this.panel_Items, "panel_Items");
            this.panel_Items.Name = "panel_Items";

            this.panelDefault.Controls.Add(this.htmlEditorDetail);
            this.panelDefault.Controls.Add(this.panelDefaultTop);
            resources.ApplyResources(this.panelDefault, "panelDefault");
            this.panelDefault.Name = "panelDefault";

            resources.ApplyResources(this.htmlEditorDetail, "htmlEditorDetail");
            this.htmlEditorDetail.Name = "htmlEditorDetail";
            this.htmlEditorDetail.ContentChanged += new TextContentEditorNotifyHandler(this.htmlEditorDetail_OnContentChanged);

            this.panelDefaultTop.BackColor = System.Drawing.Color.FromArgb(90, 87, 67);
            this.panelDefaultTop.Controls.Add(this.label1);
            resources.ApplyResources(this.panelDefaultTop, "panelDefaultTop");
            this.panelDefaultTop.Name = "panelDefaultTop";

            resources.ApplyResources(this.label1, "label1");
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Name = "label1";

            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.ImageList = this.moduleIndex.SharedResources.SharedImages;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.StyleController = this.moduleIndex.SharedResources.StyleControllerButtons;
            this.btnCancel.Tag = "cancel";

            resources.ApplyResources(this.btnOk, "btnOk");
            this.btnOk.ImageIndex = 3;
            this.btnOk.ImageList = this.moduleIndex.SharedResources.SharedImages;
            this.btnOk.Name = "btnOk";
            this.btnOk.StyleController = this.moduleIndex.SharedResources.StyleControllerButtons;
            this.btnOk.Tag = "ok";
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);

            this.CancelButton = this.btnCancel;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.panel1);
            this.Name = "FormCtxLanguagesHtmlText";
            this.RemeberPosition = true;
            this.RemeberSize = true;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.OnStateRead += new Tortadex.Application.OnStateReadHandler(this.FormCtxLanguagesHtmlText_OnStateRead);
            this.OnStateWrite += new Tortadex.Application.OnStateWriteHandler(this.FormCtxLanguagesHtmlText_OnStateWrite);
            this.Load += new System.EventHandler(this.FormCtxLanguagesHtmlText_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panelDefault.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.htmlEditorDetail)).EndInit();
            this.panelDefaultTop.ResumeLayout(false);
            this.panelDefaultTop.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel panel1;
        private Zenrilin.Windows.Forms.DevExpress.SimpleButton btnCancel;
        private Zenrilin.Windows.Forms.DevExpress.SimpleButton btnOk;
        private ModuleIndex moduleIndex;
        private System.Windows.Forms.Panel panel_Items;
        private System.Windows.Forms.Panel panelDefault;
        private System.Windows.Forms.Panel panelDefaultTop;
        private System.Windows.Forms.Label label1;
        private EasyWeb.Client.Components.HtmlEditor.HtmlEditorExplorerCombinedControl htmlEditorDetail;
    }
}
