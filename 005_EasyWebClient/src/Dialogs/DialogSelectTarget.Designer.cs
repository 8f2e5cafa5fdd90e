namespace EasyWeb.Client.Dialogs
{
    partial class DialogSelectTarget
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

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DialogSelectTarget));
            this.moduleIndex = new ModuleIndex();
            this.btnOk = new Zenrilin.Windows.Forms.DevExpress.SimpleButton();
            this.label1 = new System.Windows.Forms.Label();
            this.simpleButton1 = new Zenrilin.Windows.Forms.DevExpress.SimpleButton();
            this.editCombo = new Tortadex.SharedItems.Controls.FieldEditBasicComboSelect();
            this.editComboX = new EasyWeb.Client.Components.FieldEditors.FieldEditCheckedListBoxCombo();
            ((System.ComponentModel.ISupportInitialize)(this.editComboX)).BeginInit();
            this.SuspendLayout();
            // 
            // btnOk
            // 
            resources.ApplyResources(this.btnOk, "btnOk");
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOk.ImageIndex = 23;
            this.btnOk.ImageList = this.moduleIndex.SharedResources.SharedImages;
            this.btnOk.Name = "btnOk";
            this.btnOk.StyleController = this.moduleIndex.SharedResources.StyleControllerButtons;
            this.btnOk.Tag = "ok";
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // simpleButton1
            // 
            resources.ApplyResources(this.simpleButton1, "simpleButton1");
            this.simpleButton1.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.simpleButton1.ImageList = this.moduleIndex.SharedResources.SharedImages;
            this.simpleButton1.Name = "simpleButton1";
            this.simpleButton1.Tag = "ok";
            this.simpleButton1.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // editCombo
            // 
            resources.ApplyResources(this.editCombo, "editCombo");
            this.editCombo.EnableTextEditor = false;
            this.editCombo.Name = "editCombo";
            this.editCombo.Nullable = false;
            this.editCombo.Value = "System.Object";
            this.editCombo.EditValueChanged += new System.EventHandler(this.editCombo_EditValueChanged);
            // 
            // editComboX
            // 
            resources.ApplyResources(this.editComboX, "editComboX");
            this.editComboX.AppearancesError.Appearance.FontSizeDelta = ((int)(resources.GetObject("editComboX.AppearancesError.Appearance.FontSizeDelta")));
            this.editComboX.AppearancesError.Appearance.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("editComboX.AppearancesError.Appearance.FontStyleDelta")));
            this.editComboX.AppearancesError.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("editComboX.AppearancesError.Appearance.GradientMode")));
            this.editComboX.AppearancesError.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("editComboX.AppearancesError.Appearance.Image")));
            this.editComboX.AppearancesError.AppearanceFocused.FontSizeDelta = ((int)(resources.GetObject("editComboX.AppearancesError.AppearanceFocused.FontSizeDelta")));
            this.editComboX.AppearancesError.AppearanceFocused.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("editComboX.AppearancesError.AppearanceFocused.FontStyleDelta")));
            this.editComboX.AppearancesError.AppearanceFocused.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("editComboX.AppearancesError.AppearanceFocused.GradientMode")));
            this.editComboX.AppearancesError.AppearanceFocused.Image = ((System.Drawing.Image)(resources.GetObject("editComboX.AppearancesError.AppearanceFocused.Image")));
            this.editComboX.AutoInit = false;
            this.editComboX.DataSourceName = null;
            this.editComboX.DisplayMember = "Text";
            this.editComboX.Name = "editComboX";
            this.editComboX.Nullable = false;
            this.editComboX.NullText = "<null or empty source>";
            this.editComboX.ValueMember = "Value";
            this.editComboX.EditValueChanged += new System.EventHandler(this.editComboX_EditValueChanged);
            // 
            // DialogSelectTarget
            // 
            this.AcceptButton = this.btnOk;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.CancelButton = this.simpleButton1;
            this.Controls.Add(this.editComboX);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.simpleButton1);
            this.Controls.Add(this.editCombo);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "DialogSelectTarget";
            this.RemeberPosition = true;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.OnStateRead += new Tortadex.Application.OnStateReadHandler(this.DialogSelectTarget_OnStateRead);
            this.OnStateWrite += new Tortadex.Application.OnStateWriteHandler(this.DialogSelectTarget_OnStateWrite);
            ((System.ComponentModel.ISupportInitialize)(this.editComboX)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private ModuleIndex moduleIndex;
        private Zenrilin.Windows.Forms.DevExpress.SimpleButton btnOk;
        private System.Windows.Forms.Label label1;
        private Zenrilin.Windows.Forms.DevExpress.SimpleButton simpleButton1;
        private Tortadex.SharedItems.Controls.FieldEditBasicComboSelect editCombo;
        private EasyWeb.Client.Components.FieldEditors.FieldEditCheckedListBoxCombo editComboX;
    }
}
