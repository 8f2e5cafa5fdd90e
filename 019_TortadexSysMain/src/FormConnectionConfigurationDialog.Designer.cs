namespace Tortadex.SysMain
{
	partial class FormConnectionConfigurationDialog
	{
		#region Components

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Panel panelWhite;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.Label label2;
		private Zenrilin.Windows.Forms.DevExpress.SimpleButton buttonOk;
		private Zenrilin.Windows.Forms.DevExpress.SimpleButton buttonCacnel;
		private Zenrilin.Windows.Forms.DevExpress.SimpleButton buttonTest;
		private System.Windows.Forms.ImageList imageList;
		private DevExpress.XtraEditors.TextEdit editConnectionString;

		#region InitializeComponent

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormConnectionConfigurationDialog));
			this.panelWhite = new System.Windows.Forms.Panel();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.editConnectionString = new DevExpress.XtraEditors.TextEdit();
			this.buttonOk = new Zenrilin.Windows.Forms.DevExpress.SimpleButton();
			this.imageList = new System.Windows.Forms.ImageList(this.components);
			this.buttonCacnel = new Zenrilin.Windows.Forms.DevExpress.SimpleButton();
			this.buttonTest = new Zenrilin.Windows.Forms.DevExpress.SimpleButton();
			this.panelWhite.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.editConnectionString.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// panelWhite
			// 
			resources.ApplyResources(this.panelWhite, "panelWhite");
			this.panelWhite.BackColor = System.Drawing.Color.White;
			this.panelWhite.Controls.Add(this.pictureBox1);
			this.panelWhite.Controls.Add(this.label1);
			this.panelWhite.Name = "panelWhite";
			// 
			// pictureBox1
			// 
			resources.ApplyResources(this.pictureBox1, "pictureBox1");
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.TabStop = false;
			// 
			// label1
			// 
			resources.ApplyResources(this.label1, "label1");
			this.label1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
			this.label1.Name = "label1";
			// 
			// label2
			// 
			resources.ApplyResources(this.label2, "label2");
			this.label2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
			this.label2.ForeColor = System.Drawing.Color.Black;
			this.label2.Name = "label2";
			// 
			// editConnectionString
			// 
			resources.ApplyResources(this.editConnectionString, "editConnectionString");
			this.editConnectionString.Name = "editConnectionString";
			this.editConnectionString.Properties.AccessibleDescription = resources.GetString("editConnectionString.Properties.AccessibleDescription");
			this.editConnectionString.Properties.AccessibleName = resources.GetString("editConnectionString.Properties.AccessibleName");
			this.editConnectionString.Properties.AutoHeight = ((bool)(resources.GetObject("editConnectionString.Properties.AutoHeight")));
			this.editConnectionString.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("editConnectionString.Properties.Mask.AutoComplete")));
			this.editConnectionString.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("editConnectionString.Properties.Mask.BeepOnError")));
			this.editConnectionString.Properties.Mask.EditMask = resources.GetString("editConnectionString.Properties.Mask.EditMask");
			this.editConnectionString.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("editConnectionString.Properties.Mask.IgnoreMaskBlank")));
			this.editConnectionString.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("editConnectionString.Properties.Mask.MaskType")));
			this.editConnectionString.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("editConnectionString.Properties.Mask.PlaceHolder")));
			this.editConnectionString.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("editConnectionString.Properties.Mask.SaveLiteral")));
			this.editConnectionString.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("editConnectionString.Properties.Mask.ShowPlaceHolders")));
			this.editConnectionString.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("editConnectionString.Properties.Mask.UseMaskAsDisplayFormat")));
			this.editConnectionString.Properties.NullValuePrompt = resources.GetString("editConnectionString.Properties.NullValuePrompt");
			this.editConnectionString.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("editConnectionString.Properties.NullValuePromptShowForEmptyValue")));
			// 
			// buttonOk
			// 
			resources.ApplyResources(this.buttonOk, "buttonOk");
			this.buttonOk.ImageIndex = 0;
			this.buttonOk.ImageList = this.imageList;
			this.buttonOk.Name = "buttonOk";
			this.buttonOk.Click += new System.EventHandler(this.buttonOk_Click);
			// 
			// imageList
			// 
			this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
			this.imageList.TransparentColor = System.Drawing.Color.Fuchsia;
			this.imageList.Images.SetKeyName(0, "save16.bmp");
			this.imageList.Images.SetKeyName(1, "ftp_connect16.bmp");
			// 
			// buttonCacnel
			// 
			resources.ApplyResources(this.buttonCacnel, "buttonCacnel");
			this.buttonCacnel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCacnel.Name = "buttonCacnel";
			// 
			// buttonTest
			// 
			resources.ApplyResources(this.buttonTest, "buttonTest");
			this.buttonTest.ImageIndex = 1;
			this.buttonTest.ImageList = this.imageList;
			this.buttonTest.Name = "buttonTest";
			this.buttonTest.Click += new System.EventHandler(this.buttonTest_Click);
			// 
			// FormConnectionConfigurationDialog
			// 
			this.AcceptButton = this.buttonOk;
			resources.ApplyResources(this, "$this");
			this.CancelButton = this.buttonCacnel;
			this.Controls.Add(this.buttonTest);
			this.Controls.Add(this.buttonCacnel);
			this.Controls.Add(this.buttonOk);
			this.Controls.Add(this.editConnectionString);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.panelWhite);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormConnectionConfigurationDialog";
			this.Load += new System.EventHandler(this.FormConnectionProperties_Load);
			this.panelWhite.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.editConnectionString.Properties)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion
		#endregion
	}
}
