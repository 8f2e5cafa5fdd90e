using System;

namespace Hyperion.DataQx.Schema
{
	/// <summary>
	/// A data class of the server's Qx records. Marked [HyperDataClass] it is registered as
	/// "module:Name"; <see cref="DataClassHelper.InvokeUpdateById"/> tells its listeners (the cached data
	/// sources of the class among them) about changed items.
	/// </summary>
	public class QxDataClass : IDataClass, IHyperRegistered
	{
		public string Identifier { get; private set; }

		/// <summary>
		/// The Hyperion module (server module) the class was registered for.
		/// </summary>
		public string HyperModuleName { get; private set; }

		public string DisplayName { get; set; }

		public Type FormDetailDataType { get; set; }

		void IHyperRegistered.SetRegistration( string aIdentifier, string aHyperModuleName )
		{
			Identifier = aIdentifier;
			HyperModuleName = aHyperModuleName;
		}

		public event DataClassItemUpdatedHandler ItemUpdated;

		public void DoItemUpdated( DataClassItemUpdateType aUpdateType, object aItemId )
		{
			var handler = ItemUpdated;
			if( handler != null )
				handler( this, new DataClassItemUpdatedEventArgs( this, aUpdateType, aItemId ) );
		}

		public override string ToString()
		{
			return string.IsNullOrEmpty( DisplayName ) ? Identifier ?? GetType().Name : DisplayName;
		}
	}
}
