using Zenrilin;

namespace Tortadex.Application.DetailEditors
{
	/// <summary>
	/// Form of a detail editor (DetailEditorCallType.DetailEditorFormClass).
	/// </summary>
	public interface IDetailEditorForm
	{
		DetailEditorFormExecuteType FormExecuteType { get; set; }

		/// <summary>
		/// Starts the action in this new form instance.
		/// </summary>
		bool Execute(DetailEditorAction aAction, IDetailEditorExecuteInfo aExecuteInfo, NamedParams aParams);

		/// <summary>
		/// Asks this open (singleton) instance to take the action; false when it does not.
		/// </summary>
		bool ExecuteFocus(DetailEditorAction aAction, IDetailEditorExecuteInfo aExecuteInfo, NamedParams aParams);
	}
}
