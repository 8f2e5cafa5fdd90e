using System.Windows.Forms;
using EasyWeb.Client.Components.TextEditor;

namespace EasyWeb.Client.Forms.EwTexts
{
	//---------------------------------------------------------------------
	/// <summary>
	/// Editor of a web text of any type other than "html" and "email": the text as it is.
	/// </summary>
	public class UcTextTypeEditorPlain : UserControl, ITextTypeEditor
	{
		private readonly TextEditorControl textEditor;

		public UcTextTypeEditorPlain()
		{
			textEditor = new TextEditorControl();
			textEditor.BeginInit();
			textEditor.Dock = DockStyle.Fill;
			textEditor.Name = "textEditor";
			textEditor.EndInit();

			Controls.Add( textEditor );
			Name = "UcTextTypeEditorPlain";
		}

		public string Content
		{
			get { return textEditor.Content; }
			set { textEditor.Content = value ?? string.Empty; }
		}
	}
	//---------------------------------------------------------------------
}
