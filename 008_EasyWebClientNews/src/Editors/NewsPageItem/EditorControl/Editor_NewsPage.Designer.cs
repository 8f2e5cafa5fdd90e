namespace EasyWeb.Client.News.Editors.NewsPageItem.EditorControl
{
  partial class Editor_NewsPage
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
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Editor_NewsPage));
      this.htmlEditor = new EasyWeb.Client.Components.HtmlEditor.HtmlEditorExplorerCombinedControl();
      this.tabControl = new DevExpress.XtraTab.XtraTabControl();
      this.tabPage_Content = new DevExpress.XtraTab.XtraTabPage();
      this.tabPage_Properties = new DevExpress.XtraTab.XtraTabPage();
      this.label9 = new System.Windows.Forms.Label();
      this.label10 = new System.Windows.Forms.Label();
      this.edit_HtmlTitle = new DevExpress.XtraEditors.TextEdit();
      this.moduleIndex = new EasyWeb.Client.News.ModuleIndex();
      this.edit_PageDescription = new DevExpress.XtraEditors.MemoEdit();
      this.label7 = new System.Windows.Forms.Label();
      this.edit_KeyWords = new DevExpress.XtraEditors.MemoEdit();
      this.label8 = new System.Windows.Forms.Label();
      this.label6 = new System.Windows.Forms.Label();
      this.depItem_NewsPageStyle = new EasyWeb.Client.Components.Edits.EditSelectItemOfTypeTree();
      this.edit_Comment = new DevExpress.XtraEditors.MemoEdit();
      this.label5 = new System.Windows.Forms.Label();
      this.label4 = new System.Windows.Forms.Label();
      this.depItem_Style = new EasyWeb.Client.Components.Edits.EditSelectItemOfTypeTree();
      this.label2 = new System.Windows.Forms.Label();
      this.depItem_Menu = new EasyWeb.Client.Components.Edits.EditSelectItemOfTypeTree();
      this.label1 = new System.Windows.Forms.Label();
      this.depItem_Template = new EasyWeb.Client.Components.Edits.EditSelectItemOfTypeTree();
      this.label3 = new System.Windows.Forms.Label();
      this.edit_Title = new DevExpress.XtraEditors.TextEdit();
      this.tabPage_Containers = new DevExpress.XtraTab.XtraTabPage();
      this.ewComponentsContainer = new EasyWeb.Client.EwComponents.EwComponentsContainer();
      this.panelsContainer = new EasyWeb.Client.Panels.PanelsContainer();
      this.splitterTools = new System.Windows.Forms.Splitter();
      ((System.ComponentModel.ISupportInitialize)(this.htmlEditor)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.tabControl)).BeginInit();
      this.tabControl.SuspendLayout();
      this.tabPage_Content.SuspendLayout();
      this.tabPage_Properties.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.edit_HtmlTitle.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.edit_PageDescription.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.edit_KeyWords.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.depItem_NewsPageStyle)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.edit_Comment.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.depItem_Style)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.depItem_Menu)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.depItem_Template)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.edit_Title.Properties)).BeginInit();
      this.tabPage_Containers.SuspendLayout();
      this.SuspendLayout();
      // 
      // htmlEditor
      // 
      this.htmlEditor.Dock = System.Windows.Forms.DockStyle.Fill;
      this.htmlEditor.Location = new System.Drawing.Point(0, 0);
      this.htmlEditor.Name = "htmlEditor";
      this.htmlEditor.Size = new System.Drawing.Size(674, 497);
      this.htmlEditor.TabIndex = 6;
      // 
      // tabControl
      // 
      this.tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
      this.tabControl.Location = new System.Drawing.Point(0, 0);
      this.tabControl.Name = "tabControl";
      this.tabControl.PaintStyleName = "Flat";
      this.tabControl.SelectedTabPage = this.tabPage_Content;
      this.tabControl.Size = new System.Drawing.Size(678, 523);
      this.tabControl.TabIndex = 7;
      this.tabControl.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.tabPage_Content,
            this.tabPage_Properties,
            this.tabPage_Containers});
      // 
      // tabPage_Content
      // 
      this.tabPage_Content.Controls.Add(this.htmlEditor);
      this.tabPage_Content.Name = "tabPage_Content";
      this.tabPage_Content.Size = new System.Drawing.Size(674, 497);
      this.tabPage_Content.Text = "Obsah stránky";
      // 
      // tabPage_Properties
      // 
      this.tabPage_Properties.Controls.Add(this.label9);
      this.tabPage_Properties.Controls.Add(this.label10);
      this.tabPage_Properties.Controls.Add(this.edit_HtmlTitle);
      this.tabPage_Properties.Controls.Add(this.edit_PageDescription);
      this.tabPage_Properties.Controls.Add(this.label7);
      this.tabPage_Properties.Controls.Add(this.edit_KeyWords);
      this.tabPage_Properties.Controls.Add(this.label8);
      this.tabPage_Properties.Controls.Add(this.label6);
      this.tabPage_Properties.Controls.Add(this.depItem_NewsPageStyle);
      this.tabPage_Properties.Controls.Add(this.edit_Comment);
      this.tabPage_Properties.Controls.Add(this.label5);
      this.tabPage_Properties.Controls.Add(this.label4);
      this.tabPage_Properties.Controls.Add(this.depItem_Style);
      this.tabPage_Properties.Controls.Add(this.label2);
      this.tabPage_Properties.Controls.Add(this.depItem_Menu);
      this.tabPage_Properties.Controls.Add(this.label1);
      this.tabPage_Properties.Controls.Add(this.depItem_Template);
      this.tabPage_Properties.Controls.Add(this.label3);
      this.tabPage_Properties.Controls.Add(this.edit_Title);
      this.tabPage_Properties.Name = "tabPage_Properties";
      this.tabPage_Properties.Size = new System.Drawing.Size(674, 497);
      this.tabPage_Properties.Text = "Vlastnosti";
      // 
      // label9
      // 
      this.label9.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                  | System.Windows.Forms.AnchorStyles.Right)));
      this.label9.BackColor = System.Drawing.Color.Gainsboro;
      this.label9.ForeColor = System.Drawing.Color.DimGray;
      this.label9.Location = new System.Drawing.Point(112, 152);
      this.label9.Name = "label9";
      this.label9.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
      this.label9.Size = new System.Drawing.Size(556, 36);
      this.label9.TabIndex = 94;
      this.label9.Text = resources.GetString("label9.Text");
      // 
      // label10
      // 
      this.label10.BackColor = System.Drawing.Color.Gainsboro;
      this.label10.ForeColor = System.Drawing.Color.Black;
      this.label10.Location = new System.Drawing.Point(4, 132);
      this.label10.Name = "label10";
      this.label10.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
      this.label10.Size = new System.Drawing.Size(108, 56);
      this.label10.TabIndex = 93;
      this.label10.Text = "Html titulek";
      // 
      // edit_HtmlTitle
      // 
      this.edit_HtmlTitle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                  | System.Windows.Forms.AnchorStyles.Right)));
      this.edit_HtmlTitle.EditValue = "";
      this.edit_HtmlTitle.Location = new System.Drawing.Point(112, 132);
      this.edit_HtmlTitle.Name = "edit_HtmlTitle";
      this.edit_HtmlTitle.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
      this.edit_HtmlTitle.Size = new System.Drawing.Size(556, 20);
      this.edit_HtmlTitle.StyleController = this.moduleIndex.SharedResources.StyleControllerEdits;
      this.edit_HtmlTitle.TabIndex = 4;
      this.edit_HtmlTitle.EditValueChanged += new System.EventHandler(this.edit_ValueChanged);
      // 
      // edit_PageDescription
      // 
      this.edit_PageDescription.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                  | System.Windows.Forms.AnchorStyles.Right)));
      this.edit_PageDescription.EditValue = "";
      this.edit_PageDescription.Location = new System.Drawing.Point(112, 80);
      this.edit_PageDescription.Name = "edit_PageDescription";
      this.edit_PageDescription.Size = new System.Drawing.Size(556, 44);
      this.edit_PageDescription.TabIndex = 3;
      this.edit_PageDescription.EditValueChanged += new System.EventHandler(this.edit_ValueChanged);
      // 
      // label7
      // 
      this.label7.BackColor = System.Drawing.Color.Gainsboro;
      this.label7.ForeColor = System.Drawing.Color.Black;
      this.label7.Location = new System.Drawing.Point(4, 80);
      this.label7.Name = "label7";
      this.label7.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
      this.label7.Size = new System.Drawing.Size(108, 44);
      this.label7.TabIndex = 91;
      this.label7.Text = "Popis\r\n[ Meta informace ]";
      // 
      // edit_KeyWords
      // 
      this.edit_KeyWords.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                  | System.Windows.Forms.AnchorStyles.Right)));
      this.edit_KeyWords.EditValue = "";
      this.edit_KeyWords.Location = new System.Drawing.Point(112, 32);
      this.edit_KeyWords.Name = "edit_KeyWords";
      this.edit_KeyWords.Size = new System.Drawing.Size(556, 44);
      this.edit_KeyWords.TabIndex = 2;
      this.edit_KeyWords.EditValueChanged += new System.EventHandler(this.edit_ValueChanged);
      // 
      // label8
      // 
      this.label8.BackColor = System.Drawing.Color.Gainsboro;
      this.label8.ForeColor = System.Drawing.Color.Black;
      this.label8.Location = new System.Drawing.Point(4, 32);
      this.label8.Name = "label8";
      this.label8.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
      this.label8.Size = new System.Drawing.Size(108, 44);
      this.label8.TabIndex = 89;
      this.label8.Text = "Klíčová slova\r\n[ Meta informace ]";
      // 
      // label6
      // 
      this.label6.BackColor = System.Drawing.Color.Gainsboro;
      this.label6.ForeColor = System.Drawing.Color.Black;
      this.label6.Location = new System.Drawing.Point(4, 200);
      this.label6.Name = "label6";
      this.label6.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
      this.label6.Size = new System.Drawing.Size(108, 20);
      this.label6.TabIndex = 86;
      this.label6.Text = "Styl detailu příspěvku";
      // 
      // depItem_NewsPageStyle
      // 
      this.depItem_NewsPageStyle.ItemTypes = "i.news.pagestyle";
      this.depItem_NewsPageStyle.Location = new System.Drawing.Point(112, 200);
      this.depItem_NewsPageStyle.Name = "depItem_NewsPageStyle";
      this.depItem_NewsPageStyle.PropertyPath = "relations/newspagestyle/@guid";
      this.depItem_NewsPageStyle.Root = null;
      this.depItem_NewsPageStyle.Size = new System.Drawing.Size(204, 20);
      this.depItem_NewsPageStyle.TabIndex = 5;
      this.depItem_NewsPageStyle.ToolTipText = null;
      this.depItem_NewsPageStyle.SelectedValueChanged += new System.EventHandler(this.edit_ValueChanged);
      // 
      // edit_Comment
      // 
      this.edit_Comment.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                  | System.Windows.Forms.AnchorStyles.Right)));
      this.edit_Comment.EditValue = "";
      this.edit_Comment.Location = new System.Drawing.Point(112, 304);
      this.edit_Comment.Name = "edit_Comment";
      this.edit_Comment.Size = new System.Drawing.Size(556, 76);
      this.edit_Comment.TabIndex = 9;
      this.edit_Comment.EditValueChanged += new System.EventHandler(this.edit_ValueChanged);
      // 
      // label5
      // 
      this.label5.BackColor = System.Drawing.Color.Gainsboro;
      this.label5.ForeColor = System.Drawing.Color.Black;
      this.label5.Location = new System.Drawing.Point(4, 304);
      this.label5.Name = "label5";
      this.label5.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
      this.label5.Size = new System.Drawing.Size(108, 76);
      this.label5.TabIndex = 83;
      this.label5.Text = "Poznámky";
      // 
      // label4
      // 
      this.label4.BackColor = System.Drawing.Color.Gainsboro;
      this.label4.ForeColor = System.Drawing.Color.Black;
      this.label4.Location = new System.Drawing.Point(4, 272);
      this.label4.Name = "label4";
      this.label4.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
      this.label4.Size = new System.Drawing.Size(108, 20);
      this.label4.TabIndex = 82;
      this.label4.Text = "Styl CSS";
      // 
      // depItem_Style
      // 
      this.depItem_Style.ItemTypes = "i.std.htmlstyle";
      this.depItem_Style.Location = new System.Drawing.Point(112, 272);
      this.depItem_Style.Name = "depItem_Style";
      this.depItem_Style.PropertyPath = "relations/style/@guid";
      this.depItem_Style.Root = null;
      this.depItem_Style.Size = new System.Drawing.Size(204, 20);
      this.depItem_Style.TabIndex = 8;
      this.depItem_Style.ToolTipText = null;
      this.depItem_Style.SelectedValueChanged += new System.EventHandler(this.edit_ValueChanged);
      this.depItem_Style.MemberDataChanged += new EasyWeb.Client.Components.MemberDataChangedHandler(this.depItem_Style_MemberDataChanged);
      // 
      // label2
      // 
      this.label2.BackColor = System.Drawing.Color.Gainsboro;
      this.label2.ForeColor = System.Drawing.Color.Black;
      this.label2.Location = new System.Drawing.Point(4, 248);
      this.label2.Name = "label2";
      this.label2.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
      this.label2.Size = new System.Drawing.Size(108, 20);
      this.label2.TabIndex = 80;
      this.label2.Text = "Nabídka menu";
      // 
      // depItem_Menu
      // 
      this.depItem_Menu.ItemTypes = "i.std.htmlmenu";
      this.depItem_Menu.Location = new System.Drawing.Point(112, 248);
      this.depItem_Menu.Name = "depItem_Menu";
      this.depItem_Menu.PropertyPath = "relations/menu/@guid";
      this.depItem_Menu.Root = null;
      this.depItem_Menu.Size = new System.Drawing.Size(204, 20);
      this.depItem_Menu.TabIndex = 7;
      this.depItem_Menu.ToolTipText = null;
      this.depItem_Menu.SelectedValueChanged += new System.EventHandler(this.edit_ValueChanged);
      // 
      // label1
      // 
      this.label1.BackColor = System.Drawing.Color.Gainsboro;
      this.label1.ForeColor = System.Drawing.Color.Black;
      this.label1.Location = new System.Drawing.Point(4, 224);
      this.label1.Name = "label1";
      this.label1.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
      this.label1.Size = new System.Drawing.Size(108, 20);
      this.label1.TabIndex = 78;
      this.label1.Text = "Šablona";
      // 
      // depItem_Template
      // 
      this.depItem_Template.ItemTypes = "i.std.htmltemplate";
      this.depItem_Template.Location = new System.Drawing.Point(112, 224);
      this.depItem_Template.Name = "depItem_Template";
      this.depItem_Template.PropertyPath = "relations/template/@guid";
      this.depItem_Template.Root = null;
      this.depItem_Template.Size = new System.Drawing.Size(204, 20);
      this.depItem_Template.TabIndex = 6;
      this.depItem_Template.ToolTipText = null;
      this.depItem_Template.SelectedValueChanged += new System.EventHandler(this.edit_ValueChanged);
      this.depItem_Template.MemberDataChanged += new EasyWeb.Client.Components.MemberDataChangedHandler(this.depItem_Template_MemberDataChanged);
      // 
      // label3
      // 
      this.label3.BackColor = System.Drawing.Color.Gainsboro;
      this.label3.ForeColor = System.Drawing.Color.Black;
      this.label3.Location = new System.Drawing.Point(4, 8);
      this.label3.Name = "label3";
      this.label3.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
      this.label3.Size = new System.Drawing.Size(108, 20);
      this.label3.TabIndex = 76;
      this.label3.Text = "Titulek stránky";
      // 
      // edit_Title
      // 
      this.edit_Title.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                  | System.Windows.Forms.AnchorStyles.Right)));
      this.edit_Title.EditValue = "";
      this.edit_Title.Location = new System.Drawing.Point(112, 8);
      this.edit_Title.Name = "edit_Title";
      this.edit_Title.Size = new System.Drawing.Size(556, 20);
      this.edit_Title.TabIndex = 0;
      this.edit_Title.EditValueChanged += new System.EventHandler(this.edit_ValueChanged);
      // 
      // tabPage_Containers
      // 
      this.tabPage_Containers.Controls.Add(this.ewComponentsContainer);
      this.tabPage_Containers.Name = "tabPage_Containers";
      this.tabPage_Containers.Size = new System.Drawing.Size(674, 497);
      this.tabPage_Containers.Text = "Kontejnery";
      // 
      // ewComponentsContainer
      // 
      this.ewComponentsContainer.Dock = System.Windows.Forms.DockStyle.Fill;
      this.ewComponentsContainer.Location = new System.Drawing.Point(0, 0);
      this.ewComponentsContainer.Name = "ewComponentsContainer";
      this.ewComponentsContainer.Size = new System.Drawing.Size(674, 497);
      this.ewComponentsContainer.TabIndex = 1;
      // 
      // panelsContainer
      // 
      this.panelsContainer.Dock = System.Windows.Forms.DockStyle.Right;
      this.panelsContainer.Location = new System.Drawing.Point(678, 0);
      this.panelsContainer.Name = "panelsContainer";
      this.panelsContainer.Size = new System.Drawing.Size(208, 523);
      this.panelsContainer.TabIndex = 8;
      // 
      // splitterTools
      // 
      this.splitterTools.Dock = System.Windows.Forms.DockStyle.Right;
      this.splitterTools.Location = new System.Drawing.Point(675, 0);
      this.splitterTools.Name = "splitterTools";
      this.splitterTools.Size = new System.Drawing.Size(3, 523);
      this.splitterTools.TabIndex = 2;
      this.splitterTools.TabStop = false;
      // 
      // Editor_NewsPage
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
      this.Controls.Add(this.splitterTools);
      this.Controls.Add(this.tabControl);
      this.Controls.Add(this.panelsContainer);
      this.Name = "Editor_NewsPage";
      this.Size = new System.Drawing.Size(886, 523);
      this.Load += new System.EventHandler(this.Editor_HtmlPage_Load);
      ((System.ComponentModel.ISupportInitialize)(this.htmlEditor)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.tabControl)).EndInit();
      this.tabControl.ResumeLayout(false);
      this.tabPage_Content.ResumeLayout(false);
      this.tabPage_Properties.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.edit_HtmlTitle.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.edit_PageDescription.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.edit_KeyWords.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.depItem_NewsPageStyle)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.edit_Comment.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.depItem_Style)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.depItem_Menu)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.depItem_Template)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.edit_Title.Properties)).EndInit();
      this.tabPage_Containers.ResumeLayout(false);
      this.ResumeLayout(false);

    }

    #endregion

    private EasyWeb.Client.Components.HtmlEditor.HtmlEditorExplorerCombinedControl htmlEditor;
    private DevExpress.XtraTab.XtraTabControl tabControl;
    private DevExpress.XtraTab.XtraTabPage tabPage_Content;
    private DevExpress.XtraTab.XtraTabPage tabPage_Properties;
    private EasyWeb.Client.News.ModuleIndex moduleIndex;
    private DevExpress.XtraEditors.TextEdit edit_Title;
    private System.Windows.Forms.Label label3;
    private EasyWeb.Client.Components.Edits.EditSelectItemOfTypeTree depItem_Template;
    private System.Windows.Forms.Label label1;
    private System.Windows.Forms.Label label2;
    private EasyWeb.Client.Components.Edits.EditSelectItemOfTypeTree depItem_Menu;
    private System.Windows.Forms.Label label4;
    private EasyWeb.Client.Components.Edits.EditSelectItemOfTypeTree depItem_Style;
    private System.Windows.Forms.Label label5;
    private DevExpress.XtraEditors.MemoEdit edit_Comment;
    private EasyWeb.Client.Panels.PanelsContainer panelsContainer;
    private System.Windows.Forms.Splitter splitterTools;
    private System.Windows.Forms.Label label6;
    private EasyWeb.Client.Components.Edits.EditSelectItemOfTypeTree depItem_NewsPageStyle;
    private DevExpress.XtraEditors.MemoEdit edit_PageDescription;
    private System.Windows.Forms.Label label7;
    private DevExpress.XtraEditors.MemoEdit edit_KeyWords;
    private System.Windows.Forms.Label label8;
    private DevExpress.XtraTab.XtraTabPage tabPage_Containers;
    private EasyWeb.Client.EwComponents.EwComponentsContainer ewComponentsContainer;
    private System.Windows.Forms.Label label9;
    private System.Windows.Forms.Label label10;
    private DevExpress.XtraEditors.TextEdit edit_HtmlTitle;
  }
}
