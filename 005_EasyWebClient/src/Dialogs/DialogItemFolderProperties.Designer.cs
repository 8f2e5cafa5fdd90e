namespace EasyWeb.Client.Dialogs
{
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public partial class DialogItemFolderProperties : global::Tortadex.Application.PluginForm
    {
        private IContainer components;

        private Zenrilin.Windows.Forms.DevExpress.SimpleButton btnCancel;
        private Zenrilin.Windows.Forms.DevExpress.SimpleButton btnOk;
        private ModuleIndex moduleIndex;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources =
                new System.ComponentModel.ComponentResourceManager(typeof(DialogItemFolderProperties));
            this.btnCancel = new Zenrilin.Windows.Forms.DevExpress.SimpleButton();
            this.moduleIndex = new ModuleIndex();
            this.btnOk = new Zenrilin.Windows.Forms.DevExpress.SimpleButton();
            this.label1 = new System.Windows.Forms.Label();
            this.edit_Section = new DevExpress.XtraEditors.LookUpEdit();
            this.sharedData_SelectSecion = new EasyWeb.Client.SharedDataSelectSecion();
            this.edit_Lang = new DevExpress.XtraEditors.LookUpEdit();
            this.sd_SelectLang = new EasyWeb.Client.SharedDataSelectLanguage();
            this.label_Lang = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.edit_Section.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edit_Lang.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.ImageList = this.moduleIndex.SharedResources.SharedImages;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.StyleController = this.moduleIndex.SharedResources.StyleControllerButtons;
            // 
            // btnOk
            // 
            resources.ApplyResources(this.btnOk, "btnOk");
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOk.ImageIndex = 3;
            this.btnOk.ImageList = this.moduleIndex.SharedResources.SharedImages;
            this.btnOk.Name = "btnOk";
            this.btnOk.StyleController = this.moduleIndex.SharedResources.StyleControllerButtons;
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.Gainsboro;
            resources.ApplyResources(this.label1, "label1");
            this.label1.ForeColor = System.Drawing.Color.Black;
            this.label1.Name = "label1";
            // 
            // edit_Section
            // 
            resources.ApplyResources(this.edit_Section, "edit_Section");
            this.edit_Section.Name = "edit_Section";
            this.edit_Section.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.edit_Section.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("edit_Section.Properties.Buttons")))),
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("edit_Section.Properties.Buttons1"))))});
            this.edit_Section.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("edit_Section.Properties.Columns"), ((int)(resources.GetObject("edit_Section.Properties.Columns1"))), resources.GetString("edit_Section.Properties.Columns2")),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("edit_Section.Properties.Columns3"), ((int)(resources.GetObject("edit_Section.Properties.Columns4"))), resources.GetString("edit_Section.Properties.Columns5"))});
            this.edit_Section.Properties.DataSource = this.sharedData_SelectSecion;
            this.edit_Section.Properties.DisplayMember = "SectionIdentifier";
            this.edit_Section.Properties.NullText = resources.GetString("edit_Section.Properties.NullText");
            this.edit_Section.Properties.PopupWidth = 250;
            this.edit_Section.Properties.ValueMember = "Id";
            this.edit_Section.Properties.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.edit_Section_Properties_ButtonClick);
            this.edit_Section.StyleController = this.moduleIndex.SharedResources.StyleControllerEdits;
            // 
            // edit_Lang
            // 
            resources.ApplyResources(this.edit_Lang, "edit_Lang");
            this.edit_Lang.Name = "edit_Lang";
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
            this.edit_Lang.Properties.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.edit_Lang_Properties_ButtonClick);
            this.edit_Lang.StyleController = this.moduleIndex.SharedResources.StyleControllerEdits;
            // 
            // label_Lang
            // 
            this.label_Lang.BackColor = System.Drawing.Color.Gainsboro;
            this.label_Lang.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.label_Lang, "label_Lang");
            this.label_Lang.Name = "label_Lang";
            // 
            // DialogItemFolderProperties
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.edit_Lang);
            this.Controls.Add(this.label_Lang);
            this.Controls.Add(this.edit_Section);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "DialogItemFolderProperties";
            ((System.ComponentModel.ISupportInitialize)(this.edit_Section.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edit_Lang.Properties)).EndInit();
            this.ResumeLayout(false);
        }
        #region UI

        private Label label1;
        private DevExpress.XtraEditors.LookUpEdit edit_Section;
        private SharedDataSelectSecion sharedData_SelectSecion;
        private DevExpress.XtraEditors.LookUpEdit edit_Lang;
        private SharedDataSelectLanguage sd_SelectLang;
        private Label label_Lang;

        #endregion
    }
}
