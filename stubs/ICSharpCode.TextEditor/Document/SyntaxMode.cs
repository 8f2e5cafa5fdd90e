// Stand-in for ICSharpCode.TextEditor (no registry serves it here): where a highlighting definition comes from.
namespace ICSharpCode.TextEditor.Document
{
	/// <summary>
	/// A highlighting definition's file, name and file extensions ("html;htm"). Highlighting does
	/// nothing in the stand-in, so only the name is kept.
	/// </summary>
	public class SyntaxMode
	{
		readonly string name;

		public SyntaxMode(string fileName, string name, string extensions)
		{
			this.name = name;
		}

		public string Name
		{
			get { return name; }
		}
	}
}
