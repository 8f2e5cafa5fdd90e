// Stand-in for ICSharpCode.TextEditor (no registry serves it here): the selection of a text area.
namespace ICSharpCode.TextEditor.Document
{
	using System;
	using System.Collections.Generic;

	/// <summary>
	/// The selection of a text area, which is the text box's own selection: at most one range.
	/// </summary>
	public class SelectionManager
	{
		readonly IDocument document;
		readonly TextArea textArea;
		int lastStart;
		int lastLength;

		public SelectionManager(IDocument document, TextArea textArea)
		{
			this.document = document;
			this.textArea = textArea;
		}

		/// <summary>
		/// Raised when the selected range has changed, by the user or by code.
		/// </summary>
		public event EventHandler SelectionChanged;

		/// <summary>
		/// The selected ranges: none, or the one range selected.
		/// </summary>
		public List<ISelection> SelectionCollection
		{
			get
			{
				List<ISelection> selections = new List<ISelection>();
				int length = textArea.SelectedTextLength;
				if (length > 0)
				{
					int start = textArea.SelectionStart;
					selections.Add(new DefaultSelection(document, document.OffsetToPosition(start), document.OffsetToPosition(start + length)));
				}
				return selections;
			}
		}

		public bool HasSomethingSelected
		{
			get { return textArea.SelectedTextLength > 0; }
		}

		public string SelectedText
		{
			get { return textArea.SelectedText; }
		}

		/// <summary>
		/// Selects the range between the two positions, in either order. The caret is not moved.
		/// </summary>
		public void SetSelection(TextLocation startPosition, TextLocation endPosition)
		{
			int start = document.PositionToOffset(startPosition);
			int end = document.PositionToOffset(endPosition);
			textArea.Select(Math.Min(start, end), Math.Abs(end - start));
			CheckSelectionChanged();
		}

		/// <summary>
		/// Deletes the selected text; the caret stays where the selection began.
		/// </summary>
		public void RemoveSelectedText()
		{
			int length = textArea.SelectedTextLength;
			if (length == 0)
				return;
			int start = textArea.SelectionStart;
			document.Replace(start, length, string.Empty);
			textArea.Select(start, 0);
			CheckSelectionChanged();
		}

		/// <summary>
		/// Raises <see cref="SelectionChanged"/> if the range differs from the one last seen. Inside
		/// BeginUpdate/EndUpdate the check waits for EndUpdate.
		/// </summary>
		internal void CheckSelectionChanged()
		{
			if (textArea.IsInUpdate)
				return;
			int start = textArea.SelectionStart;
			int length = textArea.SelectedTextLength;
			if (start == lastStart && length == lastLength)
				return;
			lastStart = start;
			lastLength = length;
			if (SelectionChanged != null)
				SelectionChanged(this, EventArgs.Empty);
		}
	}
}
