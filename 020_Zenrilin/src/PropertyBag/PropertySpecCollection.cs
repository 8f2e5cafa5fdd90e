using System;
using System.Collections.ObjectModel;

namespace Zenrilin.PropertyBag
{
	/// <summary>
	/// The properties of a bag, in the order the grid lists them (unless it sorts them).
	/// </summary>
	public class PropertySpecCollection : Collection<PropertySpec>
	{
		/// <summary>
		/// Index of the first property with this name (compared exactly), or -1.
		/// </summary>
		public int IndexOf(string aName)
		{
			for (int i = 0; i < Count; i++)
			{
				if (string.Equals(this[i].Name, aName, StringComparison.Ordinal))
					return i;
			}
			return -1;
		}

		public bool Contains(string aName)
		{
			return IndexOf(aName) >= 0;
		}
	}
}
