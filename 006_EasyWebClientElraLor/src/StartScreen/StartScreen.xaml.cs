/*
 * Code-behind for a WPF start screen that shows the user name, user level and project name, plus a
 * right-hand news panel hosting a web browser. LoadData builds the content panels, composes the
 * news-feed URL from the current property values and navigates to it, so those properties need to
 * be set first. The panel is hidden by collapsing its grid column to zero width and is restored to
 * the width captured at construction. When it becomes visible again, the feed reloads. Link clicks
 * inside the feed page are cancelled, and qualifying links go to Process.Start instead.
 */
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Tortadex.Application;
using Tortadex.SharedItems.StartScreen;
using System.Windows.Forms;
using EasyWeb.Client.ElraLor.Properties;
using Tortadex.CentaurClient;
using System.Diagnostics;
using Zenrilin.Web;

namespace EasyWeb.Client.ElraLor.StartScreen
{
	/// <summary>
	/// Interaction logic for StartScreen.xaml
	/// </summary>
	public partial class StartScreen
	{
		private readonly GridLength _NewsPanelWidthOriginal;

		public StartScreen()
		{
			InitializeComponent();
			// This is read after InitializeComponent so that SetNewsPanelVisibility(true) can
			// restore the designed width after the column was set to zero.
			this._NewsPanelWidthOriginal = this.column1Definition.Width;
		}
		/// <summary>
		/// Inicializace pohledu podle Dpi
		/// </summary>
		/// <param name="defaultDpi">Štandardní Dpi True/False</param>
		public void InitView(bool defaultDpi)
		{
			if (defaultDpi)
			{
				this.imageLogoDefaultDpi.Visibility = Visibility.Visible;
			}
			else
			{
				// At non-standard DPI, the top panel moves 10 units left and its other margins
				// stay unchanged.
				this.panelTop.Margin = new Thickness(panelTop.Margin.Left - 10, panelTop.Margin.Top, panelTop.Margin.Right, panelTop.Margin.Bottom);
				this.imageLogoNoStandardDpi.Visibility = Visibility.Visible;
			}
		}

		public String UserName
		{
			get
			{
				return this.textUserName.Text;
			}
			set
			{
				this.textUserName.Text = value;
			}
		}

		public String UserLevel
		{
			get
			{
				return this.textUserLevel.Text;
			}
			set
			{
				this.textUserLevel.Text = value;
			}
		}

		private string _ProjectName;
		public String ProjectName
		{
			get => _ProjectName;
			set
			{
				// The raw value is stored, so the getter returns null or empty exactly as given.
				// Only the displayed text falls back to a resource caption and is upper-cased. For
				// example, assigning null shows the upper-cased caption while ProjectName stays
				// null, which the work tab relies on when deciding whether to prefix the window
				// title.
				_ProjectName = value;
				var projectName = value;
				if (String.IsNullOrEmpty(projectName))
				{
					projectName = Properties.Resources.StartScreen_AccessLevel_Caption_NewProjectName;
				}
				projectName = projectName.ToUpper();
				this.textProjectName.Text = projectName;
			}
		}

		public bool NewsPanelVisible
		{
			// Only the panel's Visibility is checked, not the column width.
			get => this.panelRight.Visibility == Visibility.Visible;
		}

		public void LoadData()
		{
			StartScreenHelper.ConstructStartScreenPanels(this.panelRootContent);
			// The URL is recomposed before each navigation, so the reload handler picks up any
			// changed user or project values.
			this.InitNewsFeedView();
			webBrowserNewsFeed.Navigate(this.NewsFeedUrl);
		}

		internal string NewsFeedUrl { get; private set; }

		private void InitNewsFeedView()
		{
			string appIdentifier = System.Convert.ToString(TortadexApplication.GetApplicationInfoParam("EasyWeb.AppIdentifier"));

			string currentUrlDomain = null;
			// Any failure while reading or parsing the Centaur web base URL leaves the domain null
			// instead of stopping the feed from loading.
			try
			{
				currentUrlDomain = new Uri(CentaurProvider.Instance.CentaurConnection.CentaurWebUrlBase).Host;
			}
			catch
			{
			}

			// Each query value is URL-encoded. The work tab appends &Version=x to this URL, so the
			// URL has to keep ending in a query string.
			NewsFeedUrl =
				$"http://news.example/pages/EasyWebDashboardNewsFeed.aspx?AppIdentifier={HttpUtility.UrlEncode(appIdentifier)}&ProjectName={HttpUtility.UrlEncode(ProjectName)}&UserLevel={HttpUtility.UrlEncode(UserLevel)}&UserName={HttpUtility.UrlEncode(UserName)}&Domain={HttpUtility.UrlEncode(currentUrlDomain)}";
		}
		
		private void ReloadMouseDown(object sender, MouseButtonEventArgs e)
		{
			this.LoadData();
		}

		public void SetNewsPanelVisibility(bool visible)
		{
			if (visible)
			{
				this.column1Definition.Width = _NewsPanelWidthOriginal;
				this.panelRight.Visibility = Visibility.Visible;
			}
			else
			{
				// Both the column width and Visibility change here. NewsPanelVisible and
				// SwitchNewsPanelVisibility look only at Visibility.
				this.column1Definition.Width = new GridLength(0);
				this.panelRight.Visibility = Visibility.Collapsed;
			}
		}

		public void SwitchNewsPanelVisibility()
		{
			if (this.panelRight.Visibility == Visibility.Visible)
			{
				SetNewsPanelVisibility(false);
			}
			else
			{
				SetNewsPanelVisibility(true);
			}
		}

		/// <summary>
		/// Při dokončení načtení Internet dokument v webovém prohlížeči
		/// </summary>
		private void WebBrowser_OnDocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
		{
			if (this.webBrowserNewsFeed.Document != null)
			{
				// Handlers are attached after every completed load, because each navigation yields
				// a document with its own link elements.
				for (int i = 0; i < webBrowserNewsFeed.Document.Links.Count; i++)
				{
					webBrowserNewsFeed.Document.Links[i].Click += new HtmlElementEventHandler(LinkClick);
				}
			}
		}
		/// <summary>
		/// Kliknutí na odkaz v providých panelu.
		/// </summary>
		private void LinkClick(object sender, HtmlElementEventArgs e)
		{
			// Setting ReturnValue to false cancels the in-page navigation for every link. Only
			// links with target "_new" and an absolute http or https address are then handed to
			// Process.Start, which opens them with the system's default handler.
			e.ReturnValue = false;
			HtmlElement element = (HtmlElement)sender;
			string t = element.GetAttribute("target");
			if ("_new" == t
				&& Uri.TryCreate(element.GetAttribute("href"), UriKind.Absolute, out Uri link)
				&& (link.Scheme == Uri.UriSchemeHttp || link.Scheme == Uri.UriSchemeHttps))
			{
				Process.Start(link.AbsoluteUri);
			}
		}

		private void WebBrowser_OnNewWindow(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Any new window the page tries to open is refused.
			e.Cancel = true;
		}

		private void ScrollViewer_OnScrollChanged(object sender, ScrollChangedEventArgs e)
		{
			// The right margin is 10 when the vertical scrollbar shows. It is 0 when the scrollbar
			// is hidden but the news panel is visible, and 10 otherwise.
			this.panelRootContent.Margin = new Thickness(10, 10,
				(this.scrollViever.ComputedVerticalScrollBarVisibility == Visibility.Visible) ? 10 : (this.panelRight.Visibility == Visibility.Visible) ? 0 : 10, 10);
		}

		private void panelRight_OnIsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
		{
			// obnova newsfeedu v případě, že se panel stane viditelným
			if ((bool)e.NewValue)
			{
				// This reuses the URL from the last LoadData call without recomposing it.
				this.webBrowserNewsFeed.Navigate(this.NewsFeedUrl);
			}
		}

		private void UserConfigurationImageMouseUp(object sender, MouseButtonEventArgs e)
		{
			TortadexApplication.ExecuteAction("{3FD93861-FB05-4C32-8BE8-15C011603C17}");
		}
	}
}
