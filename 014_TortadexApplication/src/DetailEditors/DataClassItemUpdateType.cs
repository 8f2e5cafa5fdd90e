namespace Tortadex.Application.DetailEditors
{
	/// <summary>
	/// What happened to an item of a data class.
	/// </summary>
	public enum DataClassItemUpdateType
	{
		/// <summary>
		/// The item changed in a way not told more exactly.
		/// </summary>
		Changed,

		Inserted,

		Updated,

		Deleted,

		// Other names used by the editors and views for the same updates.
		Insert = Inserted,
		Create = Inserted,
		Created = Inserted,
		New = Inserted,
		Update = Updated,
		Edit = Updated,
		Delete = Deleted
	}
}
