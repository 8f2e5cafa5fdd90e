namespace Tortadex.Application.DetailEditors
{
	/// <summary>
	/// How a detail editor is run.
	/// </summary>
	public enum DetailEditorCallType
	{
		/// <summary>
		/// The class is an IDetailEditorForm that is opened.
		/// </summary>
		DetailEditorFormClass,

		/// <summary>
		/// The class's static DetailEditorExecute(DetailEditorInfo, DetailEditorAction, NamedParams)
		/// is called.
		/// </summary>
		StaticMethod
	}
}
