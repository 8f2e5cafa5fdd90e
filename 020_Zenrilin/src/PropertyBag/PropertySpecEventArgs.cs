using System;

namespace Zenrilin.PropertyBag
{
	/// <summary>
	/// The property being read or written, and its value: a GetValue handler fills Value, a
	/// SetValue handler reads it.
	/// </summary>
	public class PropertySpecEventArgs : EventArgs
	{
		public PropertySpecEventArgs(PropertySpec aProperty, object aValue)
		{
			Property = aProperty;
			Value = aValue;
		}

		public PropertySpec Property { get; private set; }

		public object Value { get; set; }
	}

	public delegate void PropertySpecEventHandler(object sender, PropertySpecEventArgs e);
}
