namespace EasyWeb.Client.Forms.EwRouting
{
  partial class DialogAddContextGroup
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

    #region Windows Form Designer generated code

    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DialogAddContextGroup));
      this.panel1 = new System.Windows.Forms.Panel();
      this.btnCancel = new Zenrilin.Windows.Forms.DevExpress.SimpleButton();
      this.moduleIndex = new ModuleIndex();
      this.btnOk = new Zenrilin.Windows.Forms.DevExpress.SimpleButton();
      this.panel_ModuleAndContextSelect = new System.Windows.Forms.Panel();
      this.edit_ContextType = new DevExpress.XtraEditors.ComboBoxEdit();
      this.editLabel1 = new Zenrilin.Windows.Forms.EditLabel();
      this.label_Module = new Zenrilin.Windows.Forms.EditLabel();
      this.edit_Module = new DevExpress.XtraEditors.TextEdit();
      this.panel_ParamsTitle = new System.Windows.Forms.Panel();
      this.label_Title = new System.Windows.Forms.Label();
      this.panel_Params = new System.Windows.Forms.Panel();
      this.panel_ParamLang = new System.Windows.Forms.Panel();
      this.edit_Lang = new DevExpress.XtraEditors.LookUpEdit();
      this.sd_SelectLang = new SharedDataSelectLanguage();
      this.editLabel2 = new Zenrilin.Windows.Forms.EditLabel();
      this.localizable = new Zenrilin.Windows.Forms.LocalizableStringsControl();
      this.Lang_Params_Caption = new Zenrilin.Windows.Forms.LocalizableString();
      this.Lang_Params_Message = new Zenrilin.Windows.Forms.LocalizableString();
      this.panel1.SuspendLayout();
      this.panel_ModuleAndContextSelect.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.edit_ContextType.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.edit_Module.Properties)).BeginInit();
      this.panel_ParamsTitle.SuspendLayout();
      this.panel_ParamLang.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.edit_Lang.Properties)).BeginInit();
      this.SuspendLayout();
      // 
      // panel1
      // 
      this.panel1.Controls.Add(this.btnCancel);
      this.panel1.Controls.Add(this.btnOk);
      resources.ApplyResources(this.panel1, "panel1");
      this.panel1.Name = "panel1";
      // 
      // btnCancel
      // 
      resources.ApplyResources(this.btnCancel, "btnCancel");
      this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.btnCancel.ImageList = this.moduleIndex.SharedResources.SharedImages;
      this.btnCancel.Name = "btnCancel";
      this.btnCancel.Tag = "cancel";
      // 
      // btnOk
      // 
      resources.ApplyResources(this.btnOk, "btnOk");
      this.btnOk.ImageIndex = 1;
      this.btnOk.ImageList = this.moduleIndex.SharedResources.SharedImages;
      this.btnOk.Name = "btnOk";
      this.btnOk.Tag = "ok";
      this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
      // 
      // panel_ModuleAndContextSelect
      // 
      this.panel_ModuleAndContextSelect.Controls.Add(this.edit_ContextType);
      this.panel_ModuleAndContextSelect.Controls.Add(this.editLabel1);
      this.panel_ModuleAndContextSelect.Controls.Add(this.label_Module);
      this.panel_ModuleAndContextSelect.Controls.Add(this.edit_Module);
      resources.ApplyResources(this.panel_ModuleAndContextSelect, "panel_ModuleAndContextSelect");
      this.panel_ModuleAndContextSelect.Name = "panel_ModuleAndContextSelect";
      // 
      // edit_ContextType
      // 
      resources.ApplyResources(this.edit_ContextType, "edit_ContextType");
      this.edit_ContextType.Name = "edit_ContextType";
      this.edit_ContextType.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
      this.edit_ContextType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("edit_ContextType.Properties.Buttons"))))});
      this.edit_ContextType.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
      this.edit_ContextType.SelectedIndexChanged += new System.EventHandler(this.edit_ContextType_SelectedIndexChanged);
      // 
      // editLabel1
      // 
      this.editLabel1.BackColor = System.Drawing.Color.Gainsboro;
      resources.ApplyResources(this.editLabel1, "editLabel1");
      this.editLabel1.ForeColor = System.Drawing.Color.Black;
      this.editLabel1.Name = "editLabel1";
      // 
      // label_Module
      // 
      this.label_Module.BackColor = System.Drawing.Color.Gainsboro;
      resources.ApplyResources(this.label_Module, "label_Module");
      this.label_Module.ForeColor = System.Drawing.Color.Black;
      this.label_Module.Name = "label_Module";
      // 
      // edit_Module
      // 
      resources.ApplyResources(this.edit_Module, "edit_Module");
      this.edit_Module.Name = "edit_Module";
      this.edit_Module.Properties.MaxLength = 200;
      this.edit_Module.Properties.ReadOnly = true;
      // 
      // panel_ParamsTitle
      // 
      this.panel_ParamsTitle.BackColor = System.Drawing.Color.DimGray;
      this.panel_ParamsTitle.Controls.Add(this.label_Title);
      resources.ApplyResources(this.panel_ParamsTitle, "panel_ParamsTitle");
      this.panel_ParamsTitle.Name = "panel_ParamsTitle";
      // 
      // label_Title
      // 
      resources.ApplyResources(this.label_Title, "label_Title");
      this.label_Title.ForeColor = System.Drawing.Color.White;
      this.label_Title.Name = "label_Title";
      // 
      // panel_Params
      // 
      resources.ApplyResources(this.panel_Params, "panel_Params");
      this.panel_Params.Name = "panel_Params";
      // 
      // panel_ParamLang
      // 
      this.panel_ParamLang.Controls.Add(this.edit_Lang);
      this.panel_ParamLang.Controls.Add(this.editLabel2);
      resources.ApplyResources(this.panel_ParamLang, "panel_ParamLang");
      this.panel_ParamLang.Name = "panel_ParamLang";
      // 
      // edit_Lang
      // 
      resources.ApplyResources(this.edit_Lang, "edit_Lang");
      this.edit_Lang.Name = "edit_Lang";
      this.edit_Lang.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
      this.edit_Lang.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
      this.edit_Lang.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("edit_Lang.Properties.Buttons")))),
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("edit_Lang.Properties.Buttons1"))))});
      this.edit_Lang.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("edit_Lang.Properties.Columns"), ((int)(resources.GetObject("edit_Lang.Properties.Columns1"))), resources.GetString("edit_Lang.Properties.Columns2")),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("edit_Lang.Properties.Columns3"), ((int)(resources.GetObject("edit_Lang.Properties.Columns4"))), resources.GetString("edit_Lang.Properties.Columns5"))});
      this.edit_Lang.Properties.DataSource = this.sd_SelectLang;
      this.edit_Lang.Properties.DisplayMember = "Lang";
      this.edit_Lang.Properties.NullText = resources.GetString("edit_Lang.Properties.NullText");
      this.edit_Lang.Properties.ValueMember = "Lang";
      this.edit_Lang.StyleController = (DevExpress.XtraEditors.IStyleController)this.moduleIndex.SharedResources.StyleControllerEdits;
      // 
      // editLabel2
      // 
      this.editLabel2.BackColor = System.Drawing.Color.Gainsboro;
      resources.ApplyResources(this.editLabel2, "editLabel2");
      this.editLabel2.ForeColor = System.Drawing.Color.Black;
      this.editLabel2.Name = "editLabel2";
      // 
      // localizable
      // 
      this.localizable.Strings.Add(this.Lang_Params_Caption);
      this.localizable.Strings.Add(this.Lang_Params_Message);
      // 
      // Lang_Params_Caption
      // 
      resources.ApplyResources(this.Lang_Params_Caption, "Lang_Params_Caption");
      // 
      // Lang_Params_Message
      // 
      resources.ApplyResources(this.Lang_Params_Message, "Lang_Params_Message");
      // 
      // DialogAddContextGroup
      // 
      this.AcceptButton = this.btnOk;
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
      this.CancelButton = this.btnCancel;
      this.Controls.Add(this.panel1);
      this.Controls.Add(this.panel_Params);
      this.Controls.Add(this.panel_ParamLang);
      this.Controls.Add(this.panel_ParamsTitle);
      this.Controls.Add(this.panel_ModuleAndContextSelect);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
      this.Name = "DialogAddContextGroup";
      this.RemeberPosition = true;
      this.Load += new System.EventHandler(this.DialogAddContextGroup_Load);
      this.panel1.ResumeLayout(false);
      this.panel_ModuleAndContextSelect.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.edit_ContextType.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.edit_Module.Properties)).EndInit();
      this.panel_ParamsTitle.ResumeLayout(false);
      this.panel_ParamsTitle.PerformLayout();
      this.panel_ParamLang.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.edit_Lang.Properties)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();
    }

    #endregion

    private ModuleIndex moduleIndex;
    private System.Windows.Forms.Panel panel1;
    private Zenrilin.Windows.Forms.DevExpress.SimpleButton btnCancel;
    private Zenrilin.Windows.Forms.DevExpress.SimpleButton btnOk;
    private System.Windows.Forms.Panel panel_ModuleAndContextSelect;
    private Zenrilin.Windows.Forms.EditLabel label_Module;
    private DevExpress.XtraEditors.TextEdit edit_Module;
    private Zenrilin.Windows.Forms.EditLabel editLabel1;
    private DevExpress.XtraEditors.ComboBoxEdit edit_ContextType;
    private System.Windows.Forms.Panel panel_ParamsTitle;
    private System.Windows.Forms.Label label_Title;
    private System.Windows.Forms.Panel panel_Params;
    private System.Windows.Forms.Panel panel_ParamLang;
    private Zenrilin.Windows.Forms.EditLabel editLabel2;
    private DevExpress.XtraEditors.LookUpEdit edit_Lang;
    private SharedDataSelectLanguage sd_SelectLang;
    private Zenrilin.Windows.Forms.LocalizableStringsControl localizable;
    private Zenrilin.Windows.Forms.LocalizableString Lang_Params_Caption;
    private Zenrilin.Windows.Forms.LocalizableString Lang_Params_Message;
  }
}
