// Stand-in for ICSharpCode.TextEditor (no registry serves it here): a selected range.
namespace ICSharpCode.TextEditor.Document
{
	/// <summary>
	/// A selected range of the document.
	/// </summary>
	public interface ISelection
	{
		TextLocation StartPosition { get; }

		int Offset { get; }

		int EndOffset { get; }

		int Length { get; }
	}
}
