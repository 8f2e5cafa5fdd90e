using System.Windows.Forms;
using EasyWeb.Client.Components.HtmlEditor;

namespace EasyWeb.Client.Forms.EwTexts
{
	//---------------------------------------------------------------------
	/// <summary>
	/// Editor of a web text of type "html": the HTML editor with its switch to the source view.
	/// </summary>
	public class UcTextTypeEditorHtml : UserControl, ITextTypeEditor
	{
		private readonly HtmlEditorExplorerCombinedControl htmlEditor;

		public UcTextTypeEditorHtml()
		{
			htmlEditor = new HtmlEditorExplorerCombinedControl();
			htmlEditor.BeginInit();
			htmlEditor.Dock = DockStyle.Fill;
			htmlEditor.Name = "htmlEditor";
			htmlEditor.EndInit();

			Controls.Add( htmlEditor );
			Name = "UcTextTypeEditorHtml";
		}

		/// <summary>
		/// The HTML of the text; reading it takes the editor's content for saving.
		/// </summary>
		public string Content
		{
			get { return htmlEditor.GetContentForSave(); }
			set { htmlEditor.Content = value ?? string.Empty; }
		}
	}
	//---------------------------------------------------------------------
}
