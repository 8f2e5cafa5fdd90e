// Stand-in for ICSharpCode.TextEditor (no registry serves it here): a syntax highlighting definition.
namespace ICSharpCode.TextEditor.Document
{
	/// <summary>
	/// A highlighting definition by name. Highlighting does nothing in the stand-in, so the
	/// definition holds no rules.
	/// </summary>
	public class DefaultHighlightingStrategy : IHighlightingStrategy
	{
		readonly string name;

		public DefaultHighlightingStrategy(string name)
		{
			this.name = name;
		}

		public string Name
		{
			get { return name; }
		}

		/// <summary>
		/// Links the definition's rule sets to those of other definitions. The stand-in's
		/// definitions have no rule sets, so there is nothing to link.
		/// </summary>
		public void ResolveReferences()
		{
		}
	}
}
