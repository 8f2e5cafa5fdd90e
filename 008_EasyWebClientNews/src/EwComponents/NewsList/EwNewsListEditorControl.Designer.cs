namespace EasyWeb.Client.News.EwComponents.NewsList
{
    partial class EwNewsListEditorControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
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
            this.labelNewsList = new Zenrilin.Windows.Forms.EditLabel();
            this.editSelectNewsList = new EasyWeb.Client.Components.Edits.EditSelectItemOfTypeTree();
            ((System.ComponentModel.ISupportInitialize)(this.editSelectNewsList)).BeginInit();
            this.SuspendLayout();
            // 
            // labelNewsList
            // 
            this.labelNewsList.BackColor = System.Drawing.Color.Gainsboro;
            this.labelNewsList.ForeColor = System.Drawing.Color.Black;
            this.labelNewsList.Location = new System.Drawing.Point(4, 4);
            this.labelNewsList.Name = "labelNewsList";
            this.labelNewsList.Size = new System.Drawing.Size(110, 20);
            this.labelNewsList.TabIndex = 0;
            this.labelNewsList.Text = "News list:";
            // 
            // editSelectNewsList
            // 
            this.editSelectNewsList.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.editSelectNewsList.ItemTypes = "i.news.list";
            this.editSelectNewsList.Location = new System.Drawing.Point(118, 4);
            this.editSelectNewsList.Name = "editSelectNewsList";
            this.editSelectNewsList.Nullable = false;
            this.editSelectNewsList.PropertyPath = "";
            this.editSelectNewsList.Size = new System.Drawing.Size(278, 20);
            this.editSelectNewsList.TabIndex = 1;
            this.editSelectNewsList.ToolTipText = null;
            this.editSelectNewsList.SelectedValueChanged += new System.EventHandler(this.editSelectNewsList_SelectedValueChanged);
            // 
            // EwNewsListEditorControl
            // 
            this.Controls.Add(this.labelNewsList);
            this.Controls.Add(this.editSelectNewsList);
            this.Name = "EwNewsListEditorControl";
            this.Size = new System.Drawing.Size(400, 28);
            ((System.ComponentModel.ISupportInitialize)(this.editSelectNewsList)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Zenrilin.Windows.Forms.EditLabel labelNewsList;
        private EasyWeb.Client.Components.Edits.EditSelectItemOfTypeTree editSelectNewsList;
    }
}
