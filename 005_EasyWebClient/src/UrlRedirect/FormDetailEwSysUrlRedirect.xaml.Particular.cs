using Tortadex.Application.DetailEditors;
using Tortadex.Application.Localization;
using Hyperion.Schema;
using System.Windows.Controls;
using System.Windows;
using EasyWebScheme;
using Tortadex.Application.DataBrowser;
using Icarus;

namespace EasyWeb.Client.UrlRedirect
{
	public partial class FormDetailEwSysUrlRedirect : FormDetail
	{
	}
}
