// Stand-in for ICSharpCode.TextEditor (no registry serves it here): the caret of a text area.
namespace ICSharpCode.TextEditor
{
	/// <summary>
	/// The caret of a <see cref="TextArea"/>. Without a selection it is the text box's own caret.
	/// A text box cannot show a caret apart from its selection, so while something is selected the
	/// position set here is kept beside the selection (at one of its ends, else at its end) and the
	/// selection stays as it is, as in the library this stands in for.
	/// </summary>
	public class Caret
	{
		readonly TextArea textArea;
		int offset;

		public Caret(TextArea textArea)
		{
			this.textArea = textArea;
		}

		/// <summary>
		/// The caret's offset in the document.
		/// </summary>
		public int Offset
		{
			get
			{
				int selectionStart = textArea.SelectionStart;
				int selectionLength = textArea.SelectedTextLength;
				if (selectionLength == 0)
					return selectionStart;
				if (offset == selectionStart || offset == selectionStart + selectionLength)
					return offset;
				return selectionStart + selectionLength;
			}
		}

		public TextLocation Position
		{
			get { return textArea.Document.OffsetToPosition(Offset); }
			set
			{
				offset = textArea.Document.PositionToOffset(value);
				if (textArea.SelectedTextLength == 0)
					textArea.Select(offset, 0);
				textArea.ScrollToCaret();
			}
		}
	}
}
