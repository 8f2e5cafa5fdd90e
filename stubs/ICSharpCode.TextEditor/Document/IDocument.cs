// Stand-in for ICSharpCode.TextEditor (no registry serves it here): the document interface.
namespace ICSharpCode.TextEditor.Document
{
	using ICSharpCode.TextEditor.Undo;

	/// <summary>
	/// The text shown by a text area: its content, offsets, lines and changes.
	/// </summary>
	public interface IDocument
	{
		/// <summary>
		/// The whole text. Setting it starts a new document: the undo stack is cleared.
		/// </summary>
		string TextContent { get; set; }

		int TextLength { get; }

		/// <summary>
		/// Kept for the callers; the stand-in colours nothing.
		/// </summary>
		IHighlightingStrategy HighlightingStrategy { get; set; }

		UndoStack UndoStack { get; }

		int TotalNumberOfLines { get; }

		LineSegment GetLineSegment(int lineNumber);

		int GetLineNumberForOffset(int offset);

		TextLocation OffsetToPosition(int offset);

		int PositionToOffset(TextLocation position);

		/// <summary>
		/// Replaces <paramref name="length"/> characters at <paramref name="offset"/> with the text.
		/// </summary>
		void Replace(int offset, int length, string text);

		event DocumentEventHandler DocumentChanged;
	}
}
