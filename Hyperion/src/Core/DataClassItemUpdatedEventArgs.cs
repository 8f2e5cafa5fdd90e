using System;

namespace Hyperion
{
	/// <summary>
	/// An item of a data class was added, changed or removed.
	/// </summary>
	public class DataClassItemUpdatedEventArgs : EventArgs
	{
		public DataClassItemUpdatedEventArgs( IDataClass aDataClass, DataClassItemUpdateType aUpdateType, object aItemId )
		{
			DataClass = aDataClass;
			UpdateType = aUpdateType;
			ItemId = aItemId;
		}

		public IDataClass DataClass { get; private set; }

		public DataClassItemUpdateType UpdateType { get; private set; }

		/// <summary>
		/// The key of the item.
		/// </summary>
		public object ItemId { get; private set; }
	}

	public delegate void DataClassItemUpdatedHandler( object sender, DataClassItemUpdatedEventArgs e );
}
