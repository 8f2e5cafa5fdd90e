using System.ComponentModel;
using System.Windows.Forms;
using Zenrilin.Windows.Forms;
using System.Drawing;

namespace Tortadex.Application {
	/// <summary>The exception box.</summary>
	partial class ExceptionBox {
		private IContainer components;
		private Label label;
		private Button continueButton;
		private Button reportButton;
		private TextBox textBoxExceptionMessage;
		private Panel panel1;
		private PictureBox pictureBox1;
		private Button btn_Details;
		private CheckBox includeSysInfoCheckBox;
		private Panel panel2;
		private Panel panel4;
		private CheckBox includeScreenShot;
		private Label label1;
		private Button btn_Cancel;
		private LocalizableStringsControl localizable;
		private LocalizableString Lang_Application;
		private LocalizableString Lang_Name;
		private LocalizableString Lang_Identifier;
		private LocalizableString Lang_Version;
		private LocalizableString Lang_SystemInfo;
		private LocalizableString Lang_FrameworkVersion;
		private LocalizableString Lang_SystemVersion;
		private LocalizableString Lang_BootMode;
		private LocalizableString Lang_Memory;
		private LocalizableString Lang_ExceptionMessage;
		private LocalizableString Lang_ExceptionFull;
		private LocalizableString Lang_ReportParameters;
		private LocalizableString Lang_UserDescription;
		private CheckBox wordWrap;

		protected override void Dispose ( bool disposing ) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		private void InitializeComponent () {
			var resources = new System.ComponentModel.ComponentResourceManager(typeof(ExceptionBox));
			this.reportButton = new System.Windows.Forms.Button();
			this.continueButton = new System.Windows.Forms.Button();
			this.label = new System.Windows.Forms.Label();
			this.textBoxExceptionMessage = new System.Windows.Forms.TextBox();
			this.panel1 = new System.Windows.Forms.Panel();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.btn_Details = new System.Windows.Forms.Button();
			this.includeSysInfoCheckBox = new System.Windows.Forms.CheckBox();
			this.btn_Cancel = new System.Windows.Forms.Button();
			this.panel2 = new System.Windows.Forms.Panel();
			this.panel4 = new System.Windows.Forms.Panel();
			this.wordWrap = new System.Windows.Forms.CheckBox();
			this.includeScreenShot = new System.Windows.Forms.CheckBox();
			this.label1 = new System.Windows.Forms.Label();
			this.localizable = new Zenrilin.Windows.Forms.LocalizableStringsControl();
			this.Lang_Application = new Zenrilin.Windows.Forms.LocalizableString();
			this.Lang_Name = new Zenrilin.Windows.Forms.LocalizableString();
			this.Lang_Identifier = new Zenrilin.Windows.Forms.LocalizableString();
			this.Lang_Version = new Zenrilin.Windows.Forms.LocalizableString();
			this.Lang_SystemInfo = new Zenrilin.Windows.Forms.LocalizableString();
			this.Lang_FrameworkVersion = new Zenrilin.Windows.Forms.LocalizableString();
			this.Lang_SystemVersion = new Zenrilin.Windows.Forms.LocalizableString();
			this.Lang_BootMode = new Zenrilin.Windows.Forms.LocalizableString();
			this.Lang_Memory = new Zenrilin.Windows.Forms.LocalizableString();
			this.Lang_ExceptionMessage = new Zenrilin.Windows.Forms.LocalizableString();
			this.Lang_ExceptionFull = new Zenrilin.Windows.Forms.LocalizableString();
			this.Lang_ReportParameters = new Zenrilin.Windows.Forms.LocalizableString();
			this.Lang_UserDescription = new Zenrilin.Windows.Forms.LocalizableString();
			this.panel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			this.panel2.SuspendLayout();
			this.panel4.SuspendLayout();
			this.SuspendLayout();
			// 
			// reportButton
			// 
			resources.ApplyResources(this.reportButton, "reportButton");
			this.reportButton.Name = "reportButton";
			this.reportButton.Click += new System.EventHandler(this.ButtonClick);
			// 
			// continueButton
			// 
			resources.ApplyResources(this.continueButton, "continueButton");
			this.continueButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.continueButton.Name = "continueButton";
			this.continueButton.Click += new System.EventHandler(this.continueButton_Click);
			// 
			// label
			// 
			resources.ApplyResources(this.label, "label");
			this.label.Name = "label";
			// 
			// textBoxExceptionMessage
			// 
			resources.ApplyResources(this.textBoxExceptionMessage, "textBoxExceptionMessage");
			this.textBoxExceptionMessage.Name = "textBoxExceptionMessage";
			this.textBoxExceptionMessage.ReadOnly = true;
			this.textBoxExceptionMessage.TabStop = false;
			// 
			// panel1
			// 
			resources.ApplyResources(this.panel1, "panel1");
			this.panel1.BackColor = System.Drawing.Color.White;
			this.panel1.Controls.Add(this.pictureBox1);
			this.panel1.Controls.Add(this.label);
			this.panel1.Name = "panel1";
			// 
			// pictureBox1
			// 
			resources.ApplyResources(this.pictureBox1, "pictureBox1");
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.TabStop = false;
			// 
			// btn_Details
			// 
			resources.ApplyResources(this.btn_Details, "btn_Details");
			this.btn_Details.Name = "btn_Details";
			this.btn_Details.Click += new System.EventHandler(this.btn_Details_Click);
			// 
			// includeSysInfoCheckBox
			// 
			resources.ApplyResources(this.includeSysInfoCheckBox, "includeSysInfoCheckBox");
			this.includeSysInfoCheckBox.Checked = true;
			this.includeSysInfoCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
			this.includeSysInfoCheckBox.Name = "includeSysInfoCheckBox";
			this.includeSysInfoCheckBox.CheckedChanged += new System.EventHandler(this.includeSysInfoCheckBox_CheckedChanged);
			// 
			// btn_Cancel
			// 
			resources.ApplyResources(this.btn_Cancel, "btn_Cancel");
			this.btn_Cancel.DialogResult = System.Windows.Forms.DialogResult.Ignore;
			this.btn_Cancel.Name = "btn_Cancel";
			// 
			// panel2
			// 
			resources.ApplyResources(this.panel2, "panel2");
			this.panel2.Controls.Add(this.textBoxExceptionMessage);
			this.panel2.Name = "panel2";
			// 
			// panel4
			// 
			resources.ApplyResources(this.panel4, "panel4");
			this.panel4.Controls.Add(this.wordWrap);
			this.panel4.Controls.Add(this.includeScreenShot);
			this.panel4.Controls.Add(this.label1);
			this.panel4.Controls.Add(this.btn_Details);
			this.panel4.Controls.Add(this.includeSysInfoCheckBox);
			this.panel4.Controls.Add(this.reportButton);
			this.panel4.Controls.Add(this.continueButton);
			this.panel4.Name = "panel4";
			// 
			// wordWrap
			// 
			resources.ApplyResources( this.wordWrap, "wordWrap" );
			this.wordWrap.Checked = true;
			this.wordWrap.CheckState = System.Windows.Forms.CheckState.Checked;
			this.wordWrap.Name = "wordWrap";
			this.wordWrap.CheckedChanged += new System.EventHandler(this.wordWrap_CheckedChanged);
			// 
			// includeScreenShot
			// 
			resources.ApplyResources( this.includeScreenShot, "includeScreenShot" );
			this.includeScreenShot.Checked = true;
			this.includeScreenShot.CheckState = System.Windows.Forms.CheckState.Checked;
			this.includeScreenShot.Name = "includeScreenShot";
			// 
			// label1
			// 
			resources.ApplyResources(this.label1, "label1");
			this.label1.Name = "label1";
			// 
			// localizable
			// 
			this.localizable.Strings.Add(this.Lang_Application);
			this.localizable.Strings.Add(this.Lang_Name);
			this.localizable.Strings.Add(this.Lang_Identifier);
			this.localizable.Strings.Add(this.Lang_Version);
			this.localizable.Strings.Add(this.Lang_SystemInfo);
			this.localizable.Strings.Add(this.Lang_FrameworkVersion);
			this.localizable.Strings.Add(this.Lang_SystemVersion);
			this.localizable.Strings.Add(this.Lang_BootMode);
			this.localizable.Strings.Add(this.Lang_Memory);
			this.localizable.Strings.Add(this.Lang_ExceptionMessage);
			this.localizable.Strings.Add(this.Lang_ExceptionFull);
			this.localizable.Strings.Add(this.Lang_ReportParameters);
			this.localizable.Strings.Add(this.Lang_UserDescription);
			// 
			// Lang_Application
			// 
			resources.ApplyResources(this.Lang_Application, "Lang_Application");
			// 
			// Lang_Name
			// 
			resources.ApplyResources(this.Lang_Name, "Lang_Name");
			// 
			// Lang_Identifier
			// 
			resources.ApplyResources(this.Lang_Identifier, "Lang_Identifier");
			// 
			// Lang_Version
			// 
			resources.ApplyResources(this.Lang_Version, "Lang_Version");
			// 
			// Lang_SystemInfo
			// 
			resources.ApplyResources(this.Lang_SystemInfo, "Lang_SystemInfo");
			// 
			// Lang_FrameworkVersion
			// 
			resources.ApplyResources(this.Lang_FrameworkVersion, "Lang_FrameworkVersion");
			// 
			// Lang_SystemVersion
			// 
			resources.ApplyResources(this.Lang_SystemVersion, "Lang_SystemVersion");
			// 
			// Lang_BootMode
			// 
			resources.ApplyResources(this.Lang_BootMode, "Lang_BootMode");
			// 
			// Lang_Memory
			// 
			resources.ApplyResources(this.Lang_Memory, "Lang_Memory");
			// 
			// Lang_ExceptionMessage
			// 
			resources.ApplyResources(this.Lang_ExceptionMessage, "Lang_ExceptionMessage");
			// 
			// Lang_ExceptionFull
			// 
			resources.ApplyResources(this.Lang_ExceptionFull, "Lang_ExceptionFull");
			// 
			// Lang_ReportParameters
			// 
			resources.ApplyResources(this.Lang_ReportParameters, "Lang_ReportParameters");
			// 
			// Lang_UserDescription
			// 
			resources.ApplyResources(this.Lang_UserDescription, "Lang_UserDescription");
			// 
			// ExceptionBox
			// 
			this.AcceptButton = this.continueButton;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.CancelButton = this.continueButton;
			this.Controls.Add(this.panel2);
			this.Controls.Add(this.panel4);
			this.Controls.Add(this.btn_Cancel);
			this.Controls.Add(this.panel1);
			this.KeyPreview = true;
			this.MinimizeBox = false;
			this.Name = "ExceptionBox";
			this.ShowIcon = false;
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
			this.Load += new System.EventHandler(this.ExceptionBox_Load);
			this.panel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			this.panel2.ResumeLayout(false);
			this.panel2.PerformLayout();
			this.panel4.ResumeLayout(false);
			this.ResumeLayout(false);

		}
	}
}
