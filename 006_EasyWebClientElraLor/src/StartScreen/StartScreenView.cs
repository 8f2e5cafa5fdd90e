using System;
using System.Windows.Forms;
using System.Windows.Forms.Integration;
using Tortadex.Application;

namespace EasyWeb.Client.ElraLor.StartScreen
{
	/// <summary>
	/// The WinForms side of the WPF <see cref="StartScreen"/> that <see cref="WorkTabStartScreen"/> holds: it hosts
	/// the WPF control in an ElementHost and hands the tab's calls on to it. No field or signature here names a WPF
	/// type, and every WPF call sits in its own method, so the tab loads and shows its WinForms part where
	/// PresentationFramework can't load (Mono): hosting is then logged and passed, the values the tab sets are kept
	/// here, and the WPF calls are left out.
	/// </summary>
	internal class StartScreenView
	{
		/// <summary>The hosted StartScreen; null where WPF can't load.</summary>
		private object _StartScreen;

		private string _UserName;
		private string _UserLevel;
		private string _ProjectName;
		private bool _NewsPanelVisible = true;

		/// <summary>
		/// Puts the WPF start screen, filling an ElementHost, into <paramref name="host"/>.
		/// </summary>
		public void HostIn(Control host)
		{
			try
			{
				_StartScreen = CreateHosted(host);
			}
			catch (Exception ex)
			{
				Logger.Write(LogLevel.Warn, "Start screen: WPF not available, the WPF part of the start screen (StartScreen.xaml) is left out.", ex);
			}
		}

		private static object CreateHosted(Control host)
		{
			var startScreen = new StartScreen();
			var elementHost = new ElementHost();
			elementHost.Dock = DockStyle.Fill;
			elementHost.Name = "elementHostStartScreen";
			elementHost.Child = startScreen;
			host.Controls.Add(elementHost);
			return startScreen;
		}

		/// <summary>True when the WPF start screen is hosted.</summary>
		public bool Hosted => _StartScreen != null;

		public void InitView(bool defaultDpi)
		{
			if (Hosted) WpfInitView(defaultDpi);
		}

		public String UserName
		{
			get => _UserName;
			set
			{
				_UserName = value;
				if (Hosted) WpfSetUserName(value);
			}
		}

		public String UserLevel
		{
			get => _UserLevel;
			set
			{
				_UserLevel = value;
				if (Hosted) WpfSetUserLevel(value);
			}
		}

		public String ProjectName
		{
			get => _ProjectName;
			set
			{
				_ProjectName = value;
				if (Hosted) WpfSetProjectName(value);
			}
		}

		public bool NewsPanelVisible => Hosted ? WpfNewsPanelVisible() : _NewsPanelVisible;

		/// <summary>The news feed address the WPF start screen builds in LoadData; null while it is not hosted.</summary>
		internal string NewsFeedUrl => Hosted ? WpfNewsFeedUrl() : null;

		/// <summary>
		/// The start panels and the news feed are WPF content; without WPF there is nothing to load.
		/// </summary>
		public void LoadData()
		{
			if (Hosted) WpfLoadData();
		}

		public void SetNewsPanelVisibility(bool visible)
		{
			_NewsPanelVisible = visible;
			if (Hosted) WpfSetNewsPanelVisibility(visible);
		}

		public void SwitchNewsPanelVisibility()
		{
			_NewsPanelVisible = !NewsPanelVisible;
			if (Hosted) WpfSwitchNewsPanelVisibility();
		}

		#region the WPF calls

		private void WpfInitView(bool defaultDpi) => ((StartScreen)_StartScreen).InitView(defaultDpi);
		private void WpfSetUserName(string value) => ((StartScreen)_StartScreen).UserName = value;
		private void WpfSetUserLevel(string value) => ((StartScreen)_StartScreen).UserLevel = value;
		private void WpfSetProjectName(string value) => ((StartScreen)_StartScreen).ProjectName = value;
		private bool WpfNewsPanelVisible() => ((StartScreen)_StartScreen).NewsPanelVisible;
		private string WpfNewsFeedUrl() => ((StartScreen)_StartScreen).NewsFeedUrl;
		private void WpfLoadData() => ((StartScreen)_StartScreen).LoadData();
		private void WpfSetNewsPanelVisibility(bool visible) => ((StartScreen)_StartScreen).SetNewsPanelVisibility(visible);
		private void WpfSwitchNewsPanelVisibility() => ((StartScreen)_StartScreen).SwitchNewsPanelVisibility();

		#endregion
	}
}
