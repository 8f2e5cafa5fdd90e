// Stand-in for ICSharpCode.TextEditor (no registry serves it here): the clipboard's edit actions.
namespace ICSharpCode.TextEditor.Actions
{
	using System.Windows.Forms;

	public class Cut : IEditAction
	{
		public void Execute(TextArea textArea)
		{
			if (textArea.ReadOnly || !textArea.SelectionManager.HasSomethingSelected)
				return;
			Clipboard.SetText(textArea.SelectionManager.SelectedText);
			textArea.SelectionManager.RemoveSelectedText();
		}
	}

	public class Copy : IEditAction
	{
		public void Execute(TextArea textArea)
		{
			if (textArea.SelectionManager.HasSomethingSelected)
				Clipboard.SetText(textArea.SelectionManager.SelectedText);
		}
	}

	public class Paste : IEditAction
	{
		public void Execute(TextArea textArea)
		{
			if (textArea.ReadOnly || !Clipboard.ContainsText())
				return;
			textArea.InsertString(Clipboard.GetText());
		}
	}
}
