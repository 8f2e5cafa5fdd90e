namespace EasyWeb.Client.ElraLor.StartScreen
{
	partial class WorkTabStartScreen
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WorkTabStartScreen));
			this.panel2 = new System.Windows.Forms.Panel();
			this.label2 = new System.Windows.Forms.Label();
			this.panel1 = new System.Windows.Forms.Panel();
			this.simpleButton1 = new DevExpress.XtraEditors.SimpleButton();
			this.btn_News = new DevExpress.XtraEditors.SimpleButton();
			// the WPF StartScreen is hosted through StartScreenView, which leaves it out where WPF can't load (Mono)
			this.elementHost2 = new System.Windows.Forms.Panel();
			this.startScreen = new StartScreenView();
			this.panel2.SuspendLayout();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// panel2
			// 
			this.panel2.BackColor = System.Drawing.Color.White;
			this.panel2.Controls.Add(this.label2);
			this.panel2.Controls.Add(this.panel1);
			resources.ApplyResources(this.panel2, "panel2");
			this.panel2.Name = "panel2";
			// 
			// label2
			// 
			this.label2.BackColor = System.Drawing.Color.WhiteSmoke;
			resources.ApplyResources(this.label2, "label2");
			this.label2.Name = "label2";
			// 
			// panel1
			// 
			resources.ApplyResources(this.panel1, "panel1");
			this.panel1.Controls.Add(this.simpleButton1);
			this.panel1.Controls.Add(this.btn_News);
			this.panel1.Name = "panel1";
			// 
			// simpleButton1
			// 
			this.simpleButton1.AllowFocus = false;
			this.simpleButton1.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.False;
			this.simpleButton1.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("simpleButton1.Appearance.BackColor")));
			this.simpleButton1.Appearance.BackColor2 = ((System.Drawing.Color)(resources.GetObject("simpleButton1.Appearance.BackColor2")));
			this.simpleButton1.Appearance.Options.UseBackColor = true;
			resources.ApplyResources(this.simpleButton1, "simpleButton1");
			this.simpleButton1.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
			this.simpleButton1.Cursor = System.Windows.Forms.Cursors.Hand;
			this.simpleButton1.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
			this.simpleButton1.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
			this.simpleButton1.Name = "simpleButton1";
			this.simpleButton1.Click += new System.EventHandler(this.simpleButton1_Click);
			// 
			// btn_News
			// 
			this.btn_News.AllowFocus = false;
			this.btn_News.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.False;
			this.btn_News.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("btn_News.Appearance.BackColor")));
			this.btn_News.Appearance.BackColor2 = ((System.Drawing.Color)(resources.GetObject("btn_News.Appearance.BackColor2")));
			this.btn_News.Appearance.Options.UseBackColor = true;
			resources.ApplyResources(this.btn_News, "btn_News");
			this.btn_News.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
			this.btn_News.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btn_News.Image = global::EasyWeb.Client.ElraLor.Properties.Resources.info16;
			this.btn_News.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
			this.btn_News.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
			this.btn_News.Name = "btn_News";
			this.btn_News.Click += new System.EventHandler(this.btn_News_Click);
			// 
			// elementHost2
			// 
			resources.ApplyResources(this.elementHost2, "elementHost2");
			this.elementHost2.Name = "elementHost2";
			this.startScreen.HostIn(this.elementHost2);
			// 
			// WorkTabStartScreen
			// 
			this.Controls.Add(this.elementHost2);
			this.Controls.Add(this.panel2);
			this.Name = "WorkTabStartScreen";
			resources.ApplyResources(this, "$this");
			this.OnStateRead += new Tortadex.Application.OnStateReadHandler(this.WorkTabStartScreen_OnStateRead);
			this.OnStateWrite += new Tortadex.Application.OnStateWriteHandler(this.WorkTabStartScreen_OnStateWrite);
			this.Load += new System.EventHandler(this.WorkTab_StartScreen_Load);
			this.panel2.ResumeLayout(false);
			this.panel2.PerformLayout();
			this.panel1.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Panel elementHost2;
		private StartScreenView startScreen;
		private System.Windows.Forms.Panel panel1;
		private DevExpress.XtraEditors.SimpleButton btn_News;
		private DevExpress.XtraEditors.SimpleButton simpleButton1;
	}
}
