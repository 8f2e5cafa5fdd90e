/*
 * Declares the popup-menu callback for HTML element path items and the editor kinds; Full and
 * Normal both have the value 0, so they are equal to Complex.
 */
using System.Windows.Forms;
using EasyWeb.Client.Components.Edits;
using Zenrilin;
using Zenrilin.Windows.Forms;
using Zenrilin.Windows.Forms.Html.HtmlEditor;
using DevExpress.XtraEditors;
using Zenrilin.Data;
using Centaur.Data;
using EasyWeb.Client.Components.CustomFields;

namespace EasyWeb.Client.Components.HtmlEditor
{
	public delegate void HtmlElementPathItemPopupMenuConstructHandler(PopupMenuItems aMenuItems, HtmlElementPathItemInfo aHtmlElementPathItemInfo);

	public enum HtmlEditorKind
	{
		Complex = 0,
		LongText = 1,
		SmallText = 2,
		// older name of the full editor (010's static content component)
		Full = Complex,
		Normal = Complex
	}
}
