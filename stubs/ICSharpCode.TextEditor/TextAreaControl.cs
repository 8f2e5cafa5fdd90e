// Stand-in for ICSharpCode.TextEditor (no registry serves it here): the panel that holds a text area.
namespace ICSharpCode.TextEditor
{
	using System.Windows.Forms;
	using ICSharpCode.TextEditor.Document;

	/// <summary>
	/// The view of a <see cref="TextEditorControl"/>: a panel filled by its <see cref="TextArea"/>.
	/// </summary>
	public class TextAreaControl : Panel
	{
		readonly TextArea textArea;

		public TextAreaControl(TextEditorControl motherTextEditorControl)
		{
			textArea = new TextArea(motherTextEditorControl);
			textArea.Dock = DockStyle.Fill;
			Controls.Add(textArea);
		}

		public TextArea TextArea
		{
			get { return textArea; }
		}

		public SelectionManager SelectionManager
		{
			get { return textArea.SelectionManager; }
		}

		public IDocument Document
		{
			get { return textArea.Document; }
		}
	}
}
