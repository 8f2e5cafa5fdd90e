using EasyWeb.Client.Components.HtmlEditor;

namespace EasyWeb.Client.Components.Edits
{
    partial class EditLangContextTextHtml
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
            OnDispose(disposing);
            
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EditLangContextTextHtml));
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            this.moduleIndex = new ModuleIndex();
            this.panelButtons = new System.Windows.Forms.Panel();
            this.btn_EnabledChange = new DevExpress.XtraEditors.SimpleButton();
            this.btn_EditInLangContext = new DevExpress.XtraEditors.SimpleButton();
            this.htmlEditorDetail = new EasyWeb.Client.Components.HtmlEditor.HtmlEditorExplorerCombinedControl();
            this.panelButtons.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.htmlEditorDetail)).BeginInit();
            this.SuspendLayout();
            // 
            // imageList
            // 
            this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
            this.imageList.TransparentColor = System.Drawing.Color.Magenta;
            this.imageList.Images.SetKeyName(0, "");
            this.imageList.Images.SetKeyName(1, "");
            this.imageList.Images.SetKeyName(2, "");
            // 
            // panelButtons
            // 
            this.panelButtons.Controls.Add(this.btn_EnabledChange);
            this.panelButtons.Controls.Add(this.btn_EditInLangContext);
            this.panelButtons.Dock = System.Windows.Forms.DockStyle.Right;
            this.panelButtons.Location = new System.Drawing.Point(323, 0);
            this.panelButtons.Name = "panelButtons";
            this.panelButtons.Size = new System.Drawing.Size(39, 134);
            this.panelButtons.TabIndex = 4;
            // 
            // btn_EnabledChange
            // 
            this.btn_EnabledChange.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.btn_EnabledChange.ImageIndex = 0;
            this.btn_EnabledChange.ImageList = this.imageList;
            this.btn_EnabledChange.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            this.btn_EnabledChange.Location = new System.Drawing.Point(0, 0);
            this.btn_EnabledChange.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
            this.btn_EnabledChange.LookAndFeel.UseDefaultLookAndFeel = false;
            this.btn_EnabledChange.Name = "btn_EnabledChange";
            this.btn_EnabledChange.Size = new System.Drawing.Size(20, 20);
            this.btn_EnabledChange.TabIndex = 5;
            this.btn_EnabledChange.TabStop = false;
            this.btn_EnabledChange.Click += new System.EventHandler(this.btn_EnabledChange_Click);
            // 
            // btn_EditInLangContext
            // 
            this.btn_EditInLangContext.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.btn_EditInLangContext.ImageIndex = 2;
            this.btn_EditInLangContext.ImageList = this.imageList;
            this.btn_EditInLangContext.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            this.btn_EditInLangContext.Location = new System.Drawing.Point(19, 0);
            this.btn_EditInLangContext.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
            this.btn_EditInLangContext.LookAndFeel.UseDefaultLookAndFeel = false;
            this.btn_EditInLangContext.Name = "btn_EditInLangContext";
            this.btn_EditInLangContext.Size = new System.Drawing.Size(20, 20);
            this.btn_EditInLangContext.TabIndex = 4;
            this.btn_EditInLangContext.TabStop = false;
            this.btn_EditInLangContext.Click += new System.EventHandler(this.btn_EditInLangContext_Click);
            // 
            // htmlEditorDetail
            // 
            this.htmlEditorDetail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.htmlEditorDetail.Location = new System.Drawing.Point(0, 0);
            this.htmlEditorDetail.Name = "htmlEditorDetail";
            this.htmlEditorDetail.ReadOnly = true;
            this.htmlEditorDetail.Size = new System.Drawing.Size(323, 134);
            this.htmlEditorDetail.TabIndex = 5;
            this.htmlEditorDetail.ContentChanged += new EasyWeb.Client.Components.TextContentEditorNotifyHandler(this.htmlEditorDetail_ContentChanged);
            this.htmlEditorDetail.DoubleClick += new System.EventHandler(this.htmlEditorDetail_DoubleClick);
            this.htmlEditorDetail.KeyDown += new System.Windows.Forms.KeyEventHandler(this.htmlEditorDetail_KeyDown);
            // 
            // EditLangContextTextHtml
            // 
            this.Controls.Add(this.htmlEditorDetail);
            this.Controls.Add(this.panelButtons);
            this.Name = "EditLangContextTextHtml";
            this.Size = new System.Drawing.Size(362, 134);
            this.Resize += new System.EventHandler(this.EditLangContext_Resize);
            this.panelButtons.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.htmlEditorDetail)).EndInit();
            this.ResumeLayout(false);

        }
        
        #endregion
        
        private System.Windows.Forms.ImageList imageList;
        private ModuleIndex moduleIndex;
        private System.Windows.Forms.Panel panelButtons;
        private DevExpress.XtraEditors.SimpleButton btn_EnabledChange;
        private DevExpress.XtraEditors.SimpleButton btn_EditInLangContext;
        private HtmlEditorExplorerCombinedControl htmlEditorDetail;

    }
}
