/*
 * Shows a single-instance work tab whose only control is a browser displaying a statistics page.
 * On load it asks the module's query provider to run "get_stats_url", reads the "url" entry from
 * the returned parameters and navigates the browser there. The designer-built ModuleIndex supplies
 * that provider, so the call depends on its shared connection.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Zenrilin;
using Zenrilin.Windows.Forms;
using Tortadex.SharedItems;
using Tortadex.CentaurClient;
using Centaur.Client;
using Tortadex.Application;
using WelvaVan.Client.HostingEnvironment.Properties;

namespace WelvaVan.Client.HostingEnvironment
{
	[PluginForm(Singleton = true)]
	[PluginActionIcon("icon_http_stats", typeof(Resources), MainIcon = true)]
	[PluginActionIcon("png48_http_stats", typeof(Resources))]
	[PluginActionServerAttribute("{D91595C3-41F5-44e5-A093-4D675FEF9417}")]
	public class WorkTab_Statistics : ExecuteWorkTab
	{
		private IContainer components;
		private ModuleIndex moduleIndex;
		private WebBrowser webBrowser1;

		public WorkTab_Statistics()
		{
			InitializeComponent();
		}

		public override string TabName
		{
			get { return Resources.WorkTab_Statistics_TabName; }
		}

		public override string TabNameFull
		{
			get { return Resources.WorkTab_Statistics_TabNameFull; }
		}

		private void WorkTab_Statistics_Load(object sender, EventArgs e)
		{
			// Skipped in design mode so the server call never runs while the form is open in a
			// designer.
			if (!TortadexApplication.DesignMode)
			{
				LoadScreenItems();
			}
		}


		private void LoadScreenItems()
		{
			var result = moduleIndex.QxModule.ExecuteParams("get_stats_url");
			// Convert.ToString turns a null entry into an empty string instead of throwing.
			var url = Convert.ToString(result.Params["url"]);
			webBrowser1.Navigate(url);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(WorkTab_Statistics));
			this.moduleIndex = new ModuleIndex();
			this.webBrowser1 = new WebBrowser();
			this.SuspendLayout();
			// 
			// webBrowser1
			// 
			resources.ApplyResources(this.webBrowser1, "webBrowser1");
			this.webBrowser1.IsWebBrowserContextMenuEnabled = false;
			this.webBrowser1.Name = "webBrowser1";
			this.webBrowser1.ScriptErrorsSuppressed = true;
			// 
			// WorkTab_Statistics
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = AutoScaleMode.Dpi;
			this.Controls.Add(this.webBrowser1);
			this.Name = "WorkTab_Statistics";
			this.Load += new EventHandler(this.WorkTab_Statistics_Load);
			this.ResumeLayout(false);
		}
	}
}
