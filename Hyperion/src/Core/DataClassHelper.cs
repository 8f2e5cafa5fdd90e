namespace Hyperion
{
	/// <summary>
	/// Tells a registered data class about changes of its items.
	/// </summary>
	public static class DataClassHelper
	{
		/// <summary>
		/// Raises <see cref="IDataClass.ItemUpdated"/> of the data class registered under the
		/// identifier ("ew_system:EwSysItem"); the cached data sources of that data class forget
		/// their rows, so the next load shows the change. Returns false, and does nothing, when no
		/// such data class is registered.
		/// </summary>
		public static bool InvokeUpdateById( string aDataClassIdentifier, DataClassItemUpdateType aUpdateType, object aItemId )
		{
			var dataClass = HyperRegister.FindHyperSingletonObject<IDataClass>( aDataClassIdentifier );
			if( dataClass == null )
				return false;
			dataClass.DoItemUpdated( aUpdateType, aItemId );
			return true;
		}
	}
}
