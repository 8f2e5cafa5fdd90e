/*
 * Sets up the main MDI form's background, tab title, tab behaviour and icon, and makes the start
 * screen its main work tab. InstanceInit has to run before any FormMain.Instance property is set.
 * The XML argument is not read.
 */
using System.Xml.Linq;
using Tortadex.Application;
using Tortadex.SysMain;
using EasyWeb.Client.ElraLor.Properties;
using EasyWeb.Client.ElraLor.StartScreen;

namespace EasyWeb.Client.ElraLor
{
	public class ConfigHandler : IMainConfigHandler
	{
		public void Configure(XElement aXmlConfig)
		{
			FormMain.InstanceInit();
			FormMain.Instance.MdiBackgroundImage = ResourcesIcarusRelated.background;
			FormMain.Instance.MdiBackgroundColor = System.Drawing.ColorTranslator.FromHtml("#BDBDBD");
			FormMain.Instance.MdiTabTitle = Properties.Resources.ConfigHandler_Configure_Plocha;
			FormMain.Instance.TabsShow = true;
			FormMain.Instance.MainWorkTabType = typeof(WorkTabStartScreen);
			FormMain.Instance.MdiTabOnDemandOnly = true;
			FormMain.Instance.Icon = ResourcesIcarusRelated.icon;
		}
	}
}
