using Zenrilin;

namespace Tortadex.Application.DetailEditors
{
	/// <summary>
	/// What a detail editor form gets about the data class it edits.
	/// </summary>
	public interface IDetailEditorExecuteInfo
	{
		/// <summary>
		/// Names of the fields that identify an item.
		/// </summary>
		string[] KeyFields { get; }

		/// <summary>
		/// Tells the listeners of the data class that an item was updated.
		/// </summary>
		void DoItemUpdated(DataClassItemUpdateType aUpdateType, NamedParams aData, NamedParams aDataBefore = null);
	}
}
