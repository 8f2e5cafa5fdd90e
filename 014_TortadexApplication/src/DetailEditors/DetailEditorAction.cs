namespace Tortadex.Application.DetailEditors
{
	/// <summary>
	/// What a detail editor is opened for.
	/// </summary>
	public enum DetailEditorAction
	{
		/// <summary>
		/// A new item is created.
		/// </summary>
		Create,

		/// <summary>
		/// An existing item is edited.
		/// </summary>
		Update,

		// Other names used by the editors for the same actions.
		New = Create,
		Insert = Create,
		InsertNew = Create,
		Edit = Update
	}
}
