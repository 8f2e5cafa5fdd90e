// Stand-in for ICSharpCode.TextEditor (no registry serves it here): a syntax highlighting definition.
namespace ICSharpCode.TextEditor.Document
{
	/// <summary>
	/// A syntax highlighting definition, known by name. The stand-in colours nothing.
	/// </summary>
	public interface IHighlightingStrategy
	{
		string Name { get; }
	}
}
