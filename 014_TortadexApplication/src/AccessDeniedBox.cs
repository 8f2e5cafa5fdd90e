using System.Drawing;

namespace Tortadex.Application
{
	/// <summary>
	/// Tells the user that an action was refused for lack of rights.
	/// </summary>
	public class AccessDeniedBox : UserMessageBox
	{
		private const string cCaption = "Access denied";

		public AccessDeniedBox(string aMessage, string aDetailText)
			: base(aMessage, aDetailText, SystemIcons.Warning, cCaption)
		{
		}
	}
}
