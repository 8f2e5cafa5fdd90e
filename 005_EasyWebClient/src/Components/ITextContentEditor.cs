/*
 * Text content editors expose read-only state, content and a change event; an optional interface
 * adds a mode-switch icon and event.
 */
namespace EasyWeb.Client.Components
{
	public delegate void TextContentEditorNotifyHandler(ITextContentEditor aSender);

	public interface ITextContentEditor
	{
		bool ReadOnly { get; set; }
		string Content { get; set; }
		event TextContentEditorNotifyHandler ContentChanged;
	}

	public interface ITextContentEditorModeSwitch
	{
		bool ShowModeSwitchIcon { get; set; }
		event TextContentEditorNotifyHandler ModeSwitch;
	}
}
