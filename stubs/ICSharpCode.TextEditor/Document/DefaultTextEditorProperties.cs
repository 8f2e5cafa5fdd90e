// Stand-in for ICSharpCode.TextEditor (no registry serves it here): the editor's display options.
namespace ICSharpCode.TextEditor.Document
{
	using System.Text;

	/// <summary>
	/// The editor's options with the library's defaults.
	/// </summary>
	public class DefaultTextEditorProperties : ITextEditorProperties
	{
		public bool ShowEOLMarker { get; set; }

		public bool ShowInvalidLines { get; set; }

		public bool ShowTabs { get; set; }

		public bool ShowSpaces { get; set; }

		public bool ShowVerticalRuler { get; set; } = true;

		public bool ShowMatchingBracket { get; set; } = true;

		public bool EnableFolding { get; set; } = true;

		public LineViewerStyle LineViewerStyle { get; set; } = LineViewerStyle.None;

		public BracketMatchingStyle BracketMatchingStyle { get; set; } = BracketMatchingStyle.After;

		public Encoding Encoding { get; set; } = Encoding.UTF8;
	}
}
