using Tortadex.Application.DetailEditors;
using Hyperion.Schema;
using System.Windows.Controls;
using System.Windows;

namespace EasyWeb.Client.UrlRedirect
{
	public partial class FormDetailEwSysUrlRedirect : FormDetail
	{
	}
}
