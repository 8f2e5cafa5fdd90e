namespace EasyWeb.Client.Components.FieldEditors
{
    partial class FieldEditBasicTextHtml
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
            this.htmlEditorDetail = new EasyWeb.Client.Components.HtmlEditor.HtmlEditorExplorerCombinedControl();
            this.moduleIndex = new ModuleIndex();
            this.localizable = new Zenrilin.Windows.Forms.LocalizableStringsControl();
            this.Lang_Exception_Nullable = new Zenrilin.Windows.Forms.LocalizableString();
            ((System.ComponentModel.ISupportInitialize)(this.htmlEditorDetail)).BeginInit();
            this.SuspendLayout();
            // 
            // htmlEditorDetail
            // 
            this.htmlEditorDetail.EditorKind = EasyWeb.Client.Components.HtmlEditor.HtmlEditorKind.LongText;
            this.htmlEditorDetail.Location = new System.Drawing.Point(0, 0);
            this.htmlEditorDetail.Name = "htmlEditorDetail";
            this.htmlEditorDetail.Size = new System.Drawing.Size(400, 203);
            this.htmlEditorDetail.TabIndex = 2;
            this.htmlEditorDetail.ContentChanged += new TextContentEditorNotifyHandler(this.htmlEditorDetail_ContentChanged);
            // 
            // localizable
            // 
            this.localizable.Strings.Add(this.Lang_Exception_Nullable);
            // 
            // Lang_Exception_Nullable
            // 
            this.Lang_Exception_Nullable.Text = "Can't set Nullable for TextHtml edit!";
            // 
            // FieldEditBasicTextHtml
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.Controls.Add(this.htmlEditorDetail);
            this.Name = "FieldEditBasicTextHtml";
            this.Padding = new System.Windows.Forms.Padding(0, 0, 0, 2);
            this.Size = new System.Drawing.Size(400, 205);
            ((System.ComponentModel.ISupportInitialize)(this.htmlEditorDetail)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private ModuleIndex moduleIndex;
        private EasyWeb.Client.Components.HtmlEditor.HtmlEditorExplorerCombinedControl htmlEditorDetail;
        private Zenrilin.Windows.Forms.LocalizableStringsControl localizable;
        private Zenrilin.Windows.Forms.LocalizableString Lang_Exception_Nullable;
    }
}
