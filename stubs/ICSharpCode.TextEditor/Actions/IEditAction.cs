// Stand-in for ICSharpCode.TextEditor (no registry serves it here): an action bound to a key.
namespace ICSharpCode.TextEditor.Actions
{
	/// <summary>
	/// What a key bound in the editor's edit actions does.
	/// </summary>
	public interface IEditAction
	{
		void Execute(TextArea textArea);
	}
}
