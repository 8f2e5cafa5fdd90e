/*
 * Displays HTML in a docked HtmlEditor with composing disabled. Callers load content by URL or raw
 * HTML, and can pass an external object to the page. The BeforeNavigate handler reads FollowLinks
 * before each navigation and can block it.
 */
using System.ComponentModel;
using System.Drawing;

using SystemWF = System.Windows.Forms;
using ZenrilinHtml = Zenrilin.Windows.Forms.Html.HtmlEditor;

namespace EasyWeb.Client.Components.HtmlView
{
	public partial class HtmlViewControl2 : System.Windows.Forms.UserControl
	{
		bool _FollowLinks = true;
		
		public HtmlViewControl2()
		{
			InitializeComponent();
			// The subscription must follow InitializeComponent, because htmlView is null until
			// that call creates it.
			htmlView.BeforeNavigate += new Zenrilin.Windows.Forms.Html.HtmlEditor.BeforeNavigateEventHandler(htmlView_BeforeNavigate);
		}

		void htmlView_BeforeNavigate(object s, ZenrilinHtml.BeforeNavigateEventArgs e)
		{
			// While FollowLinks is false, every navigation the editor reports through this event
			// is cancelled.
			if (!this.FollowLinks)
				e.Cancel = true;
		}

		public void Navigate(string aUrl)
		{
			htmlView.OpenLinksInNewWindow = false;
			htmlView.LoadUrl(aUrl);
		}
		
		public void SetContentHtml(string aHtml)
		{
			this.htmlView.LoadDocument(aHtml);
		}
		
		[Browsable(false)]
		public object ExternalObject
		{
			get { return htmlView.GetExternal(); }
			set { htmlView.SetExternalObject(value); }
		}
		
		public void ReloadUrl()
		{
			// Reloads by reading the current document's URL and loading that address again.
			string url = htmlView.HtmlDocument2.GetURL();
			htmlView.LoadUrl(url);
		}
		
		[Category("EasyWeb"),DefaultValue(true)]
		public bool FollowLinks
		{
			get { return _FollowLinks; }
			set { _FollowLinks = value; }
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null)) 
				components.Dispose();
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
            this.htmlView = new Zenrilin.Windows.Forms.Html.HtmlEditor.HtmlEditor();
            this.SuspendLayout();
            // 
            // htmlView
            // 
            this.htmlView.DefaultComposeSettings.BackColor = System.Drawing.Color.White;
            this.htmlView.DefaultComposeSettings.DefaultFont = new System.Drawing.Font("Arial", 10F);
            this.htmlView.DefaultComposeSettings.Enabled = false;
            this.htmlView.DefaultComposeSettings.ForeColor = System.Drawing.Color.Black;
            this.htmlView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.htmlView.DocumentEncoding = Zenrilin.Windows.Forms.Html.HtmlEditor.EncodingType.Utf8;
            this.htmlView.IsActivationEnabled = false;
            this.htmlView.Location = new System.Drawing.Point(0, 0);
            this.htmlView.Name = "htmlView";
            this.htmlView.SelectionAlignment = System.Windows.Forms.HorizontalAlignment.Left;
            this.htmlView.SelectionBackColor = System.Drawing.Color.Empty;
            this.htmlView.SelectionBullets = false;
            this.htmlView.SelectionFont = null;
            this.htmlView.SelectionForeColor = System.Drawing.Color.Empty;
            this.htmlView.SelectionNumbering = false;
            this.htmlView.Size = new System.Drawing.Size(380, 312);
            this.htmlView.TabIndex = 5;
            // 
            // HtmlViewControl2
            // 
            this.Controls.Add(this.htmlView);
            this.Name = "HtmlViewControl2";
            this.Size = new System.Drawing.Size(380, 312);
            this.ResumeLayout(false);

		}

		#region Component Designer generated code


		private System.ComponentModel.IContainer components;
        private Zenrilin.Windows.Forms.Html.HtmlEditor.HtmlEditor htmlView;
		#endregion
	}
}
