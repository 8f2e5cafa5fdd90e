using System;
using System.Windows.Forms;

namespace EasyWeb.Client.Components
{
	/// <summary>
	/// Marker that the HTML and source editors put on the clipboard next to the text they copy, so
	/// that pasting it back into an editor can skip the cleaning of foreign HTML.
	/// </summary>
	[Serializable]
	public class ClipboardRecognizer
	{
		public static bool ContainsEwData()
		{
			try
			{
				return Clipboard.ContainsData(typeof(ClipboardRecognizer).FullName);
			}
			catch
			{
				return false;
			}
		}
	}
}
