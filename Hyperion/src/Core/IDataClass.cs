using System;

namespace Hyperion
{
	/// <summary>
	/// A kind of record the application works with ("module:Name"), its display name and the form
	/// that shows one record.
	/// </summary>
	public interface IDataClass
	{
		/// <summary>
		/// "module:Name", given when the data class is registered.
		/// </summary>
		string Identifier { get; }

		string DisplayName { get; }

		/// <summary>
		/// The detail form (a Hyperion.Schema.FormDetail) of one record; null when there is none.
		/// </summary>
		Type FormDetailDataType { get; }

		/// <summary>
		/// An item of the data class was added, changed or removed.
		/// </summary>
		event DataClassItemUpdatedHandler ItemUpdated;

		/// <summary>
		/// Tells the listeners of <see cref="ItemUpdated"/>.
		/// </summary>
		void DoItemUpdated( DataClassItemUpdateType aUpdateType, object aItemId );
	}
}
