// Stand-in for ICSharpCode.TextEditor (no registry serves it here): the editor's display options.
namespace ICSharpCode.TextEditor.Document
{
	using System.Text;

	/// <summary>
	/// The editor's options. The stand-in keeps them; it draws no markers, rulers or folds.
	/// </summary>
	public interface ITextEditorProperties
	{
		bool ShowEOLMarker { get; set; }

		bool ShowInvalidLines { get; set; }

		bool ShowTabs { get; set; }

		bool ShowSpaces { get; set; }

		bool ShowVerticalRuler { get; set; }

		bool ShowMatchingBracket { get; set; }

		bool EnableFolding { get; set; }

		LineViewerStyle LineViewerStyle { get; set; }

		BracketMatchingStyle BracketMatchingStyle { get; set; }

		Encoding Encoding { get; set; }
	}
}
