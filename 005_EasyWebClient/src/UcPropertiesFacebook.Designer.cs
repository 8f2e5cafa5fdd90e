namespace EasyWeb.Client {
	partial class UcPropertiesFacebook {
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private ModuleIndex moduleIndex;
		private Zenrilin.Windows.Forms.LocalizableStringsControl localizable;

		private Zenrilin.Windows.Forms.LocalizableString Lang_PageTreePath;
		private Zenrilin.Windows.Forms.LocalizableString Lang_PageName;
		private Zenrilin.Windows.Forms.LocalizableString Lang_FacebookPixelIdCannotBeUndefined;
		private DevExpress.XtraEditors.TextEdit edit_FacebookPixelId;
		private Zenrilin.Windows.Forms.EditLabel editLabelFacebookPixelId;
		private DevExpress.XtraEditors.CheckEdit edit_UseFacebookPixel;
		private DevExpress.Utils.ToolTipController toolTipController;
		private DevExpress.XtraEditors.TextEdit edit_FacebookDomainVerificationCode;
		private Zenrilin.Windows.Forms.EditLabel editLabel1;

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UcPropertiesFacebook));
			this.localizable = new Zenrilin.Windows.Forms.LocalizableStringsControl();
			this.Lang_PageTreePath = new Zenrilin.Windows.Forms.LocalizableString();
			this.Lang_PageName = new Zenrilin.Windows.Forms.LocalizableString();
			this.Lang_FacebookPixelIdCannotBeUndefined = new Zenrilin.Windows.Forms.LocalizableString();
			this.edit_FacebookPixelId = new DevExpress.XtraEditors.TextEdit();
			this.editLabelFacebookPixelId = new Zenrilin.Windows.Forms.EditLabel();
			this.edit_UseFacebookPixel = new DevExpress.XtraEditors.CheckEdit();
			this.toolTipController = new DevExpress.Utils.ToolTipController(this.components);
			this.edit_FacebookDomainVerificationCode = new DevExpress.XtraEditors.TextEdit();
			this.editLabel1 = new Zenrilin.Windows.Forms.EditLabel();
			this.moduleIndex = new ModuleIndex();
			((System.ComponentModel.ISupportInitialize)(this.edit_FacebookPixelId.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.moduleIndex.SharedResources.StyleControllerEdits)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.edit_UseFacebookPixel.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.edit_FacebookDomainVerificationCode.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// localizable
			// 
			this.localizable.Strings.Add(this.Lang_PageTreePath);
			this.localizable.Strings.Add(this.Lang_PageName);
			this.localizable.Strings.Add(this.Lang_FacebookPixelIdCannotBeUndefined);
			// 
			// Lang_PageTreePath
			// 
			resources.ApplyResources(this.Lang_PageTreePath, "Lang_PageTreePath");
			// 
			// Lang_PageName
			// 
			resources.ApplyResources(this.Lang_PageName, "Lang_PageName");
			// 
			// Lang_FacebookPixelIdCannotBeUndefined
			// 
			resources.ApplyResources(this.Lang_FacebookPixelIdCannotBeUndefined, "Lang_FacebookPixelIdCannotBeUndefined");
			// 
			// edit_FacebookPixelId
			// 
			resources.ApplyResources(this.edit_FacebookPixelId, "edit_FacebookPixelId");
			this.edit_FacebookPixelId.Name = "edit_FacebookPixelId";
			this.edit_FacebookPixelId.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
			this.edit_FacebookPixelId.Properties.Mask.EditMask = resources.GetString("edit_FacebookPixelId.Properties.Mask.EditMask");
			this.edit_FacebookPixelId.Properties.Mask.MaskType = (DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("edit_FacebookPixelId.Properties.Mask.MaskType"));
			this.edit_FacebookPixelId.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("edit_FacebookPixelId.Properties.Mask.ShowPlaceHolders")));
			this.edit_FacebookPixelId.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("edit_FacebookPixelId.Properties.Mask.UseMaskAsDisplayFormat")));
			this.edit_FacebookPixelId.Properties.MaxLength = 50;
			this.edit_FacebookPixelId.StyleController = this.moduleIndex.SharedResources.StyleControllerEdits;
			this.edit_FacebookPixelId.EditValueChanged += new System.EventHandler(this.edit_EditValueChanged);
			// 
			// moduleIndex
			// 
			// 
			// 
			// 
			this.moduleIndex.SharedResources.StyleControllerEdits.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("resource.BackColor")));
			this.moduleIndex.SharedResources.StyleControllerEdits.Appearance.BorderColor = ((System.Drawing.Color)(resources.GetObject("resource.BorderColor")));
			this.moduleIndex.SharedResources.StyleControllerEdits.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("resource.ForeColor")));
			this.moduleIndex.SharedResources.StyleControllerEdits.Appearance.Options.UseBackColor = true;
			this.moduleIndex.SharedResources.StyleControllerEdits.Appearance.Options.UseBorderColor = true;
			this.moduleIndex.SharedResources.StyleControllerEdits.Appearance.Options.UseForeColor = true;
			this.moduleIndex.SharedResources.StyleControllerEdits.Appearance.Options.UseTextOptions = true;
			this.moduleIndex.SharedResources.StyleControllerEdits.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
			// 
			// 
			// 
			this.moduleIndex.SharedResources.StyleControllerEdits.AppearanceDisabled.BackColor = ((System.Drawing.Color)(resources.GetObject("resource.BackColor1")));
			this.moduleIndex.SharedResources.StyleControllerEdits.AppearanceDisabled.ForeColor = ((System.Drawing.Color)(resources.GetObject("resource.ForeColor1")));
			this.moduleIndex.SharedResources.StyleControllerEdits.AppearanceDisabled.Options.UseBackColor = true;
			this.moduleIndex.SharedResources.StyleControllerEdits.AppearanceDisabled.Options.UseForeColor = true;
			this.moduleIndex.SharedResources.StyleControllerEdits.AppearanceDisabled.Options.UseTextOptions = true;
			this.moduleIndex.SharedResources.StyleControllerEdits.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
			// 
			// 
			// 
			this.moduleIndex.SharedResources.StyleControllerEdits.AppearanceFocused.BackColor = ((System.Drawing.Color)(resources.GetObject("resource.BackColor2")));
			this.moduleIndex.SharedResources.StyleControllerEdits.AppearanceFocused.BorderColor = ((System.Drawing.Color)(resources.GetObject("resource.BorderColor1")));
			this.moduleIndex.SharedResources.StyleControllerEdits.AppearanceFocused.Options.UseBackColor = true;
			this.moduleIndex.SharedResources.StyleControllerEdits.AppearanceFocused.Options.UseBorderColor = true;
			// 
			// 
			// 
			this.moduleIndex.SharedResources.StyleControllerEdits.AppearanceReadOnly.BackColor = ((System.Drawing.Color)(resources.GetObject("resource.BackColor3")));
			this.moduleIndex.SharedResources.StyleControllerEdits.AppearanceReadOnly.Options.UseBackColor = true;
			this.moduleIndex.SharedResources.StyleControllerEdits.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
			this.moduleIndex.SharedResources.StyleControllerEdits.ButtonsStyle = DevExpress.XtraEditors.Controls.BorderStyles.Style3D;
			this.moduleIndex.SharedResources.StyleControllerEdits.LookAndFeel.UseDefaultLookAndFeel = false;
			this.moduleIndex.SharedResources.StyleControllerEdits.PopupBorderStyle = DevExpress.XtraEditors.Controls.PopupBorderStyles.Simple;
			// 
			// editLabelFacebookPixelId
			// 
			this.editLabelFacebookPixelId.BackColor = System.Drawing.Color.Gainsboro;
			resources.ApplyResources(this.editLabelFacebookPixelId, "editLabelFacebookPixelId");
			this.editLabelFacebookPixelId.ForeColor = System.Drawing.Color.Black;
			this.editLabelFacebookPixelId.Name = "editLabelFacebookPixelId";
			// 
			// edit_UseFacebookPixel
			// 
			resources.ApplyResources(this.edit_UseFacebookPixel, "edit_UseFacebookPixel");
			this.edit_UseFacebookPixel.Name = "edit_UseFacebookPixel";
			this.edit_UseFacebookPixel.Properties.Caption = resources.GetString("edit_UseFacebookPixel.Properties.Caption");
			this.edit_UseFacebookPixel.EditValueChanged += new System.EventHandler(this.edit_EditValueChanged);
			// 
			// toolTipController
			// 
			this.toolTipController.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("toolTipController.Appearance.BackColor")));
			this.toolTipController.Appearance.Options.UseBackColor = true;
			// 
			// edit_FacebookDomainVerificationCode
			// 
			resources.ApplyResources(this.edit_FacebookDomainVerificationCode, "edit_FacebookDomainVerificationCode");
			this.edit_FacebookDomainVerificationCode.Name = "edit_FacebookDomainVerificationCode";
			this.edit_FacebookDomainVerificationCode.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
			this.edit_FacebookDomainVerificationCode.Properties.MaxLength = 100;
			this.edit_FacebookDomainVerificationCode.StyleController = this.moduleIndex.SharedResources.StyleControllerEdits;
			this.edit_FacebookDomainVerificationCode.EditValueChanged += new System.EventHandler(this.edit_EditValueChanged);
			// 
			// editLabel1
			// 
			this.editLabel1.BackColor = System.Drawing.Color.Gainsboro;
			resources.ApplyResources(this.editLabel1, "editLabel1");
			this.editLabel1.ForeColor = System.Drawing.Color.Black;
			this.editLabel1.Name = "editLabel1";
			// 
			// UcPropertiesFacebook
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.Controls.Add(this.edit_FacebookDomainVerificationCode);
			this.Controls.Add(this.editLabel1);
			this.Controls.Add(this.edit_FacebookPixelId);
			this.Controls.Add(this.editLabelFacebookPixelId);
			this.Controls.Add(this.edit_UseFacebookPixel);
			this.Name = "UcPropertiesFacebook";
			((System.ComponentModel.ISupportInitialize)(this.edit_FacebookPixelId.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.moduleIndex.SharedResources.StyleControllerEdits)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.edit_UseFacebookPixel.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.edit_FacebookDomainVerificationCode.Properties)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion
	}
}
