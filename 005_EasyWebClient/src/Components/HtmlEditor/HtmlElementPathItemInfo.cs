using Zenrilin.Windows.Forms;
using Zenrilin.Windows.Forms.Html.HtmlEditor;

namespace EasyWeb.Client.Components.HtmlEditor
{
	/// <summary>
	/// How an editor interaction wants one element of the element path shown: its name, detail and
	/// tooltip, whether it has a drop-down of commands (filled through PopupMenuConstruct), whether
	/// the path goes on past it, and its priority against the other interactions.
	/// </summary>
	public class HtmlElementPathItemInfo
	{
		public HtmlElementPathItemInfo()
		{
			ContinuePath = true;
		}

		public IHTMLElement Element { get; set; }
		public string NameDisplay { get; set; }
		public string DetailDisplay { get; set; }
		public string ToolTip { get; set; }
		public bool HasCommands { get; set; }
		public bool ContinuePath { get; set; }
		public int Priority { get; set; }

		public event HtmlElementPathItemPopupMenuConstructHandler PopupMenuConstruct;

		public void ConstructPopupMenu(PopupMenuItems aMenuItems)
		{
			if (PopupMenuConstruct != null)
				PopupMenuConstruct(aMenuItems, this);
		}
	}
}
