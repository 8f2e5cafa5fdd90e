namespace Tortadex.Application.DetailEditors
{
	/// <summary>
	/// An item of the detail editor's data class was created, changed or deleted.
	/// </summary>
	public delegate void OnDataClassItemUpdatedHandler(DetailEditorInfo sender, DataClassItemUpdatedEventArgs e);
}
