using Zenrilin.Windows.Forms.Html.HtmlEditor;

namespace EasyWeb.Client.Components.HtmlEditor
{
	/// <summary>
	/// Where the selection of an HTML editor is: the elements that enclose it (outermost first, as
	/// the editor lists them), its text range and its HTML. The editor's interactions read it to
	/// decide on menus, path items and double-clicks.
	/// </summary>
	public class HtmlSelectionInfo
	{
		public HtmlSelectionInfo(IHTMLElement[] aAncestors, IHTMLTxtRange aTextRange, string aSelectedHtml)
		{
			Ancestors = aAncestors ?? new IHTMLElement[0];
			TextRange = aTextRange;
			SelectedHtml = aSelectedHtml ?? string.Empty;
		}

		public IHTMLElement[] Ancestors { get; private set; }
		public IHTMLTxtRange TextRange { get; private set; }
		public string SelectedHtml { get; private set; }
	}
}
