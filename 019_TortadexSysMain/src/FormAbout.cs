/*
 * About box showing the full application version. The version text is set after
 * InitializeComponent, so it replaces the resource text. Clicking the blue hand-cursor label opens
 * a web page through the shell, and the close button carries DialogResult.Cancel.
 */
namespace Tortadex.SysMain
{
    using System;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Drawing;
    using System.Windows.Forms;

    public class FormAbout : Form
    {
        private IContainer components;
        private Button buttonClose;
        private Label label2;
        private Label labelAppName;
        private Label labelVersion;

        public FormAbout()
        {
            this.InitializeComponent();
            this.labelVersion.Text = "Version " + Global.ApplicationVersionFullText;
        }

        private void label2_Click(object sender, EventArgs e)
        {
            Process.Start("http://www.app-homepage.example/");
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FormAbout));
            this.buttonClose = new Button();
            this.labelAppName = new Label();
            this.label2 = new Label();
            this.labelVersion = new Label();
            base.SuspendLayout();
            resources.ApplyResources(this.buttonClose, "buttonClose");
            this.buttonClose.DialogResult = DialogResult.Cancel;
            this.buttonClose.Name = "buttonClose";
            resources.ApplyResources(this.labelAppName, "labelAppName");
            this.labelAppName.Name = "labelAppName";
            this.label2.Cursor = Cursors.Hand;
            resources.ApplyResources(this.label2, "label2");
            this.label2.ForeColor = Color.Blue;
            this.label2.Name = "label2";
            this.label2.Click += new EventHandler(this.label2_Click);
            this.labelVersion.ForeColor = Color.Black;
            resources.ApplyResources(this.labelVersion, "labelVersion");
            this.labelVersion.Name = "labelVersion";
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.ControlBox = false;
            base.Controls.Add(this.label2);
            base.Controls.Add(this.labelVersion);
            base.Controls.Add(this.labelAppName);
            base.Controls.Add(this.buttonClose);
            base.FormBorderStyle = FormBorderStyle.FixedSingle;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "FormAbout";
            base.ShowInTaskbar = false;
            base.ResumeLayout(false);
        }
    }
}
