using System;
using System.Windows;

namespace Hyperion.Schema
{
	/// <summary>
	/// Registers the dependency properties of schema components.
	/// </summary>
	public static class HyperProperty
	{
		public static DependencyProperty Register( string aName, Type aPropertyType, Type aOwnerType, PropertyMetadata aMetadata = null )
		{
			return DependencyProperty.Register( aName, aPropertyType, aOwnerType, aMetadata );
		}
	}
}
