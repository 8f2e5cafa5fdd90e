using System;
using System.Collections;

namespace Zenrilin.PropertyBag
{
	/// <summary>
	/// A PropertyBag that keeps the values itself, by property name. The indexer reads and writes
	/// the stored values without raising any event (a missing name reads as null); only writes
	/// through the PropertyGrid raise SetValue, after the value is stored.
	/// </summary>
	public class PropertyTable : PropertyBag
	{
		private readonly Hashtable _Values = new Hashtable();

		public object this[string key]
		{
			get { return _Values[key]; }
			set { _Values[key] = value; }
		}

		protected override void OnGetValue(PropertySpecEventArgs e)
		{
			e.Value = _Values[e.Property.Name];
			base.OnGetValue(e);
		}

		protected override void OnSetValue(PropertySpecEventArgs e)
		{
			_Values[e.Property.Name] = e.Value;
			base.OnSetValue(e);
		}
	}
}
