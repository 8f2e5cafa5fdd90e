// Stand-in for ICSharpCode.TextEditor (no registry serves it here): reads a highlighting definition.
namespace ICSharpCode.TextEditor.Document
{
	using System.Xml;

	/// <summary>
	/// Reads a highlighting definition file. The stand-in colours nothing, so it only reads the
	/// file through (a file that is no XML throws) and keeps the mode's name.
	/// </summary>
	public static class HighlightingDefinitionParser
	{
		public static DefaultHighlightingStrategy Parse(SyntaxMode syntaxMode, XmlReader xmlReader)
		{
			XmlDocument document = new XmlDocument();
			document.Load(xmlReader);
			return new DefaultHighlightingStrategy(syntaxMode.Name);
		}
	}
}
