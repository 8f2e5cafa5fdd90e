/*
 * Pairs a name with an untyped value that can hold any object.
 */
using System;

namespace Zenrilin {
	[Serializable()]
	public class NameValuePair : INameValuePair {

		public String Name { get; set; }
		public Object Value { get; set; }

		public NameValuePair() { }

	}
}
