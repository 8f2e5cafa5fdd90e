namespace EasyWeb.Client.UrlRedirect
{
	partial class DialogImportQuestion
	{
		/// <summary>
		///  Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		///  Clean up any resources being used.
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

		/// <summary>
		///  Required method for Designer support - do not modify
		///  the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DialogImportQuestion));
			this.moduleIndex = new EasyWeb.Client.ModuleIndex();
			this.btnCancel = new Zenrilin.Windows.Forms.DevExpress.SimpleButton();
			this.btnOk = new Zenrilin.Windows.Forms.DevExpress.SimpleButton();
			this.chbOverwriteExisting = new DevExpress.XtraEditors.CheckEdit();
			this.chbSkipFirstLine = new DevExpress.XtraEditors.CheckEdit();
			this.chbClearDestinationStorage = new DevExpress.XtraEditors.CheckEdit();
			this.chbRedirectTemporary = new DevExpress.XtraEditors.CheckEdit();
			((System.ComponentModel.ISupportInitialize)(this.chbOverwriteExisting.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.chbSkipFirstLine.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.chbClearDestinationStorage.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.chbRedirectTemporary.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// btnCancel
			// 
			resources.ApplyResources(this.btnCancel, "btnCancel");
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.ImageIndex = 4;
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.StyleController = this.moduleIndex.SharedResources.StyleControllerButtons;
			// 
			// btnOk
			// 
			resources.ApplyResources(this.btnOk, "btnOk");
			this.btnOk.DialogResult = System.Windows.Forms.DialogResult.Yes;
			this.btnOk.ImageIndex = 3;
			this.btnOk.Name = "btnOk";
			this.btnOk.StyleController = this.moduleIndex.SharedResources.StyleControllerButtons;
			// 
			// chbOverwriteExisting
			// 
			resources.ApplyResources(this.chbOverwriteExisting, "chbOverwriteExisting");
			this.chbOverwriteExisting.Name = "chbOverwriteExisting";
			this.chbOverwriteExisting.Properties.Caption = resources.GetString("chbOverwriteExisting.Properties.Caption");
			this.chbOverwriteExisting.StyleController = this.moduleIndex.SharedResources.StyleControllerCheckBoxes;
			// 
			// chbSkipFirstLine
			// 
			resources.ApplyResources(this.chbSkipFirstLine, "chbSkipFirstLine");
			this.chbSkipFirstLine.Name = "chbSkipFirstLine";
			this.chbSkipFirstLine.Properties.Caption = resources.GetString("chbSkipFirstLine.Properties.Caption");
			this.chbSkipFirstLine.StyleController = this.moduleIndex.SharedResources.StyleControllerCheckBoxes;
			// 
			// chbClearDestinationStorage
			// 
			resources.ApplyResources(this.chbClearDestinationStorage, "chbClearDestinationStorage");
			this.chbClearDestinationStorage.Name = "chbClearDestinationStorage";
			this.chbClearDestinationStorage.Properties.Caption = resources.GetString("chbClearDestinationStorage.Properties.Caption");
			this.chbClearDestinationStorage.StyleController = this.moduleIndex.SharedResources.StyleControllerCheckBoxes;
			// 
			// chbRedirectTemporary
			// 
			resources.ApplyResources(this.chbRedirectTemporary, "chbRedirectTemporary");
			this.chbRedirectTemporary.Name = "chbRedirectTemporary";
			this.chbRedirectTemporary.Properties.Caption = resources.GetString("chbRedirectTemporary.Properties.Caption");
			this.chbRedirectTemporary.StyleController = this.moduleIndex.SharedResources.StyleControllerCheckBoxes;
			// 
			// DialogImportQuestion
			// 
			this.AcceptButton = this.btnOk;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.CancelButton = this.btnCancel;
			this.Controls.Add(this.chbRedirectTemporary);
			this.Controls.Add(this.chbClearDestinationStorage);
			this.Controls.Add(this.chbSkipFirstLine);
			this.Controls.Add(this.chbOverwriteExisting);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOk);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Name = "DialogImportQuestion";
			this.RemeberPosition = true;
			((System.ComponentModel.ISupportInitialize)(this.chbOverwriteExisting.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.chbSkipFirstLine.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.chbClearDestinationStorage.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.chbRedirectTemporary.Properties)).EndInit();
			this.ResumeLayout(false);

		}
		private Zenrilin.Windows.Forms.DevExpress.SimpleButton btnCancel;
		private Zenrilin.Windows.Forms.DevExpress.SimpleButton btnOk;
		private ModuleIndex moduleIndex;
		private DevExpress.XtraEditors.CheckEdit chbOverwriteExisting;
		private DevExpress.XtraEditors.CheckEdit chbSkipFirstLine;
		private DevExpress.XtraEditors.CheckEdit chbClearDestinationStorage;
		private DevExpress.XtraEditors.CheckEdit chbRedirectTemporary;
	}
}
