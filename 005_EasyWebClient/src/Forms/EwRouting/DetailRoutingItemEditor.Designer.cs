namespace EasyWeb.Client.Forms.EwRouting
{
	partial class DetailRoutingItemEditor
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DetailRoutingItemEditor));
			this.label_UrlTemplate = new Zenrilin.Windows.Forms.EditLabel();
			this.edit_UrlTemplate = new DevExpress.XtraEditors.TextEdit();
			this.moduleIndex = new ModuleIndex();
			this.panel_ModuleRoute = new System.Windows.Forms.Panel();
			this.label_ModuleRoute = new Zenrilin.Windows.Forms.EditLabel();
			this.edit_ModuleRoute = new DevExpress.XtraEditors.TextEdit();
			this.btnCancel = new Zenrilin.Windows.Forms.DevExpress.SimpleButton();
			this.btnOk = new Zenrilin.Windows.Forms.DevExpress.SimpleButton();
			this.panel_UrlTemplate = new System.Windows.Forms.Panel();
			this.edit_Priority = new DevExpress.XtraEditors.SpinEdit();
			this.panel_ContextGroup = new System.Windows.Forms.Panel();
			this.label_ContextGroup = new Zenrilin.Windows.Forms.EditLabel();
			this.edit_ContextGroup = new DevExpress.XtraEditors.TextEdit();
			this.panel_Module = new System.Windows.Forms.Panel();
			this.label_Module = new Zenrilin.Windows.Forms.EditLabel();
			this.edit_Module = new DevExpress.XtraEditors.TextEdit();
			this.panel1 = new System.Windows.Forms.Panel();
			this.panel2 = new System.Windows.Forms.Panel();
			this.label_Title = new System.Windows.Forms.Label();
			this.panel3 = new System.Windows.Forms.Panel();
			this.paramEditorsContainer = new Tortadex.SharedItems.FieldEditors.FieldEditorsContainerParams();
			this.localizable = new Zenrilin.Windows.Forms.LocalizableStringsControl();
			this.Lang_RouteVariant_Properties = new Zenrilin.Windows.Forms.LocalizableString();
			this.Lang_Route_Properties = new Zenrilin.Windows.Forms.LocalizableString();
			this.Lang_Default_Context_Properties = new Zenrilin.Windows.Forms.LocalizableString();
			this.Lang_DefaultRouteModule_Properties = new Zenrilin.Windows.Forms.LocalizableString();
			this.Lang_UrlTemplateRequired = new Zenrilin.Windows.Forms.LocalizableString();
			this.Lang_Error = new Zenrilin.Windows.Forms.LocalizableString();
			((System.ComponentModel.ISupportInitialize)(this.edit_UrlTemplate.Properties)).BeginInit();
			this.panel_ModuleRoute.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.edit_ModuleRoute.Properties)).BeginInit();
			this.panel_UrlTemplate.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.edit_Priority.Properties)).BeginInit();
			this.panel_ContextGroup.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.edit_ContextGroup.Properties)).BeginInit();
			this.panel_Module.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.edit_Module.Properties)).BeginInit();
			this.panel1.SuspendLayout();
			this.panel2.SuspendLayout();
			this.SuspendLayout();
			// 
			// label_UrlTemplate
			// 
			this.label_UrlTemplate.BackColor = System.Drawing.Color.Gainsboro;
			resources.ApplyResources(this.label_UrlTemplate, "label_UrlTemplate");
			this.label_UrlTemplate.ForeColor = System.Drawing.Color.Black;
			this.label_UrlTemplate.Name = "label_UrlTemplate";
			// 
			// edit_UrlTemplate
			// 
			resources.ApplyResources(this.edit_UrlTemplate, "edit_UrlTemplate");
			this.edit_UrlTemplate.Name = "edit_UrlTemplate";
			this.edit_UrlTemplate.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
			this.edit_UrlTemplate.Properties.MaxLength = 200;
			this.edit_UrlTemplate.StyleController = this.moduleIndex.SharedResources.StyleControllerEdits;
			// 
			// panel_ModuleRoute
			// 
			this.panel_ModuleRoute.Controls.Add(this.label_ModuleRoute);
			this.panel_ModuleRoute.Controls.Add(this.edit_ModuleRoute);
			resources.ApplyResources(this.panel_ModuleRoute, "panel_ModuleRoute");
			this.panel_ModuleRoute.Name = "panel_ModuleRoute";
			// 
			// label_ModuleRoute
			// 
			this.label_ModuleRoute.BackColor = System.Drawing.Color.Gainsboro;
			resources.ApplyResources(this.label_ModuleRoute, "label_ModuleRoute");
			this.label_ModuleRoute.ForeColor = System.Drawing.Color.Black;
			this.label_ModuleRoute.Name = "label_ModuleRoute";
			// 
			// edit_ModuleRoute
			// 
			resources.ApplyResources(this.edit_ModuleRoute, "edit_ModuleRoute");
			this.edit_ModuleRoute.Name = "edit_ModuleRoute";
			this.edit_ModuleRoute.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
			this.edit_ModuleRoute.Properties.MaxLength = 200;
			this.edit_ModuleRoute.Properties.ReadOnly = true;
			this.edit_ModuleRoute.StyleController = this.moduleIndex.SharedResources.StyleControllerEdits;
			// 
			// btnCancel
			// 
			resources.ApplyResources(this.btnCancel, "btnCancel");
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.ImageList = this.moduleIndex.SharedResources.SharedImages;
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.StyleController = this.moduleIndex.SharedResources.StyleControllerButtons;
			this.btnCancel.Tag = "cancel";
			// 
			// btnOk
			// 
			resources.ApplyResources(this.btnOk, "btnOk");
			this.btnOk.ImageIndex = 3;
			this.btnOk.ImageList = this.moduleIndex.SharedResources.SharedImages;
			this.btnOk.Name = "btnOk";
			this.btnOk.StyleController = this.moduleIndex.SharedResources.StyleControllerButtons;
			this.btnOk.Tag = "ok";
			this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
			// 
			// panel_UrlTemplate
			// 
			this.panel_UrlTemplate.Controls.Add(this.edit_Priority);
			this.panel_UrlTemplate.Controls.Add(this.label_UrlTemplate);
			this.panel_UrlTemplate.Controls.Add(this.edit_UrlTemplate);
			resources.ApplyResources(this.panel_UrlTemplate, "panel_UrlTemplate");
			this.panel_UrlTemplate.Name = "panel_UrlTemplate";
			// 
			// edit_Priority
			// 
			resources.ApplyResources(this.edit_Priority, "edit_Priority");
			this.edit_Priority.Name = "edit_Priority";
			this.edit_Priority.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
			this.edit_Priority.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
				new DevExpress.XtraEditors.Controls.EditorButton()});
			this.edit_Priority.Properties.IsFloatValue = false;
			this.edit_Priority.Properties.Mask.EditMask = resources.GetString("edit_Priority.Properties.Mask.EditMask");
			this.edit_Priority.Properties.MaxValue = new decimal(new int[] {
				999999,
				0,
				0,
				0});
			this.edit_Priority.Properties.MinValue = new decimal(new int[] {
				1,
				0,
				0,
				0});
			this.edit_Priority.StyleController = this.moduleIndex.SharedResources.StyleControllerEdits;
			// 
			// panel_ContextGroup
			// 
			this.panel_ContextGroup.Controls.Add(this.label_ContextGroup);
			this.panel_ContextGroup.Controls.Add(this.edit_ContextGroup);
			resources.ApplyResources(this.panel_ContextGroup, "panel_ContextGroup");
			this.panel_ContextGroup.Name = "panel_ContextGroup";
			// 
			// label_ContextGroup
			// 
			this.label_ContextGroup.BackColor = System.Drawing.Color.Gainsboro;
			resources.ApplyResources(this.label_ContextGroup, "label_ContextGroup");
			this.label_ContextGroup.ForeColor = System.Drawing.Color.Black;
			this.label_ContextGroup.Name = "label_ContextGroup";
			// 
			// edit_ContextGroup
			// 
			resources.ApplyResources(this.edit_ContextGroup, "edit_ContextGroup");
			this.edit_ContextGroup.Name = "edit_ContextGroup";
			this.edit_ContextGroup.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
			this.edit_ContextGroup.Properties.MaxLength = 200;
			this.edit_ContextGroup.Properties.ReadOnly = true;
			this.edit_ContextGroup.StyleController = this.moduleIndex.SharedResources.StyleControllerEdits;
			// 
			// panel_Module
			// 
			this.panel_Module.Controls.Add(this.label_Module);
			this.panel_Module.Controls.Add(this.edit_Module);
			resources.ApplyResources(this.panel_Module, "panel_Module");
			this.panel_Module.Name = "panel_Module";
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
			this.edit_Module.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
			this.edit_Module.Properties.MaxLength = 200;
			this.edit_Module.Properties.ReadOnly = true;
			this.edit_Module.StyleController = this.moduleIndex.SharedResources.StyleControllerEdits;
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.btnCancel);
			this.panel1.Controls.Add(this.btnOk);
			resources.ApplyResources(this.panel1, "panel1");
			this.panel1.Name = "panel1";
			// 
			// panel2
			// 
			this.panel2.BackColor = System.Drawing.Color.DimGray;
			this.panel2.Controls.Add(this.label_Title);
			resources.ApplyResources(this.panel2, "panel2");
			this.panel2.Name = "panel2";
			// 
			// label_Title
			// 
			resources.ApplyResources(this.label_Title, "label_Title");
			this.label_Title.ForeColor = System.Drawing.Color.White;
			this.label_Title.Name = "label_Title";
			// 
			// panel3
			// 
			resources.ApplyResources(this.panel3, "panel3");
			this.panel3.Name = "panel3";
			// 
			// paramEditorsContainer
			// 
			resources.ApplyResources(this.paramEditorsContainer, "paramEditorsContainer");
			this.paramEditorsContainer.Name = "paramEditorsContainer";
			this.paramEditorsContainer.ShowCommandsPopupOnCaption = false;
			this.paramEditorsContainer.TabStop = false;
			// 
			// localizable
			// 
			this.localizable.Strings.Add(this.Lang_RouteVariant_Properties);
			this.localizable.Strings.Add(this.Lang_Route_Properties);
			this.localizable.Strings.Add(this.Lang_Default_Context_Properties);
			this.localizable.Strings.Add(this.Lang_DefaultRouteModule_Properties);
			this.localizable.Strings.Add(this.Lang_UrlTemplateRequired);
			this.localizable.Strings.Add(this.Lang_Error);
			// 
			// Lang_RouteVariant_Properties
			// 
			resources.ApplyResources(this.Lang_RouteVariant_Properties, "Lang_RouteVariant_Properties");
			// 
			// Lang_Route_Properties
			// 
			resources.ApplyResources(this.Lang_Route_Properties, "Lang_Route_Properties");
			// 
			// Lang_Default_Context_Properties
			// 
			resources.ApplyResources(this.Lang_Default_Context_Properties, "Lang_Default_Context_Properties");
			// 
			// Lang_DefaultRouteModule_Properties
			// 
			resources.ApplyResources(this.Lang_DefaultRouteModule_Properties, "Lang_DefaultRouteModule_Properties");
			// 
			// Lang_UrlTemplateRequired
			// 
			resources.ApplyResources(this.Lang_UrlTemplateRequired, "Lang_UrlTemplateRequired");
			// 
			// Lang_Error
			// 
			resources.ApplyResources(this.Lang_Error, "Lang_Error");
			// 
			// DetailRoutingItemEditor
			// 
			this.AcceptButton = this.btnOk;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.CancelButton = this.btnCancel;
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.paramEditorsContainer);
			this.Controls.Add(this.panel_UrlTemplate);
			this.Controls.Add(this.panel_ContextGroup);
			this.Controls.Add(this.panel_ModuleRoute);
			this.Controls.Add(this.panel_Module);
			this.Controls.Add(this.panel3);
			this.Controls.Add(this.panel2);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Name = "DetailRoutingItemEditor";
			this.RemeberPosition = true;
			this.Load += new System.EventHandler(this.DetailRoutingItemEditor_Load);
			this.Shown += new System.EventHandler(this.DetailRoutingItemEditor_Shown);
			((System.ComponentModel.ISupportInitialize)(this.edit_UrlTemplate.Properties)).EndInit();
			this.panel_ModuleRoute.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.edit_ModuleRoute.Properties)).EndInit();
			this.panel_UrlTemplate.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.edit_Priority.Properties)).EndInit();
			this.panel_ContextGroup.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.edit_ContextGroup.Properties)).EndInit();
			this.panel_Module.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.edit_Module.Properties)).EndInit();
			this.panel1.ResumeLayout(false);
			this.panel2.ResumeLayout(false);
			this.panel2.PerformLayout();
			this.ResumeLayout(false);

		}

		#endregion

		private ModuleIndex moduleIndex;
		private Zenrilin.Windows.Forms.EditLabel label_UrlTemplate;
		private DevExpress.XtraEditors.TextEdit edit_UrlTemplate;
		private System.Windows.Forms.Panel panel_ModuleRoute;
		private Zenrilin.Windows.Forms.DevExpress.SimpleButton btnCancel;
		private Zenrilin.Windows.Forms.DevExpress.SimpleButton btnOk;
		private Zenrilin.Windows.Forms.EditLabel label_ModuleRoute;
		private DevExpress.XtraEditors.TextEdit edit_ModuleRoute;
		private Tortadex.SharedItems.FieldEditors.FieldEditorsContainerParams paramEditorsContainer;
		private System.Windows.Forms.Panel panel_UrlTemplate;
		private System.Windows.Forms.Panel panel_ContextGroup;
		private Zenrilin.Windows.Forms.EditLabel label_ContextGroup;
		private DevExpress.XtraEditors.TextEdit edit_ContextGroup;
		private System.Windows.Forms.Panel panel_Module;
		private Zenrilin.Windows.Forms.EditLabel label_Module;
		private DevExpress.XtraEditors.TextEdit edit_Module;
		private System.Windows.Forms.Panel panel1;
		private DevExpress.XtraEditors.SpinEdit edit_Priority;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.Label label_Title;
		private System.Windows.Forms.Panel panel3;
		private Zenrilin.Windows.Forms.LocalizableStringsControl localizable;
		private Zenrilin.Windows.Forms.LocalizableString Lang_RouteVariant_Properties;
		private Zenrilin.Windows.Forms.LocalizableString Lang_Route_Properties;
		private Zenrilin.Windows.Forms.LocalizableString Lang_Default_Context_Properties;
		private Zenrilin.Windows.Forms.LocalizableString Lang_DefaultRouteModule_Properties;
		private Zenrilin.Windows.Forms.LocalizableString Lang_UrlTemplateRequired;
		private Zenrilin.Windows.Forms.LocalizableString Lang_Error;
	}
}
