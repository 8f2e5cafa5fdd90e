namespace Hyperion
{
	/// <summary>
	/// What happened to an item of a data class (<see cref="DataClassHelper.InvokeUpdateById"/>).
	/// </summary>
	public enum DataClassItemUpdateType
	{
		/// <summary>
		/// The data of the item changed (for example its children or content), not the item itself.
		/// </summary>
		Data,

		ItemAdd,

		ItemUpdate,

		ItemRemove,
	}
}
