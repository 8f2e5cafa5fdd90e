// Stand-in for ICSharpCode.TextEditor (no registry serves it here): the registry of highlighting definitions.
namespace ICSharpCode.TextEditor.Document
{
	using System;
	using System.Collections.Generic;

	/// <summary>
	/// The highlighting definitions known by name, with the default one.
	/// </summary>
	public class HighlightingManager
	{
		static readonly HighlightingManager manager = new HighlightingManager();

		readonly Dictionary<string, IHighlightingStrategy> highlightingDefinitions = new Dictionary<string, IHighlightingStrategy>(StringComparer.OrdinalIgnoreCase);
		readonly DefaultHighlightingStrategy defaultHighlighting = new DefaultHighlightingStrategy("Default");

		HighlightingManager()
		{
			highlightingDefinitions[defaultHighlighting.Name] = defaultHighlighting;
		}

		public static HighlightingManager Manager
		{
			get { return manager; }
		}

		public Dictionary<string, IHighlightingStrategy> HighlightingDefinitions
		{
			get { return highlightingDefinitions; }
		}

		public IHighlightingStrategy DefaultHighlighting
		{
			get { return defaultHighlighting; }
		}

		/// <summary>
		/// The definition registered under the name, or null.
		/// </summary>
		public IHighlightingStrategy FindHighlighter(string name)
		{
			IHighlightingStrategy strategy;
			return highlightingDefinitions.TryGetValue(name, out strategy) ? strategy : null;
		}
	}
}
