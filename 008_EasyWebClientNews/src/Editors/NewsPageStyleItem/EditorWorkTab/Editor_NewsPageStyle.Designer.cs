namespace EasyWeb.Client.News.Editors.NewsPageStyleItem.EditorWorkTab
{
  partial class Editor_NewsPageStyle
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
      this.moduleIndex = new EasyWeb.Client.News.ModuleIndex();
      this.label1 = new Zenrilin.Windows.Forms.EditLabel();
      this.edit_Title = new DevExpress.XtraEditors.TextEdit();
      this.label2 = new Zenrilin.Windows.Forms.EditLabel();
      this.depItem_Template = new EasyWeb.Client.Components.Edits.EditSelectItemOfTypeTree();
      this.label3 = new Zenrilin.Windows.Forms.EditLabel();
      this.depItem_Menu = new EasyWeb.Client.Components.Edits.EditSelectItemOfTypeTree();
      this.label4 = new Zenrilin.Windows.Forms.EditLabel();
      this.depItem_Style = new EasyWeb.Client.Components.Edits.EditSelectItemOfTypeTree();
      this.label5 = new Zenrilin.Windows.Forms.EditLabel();
      this.edit_Comment = new DevExpress.XtraEditors.MemoEdit();
      ((System.ComponentModel.ISupportInitialize)(this.edit_Title.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.depItem_Template)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.depItem_Menu)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.depItem_Style)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.edit_Comment.Properties)).BeginInit();
      this.SuspendLayout();
      // 
      // label1
      // 
      this.label1.BackColor = System.Drawing.Color.Gainsboro;
      this.label1.ForeColor = System.Drawing.Color.Black;
      this.label1.Location = new System.Drawing.Point(8, 8);
      this.label1.Name = "label1";
      this.label1.Size = new System.Drawing.Size(120, 20);
      this.label1.TabIndex = 0;
      this.label1.Text = "Title:";
      // 
      // edit_Title
      // 
      this.edit_Title.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
      this.edit_Title.Location = new System.Drawing.Point(134, 8);
      this.edit_Title.Name = "edit_Title";
      this.edit_Title.Size = new System.Drawing.Size(400, 20);
      this.edit_Title.StyleController = this.moduleIndex.SharedResources.StyleControllerEdits;
      this.edit_Title.TabIndex = 1;
      this.edit_Title.EditValueChanged += new System.EventHandler(this.edit_ValueChanged);
      // 
      // label2
      // 
      this.label2.BackColor = System.Drawing.Color.Gainsboro;
      this.label2.ForeColor = System.Drawing.Color.Black;
      this.label2.Location = new System.Drawing.Point(8, 34);
      this.label2.Name = "label2";
      this.label2.Size = new System.Drawing.Size(120, 20);
      this.label2.TabIndex = 2;
      this.label2.Text = "Template:";
      // 
      // depItem_Template
      // 
      this.depItem_Template.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
      this.depItem_Template.ItemTypes = "i.std.htmltemplate";
      this.depItem_Template.Location = new System.Drawing.Point(134, 34);
      this.depItem_Template.Name = "depItem_Template";
      this.depItem_Template.Nullable = true;
      this.depItem_Template.PropertyPath = "relations/template/@guid";
      this.depItem_Template.Size = new System.Drawing.Size(400, 20);
      this.depItem_Template.TabIndex = 3;
      this.depItem_Template.ToolTipText = null;
      this.depItem_Template.MemberDataChanged += new EasyWeb.Client.Components.MemberDataChangedHandler(this.depItem_MemberDataChanged);
      // 
      // label3
      // 
      this.label3.BackColor = System.Drawing.Color.Gainsboro;
      this.label3.ForeColor = System.Drawing.Color.Black;
      this.label3.Location = new System.Drawing.Point(8, 60);
      this.label3.Name = "label3";
      this.label3.Size = new System.Drawing.Size(120, 20);
      this.label3.TabIndex = 4;
      this.label3.Text = "Menu:";
      // 
      // depItem_Menu
      // 
      this.depItem_Menu.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
      this.depItem_Menu.ItemTypes = "i.std.htmlmenu";
      this.depItem_Menu.Location = new System.Drawing.Point(134, 60);
      this.depItem_Menu.Name = "depItem_Menu";
      this.depItem_Menu.Nullable = true;
      this.depItem_Menu.PropertyPath = "relations/menu/@guid";
      this.depItem_Menu.Size = new System.Drawing.Size(400, 20);
      this.depItem_Menu.TabIndex = 5;
      this.depItem_Menu.ToolTipText = null;
      this.depItem_Menu.MemberDataChanged += new EasyWeb.Client.Components.MemberDataChangedHandler(this.depItem_MemberDataChanged);
      // 
      // label4
      // 
      this.label4.BackColor = System.Drawing.Color.Gainsboro;
      this.label4.ForeColor = System.Drawing.Color.Black;
      this.label4.Location = new System.Drawing.Point(8, 86);
      this.label4.Name = "label4";
      this.label4.Size = new System.Drawing.Size(120, 20);
      this.label4.TabIndex = 6;
      this.label4.Text = "Style:";
      // 
      // depItem_Style
      // 
      this.depItem_Style.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
      this.depItem_Style.ItemTypes = "i.std.htmlstyle";
      this.depItem_Style.Location = new System.Drawing.Point(134, 86);
      this.depItem_Style.Name = "depItem_Style";
      this.depItem_Style.Nullable = true;
      this.depItem_Style.PropertyPath = "relations/style/@guid";
      this.depItem_Style.Size = new System.Drawing.Size(400, 20);
      this.depItem_Style.TabIndex = 7;
      this.depItem_Style.ToolTipText = null;
      this.depItem_Style.MemberDataChanged += new EasyWeb.Client.Components.MemberDataChangedHandler(this.depItem_MemberDataChanged);
      // 
      // label5
      // 
      this.label5.BackColor = System.Drawing.Color.Gainsboro;
      this.label5.ForeColor = System.Drawing.Color.Black;
      this.label5.Location = new System.Drawing.Point(8, 112);
      this.label5.Name = "label5";
      this.label5.Size = new System.Drawing.Size(120, 20);
      this.label5.TabIndex = 8;
      this.label5.Text = "Comment:";
      // 
      // edit_Comment
      // 
      this.edit_Comment.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
      this.edit_Comment.Location = new System.Drawing.Point(134, 112);
      this.edit_Comment.Name = "edit_Comment";
      this.edit_Comment.Size = new System.Drawing.Size(400, 120);
      this.edit_Comment.StyleController = this.moduleIndex.SharedResources.StyleControllerEdits;
      this.edit_Comment.TabIndex = 9;
      this.edit_Comment.EditValueChanged += new System.EventHandler(this.edit_ValueChanged);
      // 
      // Editor_NewsPageStyle
      // 
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
      this.Controls.Add(this.edit_Comment);
      this.Controls.Add(this.label5);
      this.Controls.Add(this.depItem_Style);
      this.Controls.Add(this.label4);
      this.Controls.Add(this.depItem_Menu);
      this.Controls.Add(this.label3);
      this.Controls.Add(this.depItem_Template);
      this.Controls.Add(this.label2);
      this.Controls.Add(this.edit_Title);
      this.Controls.Add(this.label1);
      this.Name = "Editor_NewsPageStyle";
      this.Size = new System.Drawing.Size(544, 244);
      ((System.ComponentModel.ISupportInitialize)(this.edit_Title.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.depItem_Template)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.depItem_Menu)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.depItem_Style)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.edit_Comment.Properties)).EndInit();
      this.ResumeLayout(false);

    }

    #endregion

    private EasyWeb.Client.News.ModuleIndex moduleIndex;
    private Zenrilin.Windows.Forms.EditLabel label1;
    private DevExpress.XtraEditors.TextEdit edit_Title;
    private Zenrilin.Windows.Forms.EditLabel label2;
    private EasyWeb.Client.Components.Edits.EditSelectItemOfTypeTree depItem_Template;
    private Zenrilin.Windows.Forms.EditLabel label3;
    private EasyWeb.Client.Components.Edits.EditSelectItemOfTypeTree depItem_Menu;
    private Zenrilin.Windows.Forms.EditLabel label4;
    private EasyWeb.Client.Components.Edits.EditSelectItemOfTypeTree depItem_Style;
    private Zenrilin.Windows.Forms.EditLabel label5;
    private DevExpress.XtraEditors.MemoEdit edit_Comment;
  }
}
