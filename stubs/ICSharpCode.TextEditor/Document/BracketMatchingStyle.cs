// Stand-in for ICSharpCode.TextEditor (no registry serves it here): where a matching bracket is looked for.
namespace ICSharpCode.TextEditor.Document
{
	public enum BracketMatchingStyle
	{
		Before,
		After
	}
}
