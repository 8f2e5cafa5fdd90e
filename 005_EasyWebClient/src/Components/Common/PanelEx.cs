/*
 * Panel that redraws on every resize and adds the composited extended window style in CreateParams
 * to reduce flicker.
 */
using System.Windows.Forms;

namespace EasyWeb.Client.Components.Common
{

	/// <summary>
	/// Double buffered panel.
	/// </summary>
	public class PanelEx : Panel
	{
		public PanelEx()
		{ ResizeRedraw = true; }

		protected override CreateParams CreateParams
		{
			get
			{
				CreateParams cp = base.CreateParams;
				cp.ExStyle |= 0x02000000;
				// WS_EX_COMPOSITED
				return cp;
			}
		}
	}
}
