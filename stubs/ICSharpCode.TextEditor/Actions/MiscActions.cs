// Stand-in for ICSharpCode.TextEditor (no registry serves it here): undo, redo and select-all actions.
namespace ICSharpCode.TextEditor.Actions
{
	public class Undo : IEditAction
	{
		public void Execute(TextArea textArea)
		{
			textArea.MotherTextEditorControl.Undo();
		}
	}

	public class Redo : IEditAction
	{
		public void Execute(TextArea textArea)
		{
			textArea.MotherTextEditorControl.Redo();
		}
	}

	public class SelectWholeDocument : IEditAction
	{
		public void Execute(TextArea textArea)
		{
			TextLocation end = textArea.Document.OffsetToPosition(textArea.Document.TextLength);
			textArea.Caret.Position = end;
			textArea.SelectionManager.SetSelection(new TextLocation(0, 0), end);
		}
	}
}
