// Stand-in for ICSharpCode.TextEditor (no registry serves it here): how the caret's line is marked.
namespace ICSharpCode.TextEditor.Document
{
	public enum LineViewerStyle
	{
		None,
		FullRow
	}
}
