using Hyperion.Schema;
using System.Windows.Controls;
using Tortadex.Application.DetailEditors;
using Hyperion;

namespace EasyWeb.Client.UrlRedirect
{
	/// <summary>
	///  Interaction logic for the cross-platform detail.
	/// </summary>
	[DetailEditor("ew_system:EwSysUrlRedirect")]
	public partial class FormDetailEwSysUrlRedirect : FormDetail
	{
		#region Init

		/// <summary>
		///  Constructor.
		/// </summary>
		public FormDetailEwSysUrlRedirect()
		{
			// Builds the XAML-defined form; the DetailEditor attribute binds it to
			// ew_system:EwSysUrlRedirect records.
			InitializeComponent();
		}

		#endregion //Init
	}
}
