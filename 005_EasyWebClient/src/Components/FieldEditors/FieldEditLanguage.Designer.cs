using System.ComponentModel;
using System.Diagnostics;
using System.Windows.Forms;

namespace EasyWeb.Client.Components.FieldEditors
{
    public sealed partial class FieldEditLanguage
    {
        private IContainer components;
        private DevExpress.XtraEditors.LookUpEdit edit_Lang;
        private SharedDataSelectLanguage sd_SelectLanguage;
        private Zenrilin.Windows.Forms.LocalizableStringsControl localizable;
        private Zenrilin.Windows.Forms.LocalizableString Lang_Caption;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        [DebuggerStepThrough]
        private void InitializeComponent()
        {
            this.components = new Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FieldEditLanguage));
            this.edit_Lang = new DevExpress.XtraEditors.LookUpEdit();
            this.sd_SelectLanguage = new SharedDataSelectLanguage(this.components);
            this.localizable = new Zenrilin.Windows.Forms.LocalizableStringsControl();
            this.Lang_Caption = new Zenrilin.Windows.Forms.LocalizableString();
            (this.edit_Lang.Properties as System.ComponentModel.ISupportInitialize).BeginInit();
            this.SuspendLayout();
            // 
            // edit_Lang
            // 
            resources.ApplyResources(this.edit_Lang, "edit_Lang");
            this.edit_Lang.Name = "edit_Lang";
            this.edit_Lang.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("edit_Lang.Properties.Buttons")))),
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("edit_Lang.Properties.Buttons1"))))});
            this.edit_Lang.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("edit_Lang.Properties.Columns"), ((int)(resources.GetObject("edit_Lang.Properties.Columns1"))), resources.GetString("edit_Lang.Properties.Columns2")),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("edit_Lang.Properties.Columns3"), ((int)(resources.GetObject("edit_Lang.Properties.Columns4"))), resources.GetString("edit_Lang.Properties.Columns5"))});
            this.edit_Lang.Properties.DataSource = this.sd_SelectLanguage;
            this.edit_Lang.Properties.DisplayMember = "Lang";
            this.edit_Lang.Properties.NullText = resources.GetString("edit_Lang.Properties.NullText");
            this.edit_Lang.Properties.ValueMember = "Lang";
            this.edit_Lang.Properties.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.edit_Lang_Properties_ButtonClick);
            this.edit_Lang.KeyDown += new System.Windows.Forms.KeyEventHandler(this.edit_Lang_KeyDown);
            // 
            // localizable
            // 
            this.localizable.Strings.Add(this.Lang_Caption);
            // 
            // Lang_Caption
            // 
            resources.ApplyResources(this.Lang_Caption, "Lang_Caption");
            // 
            // FieldEditLanguage
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.edit_Lang);
            this.Name = "FieldEditLanguage";
            (this.edit_Lang.Properties as System.ComponentModel.ISupportInitialize).EndInit();
            this.ResumeLayout(false);
        }
    }
}
