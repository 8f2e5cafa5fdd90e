/*
 * Pairs a name with a string value; assigning an object through INameValuePair stores
 * Convert.ToString of it, and null stays null.
 */
using System;

namespace Zenrilin {
	[Serializable()]
	public class NameStringValuePair : INameValuePair {

		public String Name { get; set; }
		public String Value { get; set; }
		Object INameValuePair.Value { get { return this.Value; } set { this.Value = (value != null) ? Convert.ToString(value) : null; } }

		public NameStringValuePair() { }

	}
}
