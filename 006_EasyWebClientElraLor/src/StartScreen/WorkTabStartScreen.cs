/*
 * A singleton work tab that hosts the start screen, fills in the user, level and project name on
 * load, and decides whether the news panel is shown. Saved state provides whether the panel was
 * shown and the last seen news version. If the panel was hidden, OnStateRead disables btn_News.
 * Load then fetches the current version from the feed URL with &Version=x and shows the panel
 * again when that version differs or the fetch throws. The fetched version is written back on
 * state write. A second button lists client and server culture names.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Tortadex.Application;
using Tortadex.SharedItems.StartScreen;
using Tortadex.CentaurClient;
using Zenrilin;
using EasyWeb.Interfaces;
using EasyWeb.Client.ElraLor.Properties;
using EasyWeb.Client.ElraLor.Resources.Icons;
using Tortadex.SharedItems;
using System.Threading.Tasks;
using System.Text;
using System.Threading;
using System.Net.Http;
using Centaur.Client;

namespace EasyWeb.Client.ElraLor.StartScreen
{
	using Resources = EasyWeb.Client.ElraLor.Properties.Resources;

	[PluginActionServer("{841694E4-D4C8-4b5f-88B9-8D436DFCA018}")]
	[PluginForm(Singleton = true)]
	[PluginActionIcon(nameof(ResourceIcons.icon_home), typeof(ResourceIcons))]
	public partial class WorkTabStartScreen : ExecuteWorkTab
	{
		/// <summary>
		/// This is null until fetched, empty when the request did not finish within 3 seconds or
		/// failed, and otherwise the response body.
		/// </summary>
		string _NewsVersionActual;
		/// <summary>
		/// This defaults to "@" when nothing was saved, so any fetched value, even an empty one,
		/// counts as new.
		/// </summary>
		string _VersionLast;
		/// <summary>
		/// The flag is written on a worker thread and read by the UI click handler, hence volatile.
		/// </summary>
		volatile bool _NewsLoadTaskRunning;

		public WorkTabStartScreen()
		{
			InitializeComponent();
			TortadexApplication.Workbench.SetMainFormTitle(Resources.ApplicatonMainFormTitle);
			var graphics = this.CreateGraphics();
			// Standard DPI means within 1 of 96 on both axes, the same test EasyWebTabCustomRender
			// uses.
			var standardDpi = Math.Abs(graphics.DpiX - 96) < 1 && Math.Abs(graphics.DpiY - 96) < 1;
			this.startScreen.InitView(standardDpi);

			EasyWebTabCustomRender.Init();
		}

		public override String TabName => Resources.WorkTabStartScreen_TabName;

		public override String TabNameFull => Resources.WorkTabStartScreen_TabNameFull;

		private void WorkTab_StartScreen_Load(Object sender, EventArgs e)
		{
			Project.Instance.Objects["barManager_Controller"] = SharedResources.Instance.BarAndDockingControllerMain;
			// Vlastnosti pro pravou stránku
			this.startScreen.UserName = CentaurProvider.Instance.CentaurConnection.UserName;
			this.startScreen.UserLevel = PermsHelper.UserLevelInfo;

			try
			{
				var xp = Project.Instance.XmlProperties;
				// If the property lookup throws, the catch clears ProjectName. The title gets the
				// prefix only when a name exists.
				this.startScreen.ProjectName = xp[@"info/@project_name"];

				if (!String.IsNullOrEmpty(this.startScreen.ProjectName))
				{
					TortadexApplication.Workbench.SetMainFormTitle(Resources.ApplicatonMainFormTitlePrefix + this.startScreen.ProjectName);
				}
			}
			catch
			{
				this.startScreen.ProjectName = null;
			}

			if (!TortadexApplication.DesignMode)
			{
				this.startScreen.LoadData();
			}

			// pokud tlačítko není Enabled, newsfeed je skryt,
			// proto se provede kontrola verze a při nové verzi se newsfeed zobrazí
			if (!this.btn_News.Enabled)
			{
				// HandleNewVersion blocks the UI thread until the fetch returns, which is bounded
				// by the 3-second wait in SetNewsVersionActual.
				HandleNewVersion();
			}
		}

		void SetNewsButton(bool enabled)
		{
			// The "enabled" branch picks the info16_g image and the visible-tooltip format. Both
			// formats receive the news header caption as their argument.
			btn_News.Image = enabled ? Resources.info16_g : Resources.info16;
			btn_News.ToolTip = string.Format(enabled ? Resources.ButtonNewsToolTip_Visible_FormatString : Resources.ButtonNewsToolTip_Hidden_FormatString, Resources.StartScreen_GroupBoxNews_Header);
		}

		private void SetNewsPanelVisibility(bool visible)
		{
			SetNewsButton(visible);
			this.startScreen.SetNewsPanelVisibility(visible);
		}

		private void btn_News_Click(object sender, EventArgs e)
		{
			// A background fetch starts only when the panel is about to be shown, no fetch is
			// running, and no version is known yet, so OnStateWrite has a version to save.
			if (!startScreen.NewsPanelVisible && !_NewsLoadTaskRunning && String.IsNullOrWhiteSpace(_NewsVersionActual))
			{
				Task.Factory.StartNew(() => { SetNewsVersionActual(); });
			}

			// The look is set from the state before toggling. For example, a hidden panel gets the
			// enabled look, and then SwitchNewsPanelVisibility shows the panel.
			SetNewsButton(!startScreen.NewsPanelVisible);
			this.startScreen.SwitchNewsPanelVisibility();
		}

		private void SetNewsVersionActual()
		{
			_NewsLoadTaskRunning = true;
			try
			{
				var act = $"{this.startScreen.NewsFeedUrl}&Version=x";
				var task = new System.Net.Http.HttpClient().GetStringAsync(act);
				// The field is cleared before waiting so that a timeout leaves it empty rather
				// than null. A failed request makes Wait throw, which also leaves it empty, and
				// the finally block still resets the flag.
				_NewsVersionActual = "";
				if (task.Wait(3000))
				{
					_NewsVersionActual = task.Result;
				}
			}
			finally
			{
				_NewsLoadTaskRunning = false;
			}
		}

		private void HandleNewVersion()
		{
			Boolean visible = false;

			try
			{
				Task.Factory.StartNew(() => { SetNewsVersionActual(); }).Wait();

				// For example, a saved "@" and a fetched "3" differ, so the panel shows. A saved
				// "3" and a fetched "3" keep it hidden.
				if (_NewsVersionActual != _VersionLast)
				{
					visible = true;

				}
				this.SetNewsPanelVisibility(visible);

			}
			catch
			{
				// A failure rethrown through Wait, such as a failed request, shows the panel.
				this.SetNewsPanelVisibility(true);
			}
			finally
			{
				// The button is re-enabled so the user can toggle the panel after the check.
				btn_News.Enabled = true;
			}
		}

		private void WorkTabStartScreen_OnStateRead(StateReadWriteEventArgs e)
		{
			btn_News.Visible = true;
			// With no saved state the panel is shown and the button stays enabled, so Load skips
			// the version check.
			var visible = e.StateReadWrite.ReadBool("news", "show", true);
			this.SetNewsPanelVisibility(visible);
			if (!visible)
			{
				btn_News.Enabled = false;
			}
			_VersionLast = e.StateReadWrite.ReadString("news", "version", "@");
		}

		private void WorkTabStartScreen_OnStateWrite(StateReadWriteEventArgs e)
		{
			e.StateReadWrite.Write("news", "show", startScreen.NewsPanelVisible);
			// Only a non-empty version that differs from the saved one is written, so a timed-out
			// fetch keeps the last seen version.
			if (!String.IsNullOrWhiteSpace(_NewsVersionActual) && _NewsVersionActual != _VersionLast)
			{
				e.StateReadWrite.Write("news", "version", _NewsVersionActual);
			}
		}

		private void simpleButton1_Click(object sender, EventArgs e)
		{
			var sb = new StringBuilder();

			sb.AppendLine("CLIENT");
			sb.AppendLine("CurrentCulture:" + Thread.CurrentThread.CurrentCulture.Name);
			sb.AppendLine("CurrentUICulture:" + Thread.CurrentThread.CurrentUICulture.Name);
			sb.AppendLine("");

			sb.AppendLine("SERVER");
			var result = ModuleIndex.GetModuleEasyWeb().Connection.ExecuteParams("ew_system:get_server_cultures");
			sb.AppendLine("CurrentCulture:" + result.Params.GetStringNullable("CurrentCulture", false));
			sb.AppendLine("CurrentUICulture:" + result.Params.GetStringNullable("CurrentUICulture", false));

			MessageBox.Show(sb.ToString(), "Cultures", MessageBoxButtons.OK, MessageBoxIcon.None);
		}
	}
}
