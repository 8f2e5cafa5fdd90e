// Stand-in for ICSharpCode.TextEditor (no registry serves it here): a selected range.
namespace ICSharpCode.TextEditor.Document
{
	/// <summary>
	/// A range of a document, from its start to its end position.
	/// </summary>
	public class DefaultSelection : ISelection
	{
		readonly IDocument document;
		readonly TextLocation startPosition;
		readonly TextLocation endPosition;

		public DefaultSelection(IDocument document, TextLocation startPosition, TextLocation endPosition)
		{
			this.document = document;
			this.startPosition = startPosition;
			this.endPosition = endPosition;
		}

		public TextLocation StartPosition
		{
			get { return startPosition; }
		}

		public int Offset
		{
			get { return document.PositionToOffset(startPosition); }
		}

		public int EndOffset
		{
			get { return document.PositionToOffset(endPosition); }
		}

		public int Length
		{
			get { return EndOffset - Offset; }
		}
	}
}
