namespace EasyWeb.Client.Standard.EwComponents.ExternalAscx
{
    partial class ExternalAscxEditorControl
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ExternalAscxEditorControl));
            this.panelTop = new System.Windows.Forms.Panel();
            this.cmbAscxFile = new DevExpress.XtraEditors.ComboBoxEdit();
            this.label2 = new System.Windows.Forms.Label();
            this.paramEditorsContainer = new Tortadex.SharedItems.FieldEditors.FieldEditorsContainerParams();
            this.panelProperties = new System.Windows.Forms.Panel();
            this.labelErrorMessage = new DevExpress.XtraEditors.LabelControl();
            this.popupMenu1 = new DevExpress.XtraBars.PopupMenu();
            this.localizable = new Zenrilin.Windows.Forms.LocalizableStringsControl();
            this.Lang_ComponentNotFound = new Zenrilin.Windows.Forms.LocalizableString();
            this.Lang_LoadError = new Zenrilin.Windows.Forms.LocalizableString();
            this.Lang_SetDefault = new Zenrilin.Windows.Forms.LocalizableString();
            this.Lang_RemoveUnused = new Zenrilin.Windows.Forms.LocalizableString();
            this.Lang_RemoveUnusedParameter = new Zenrilin.Windows.Forms.LocalizableString();
            this.panelTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbAscxFile.Properties)).BeginInit();
            this.panelProperties.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu1)).BeginInit();
            this.SuspendLayout();
            // 
            // panelTop
            // 
            this.panelTop.Controls.Add(this.cmbAscxFile);
            this.panelTop.Controls.Add(this.label2);
            resources.ApplyResources(this.panelTop, "panelTop");
            this.panelTop.Name = "panelTop";
            // 
            // cmbAscxFile
            // 
            resources.ApplyResources(this.cmbAscxFile, "cmbAscxFile");
            this.cmbAscxFile.Name = "cmbAscxFile";
            this.cmbAscxFile.Properties.ActionButtonIndex = 1;
            this.cmbAscxFile.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            this.cmbAscxFile.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cmbAscxFile.Properties.Buttons")))),
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cmbAscxFile.Properties.Buttons1"))))});
            this.cmbAscxFile.SelectedIndexChanged += new System.EventHandler(this.cmbAscxFile_SelectedIndexChanged);
            this.cmbAscxFile.Closed += new DevExpress.XtraEditors.Controls.ClosedEventHandler(this.cmbAscxFile_OnClosed);
            this.cmbAscxFile.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.cmbAscxFile_ButtonClick);
            this.cmbAscxFile.Spin += new DevExpress.XtraEditors.Controls.SpinEventHandler(this.cmbAscxFile_Spin);
            this.cmbAscxFile.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbAscxFile_OnKeyDown);
            this.cmbAscxFile.Leave += new System.EventHandler(this.cmbAscxFile_SelectedIndexChanged);
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.Gainsboro;
            resources.ApplyResources(this.label2, "label2");
            this.label2.ForeColor = System.Drawing.Color.Black;
            this.label2.Name = "label2";
            // 
            // paramEditorsContainer
            // 
            this.paramEditorsContainer.BottomMargin = 2;
            this.paramEditorsContainer.CaptionWidth = 128;
            resources.ApplyResources(this.paramEditorsContainer, "paramEditorsContainer");
            this.paramEditorsContainer.Name = "paramEditorsContainer";
            this.paramEditorsContainer.ShowCommandsPopupOnCaption = true;
            this.paramEditorsContainer.TabStop = false;
            this.paramEditorsContainer.FieldEditValidateAppearance += new Tortadex.SharedItems.FieldEditors.FieldEditNotifyHandler(this.ParamEditorsContainerParamEditValidateAppearance);
            this.paramEditorsContainer.FieldEditCommandsPopupBeforeShow += new Tortadex.SharedItems.FieldEditors.FieldEditCommandsPopupBeforeShowHandler(this.ParamEditorsContainerParamEditCommandsPopupBeforeShow);
            // 
            // panelProperties
            // 
            resources.ApplyResources(this.panelProperties, "panelProperties");
            this.panelProperties.Controls.Add(this.labelErrorMessage);
            this.panelProperties.Controls.Add(this.paramEditorsContainer);
            this.panelProperties.Name = "panelProperties";
            // 
            // labelErrorMessage
            // 
            this.labelErrorMessage.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("labelErrorMessage.Appearance.ForeColor")));
            resources.ApplyResources(this.labelErrorMessage, "labelErrorMessage");
            this.labelErrorMessage.Name = "labelErrorMessage";
            // 
            // popupMenu1
            // 
            this.popupMenu1.Name = "popupMenu1";
            // 
            // localizable
            // 
            this.localizable.Strings.Add(this.Lang_ComponentNotFound);
            this.localizable.Strings.Add(this.Lang_LoadError);
            this.localizable.Strings.Add(this.Lang_SetDefault);
            this.localizable.Strings.Add(this.Lang_RemoveUnused);
            this.localizable.Strings.Add(this.Lang_RemoveUnusedParameter);
            // 
            // Lang_ComponentNotFound
            // 
            resources.ApplyResources(this.Lang_ComponentNotFound, "Lang_ComponentNotFound");
            // 
            // Lang_LoadError
            // 
            resources.ApplyResources(this.Lang_LoadError, "Lang_LoadError");
            // 
            // Lang_SetDefault
            // 
            resources.ApplyResources(this.Lang_SetDefault, "Lang_SetDefault");
            // 
            // Lang_RemoveUnused
            // 
            resources.ApplyResources(this.Lang_RemoveUnused, "Lang_RemoveUnused");
            // 
            // Lang_RemoveUnusedParameter
            // 
            resources.ApplyResources(this.Lang_RemoveUnusedParameter, "Lang_RemoveUnusedParameter");
            // 
            // ExternalAscxEditorControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.panelProperties);
            this.Controls.Add(this.panelTop);
            this.Name = "ExternalAscxEditorControl";
            this.panelTop.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cmbAscxFile.Properties)).EndInit();
            this.panelProperties.ResumeLayout(false);
            this.panelProperties.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Panel panelTop;
        private DevExpress.XtraEditors.ComboBoxEdit cmbAscxFile;
        private System.Windows.Forms.Label label2;
        private Tortadex.SharedItems.FieldEditors.FieldEditorsContainerParams paramEditorsContainer;
        private System.Windows.Forms.Panel panelProperties;
        private DevExpress.XtraEditors.LabelControl labelErrorMessage;
        private DevExpress.XtraBars.PopupMenu popupMenu1;
        private Zenrilin.Windows.Forms.LocalizableStringsControl localizable;
        private Zenrilin.Windows.Forms.LocalizableString Lang_ComponentNotFound;
        private Zenrilin.Windows.Forms.LocalizableString Lang_LoadError;
        private Zenrilin.Windows.Forms.LocalizableString Lang_SetDefault;
        private Zenrilin.Windows.Forms.LocalizableString Lang_RemoveUnused;
        private Zenrilin.Windows.Forms.LocalizableString Lang_RemoveUnusedParameter;
    }
}
