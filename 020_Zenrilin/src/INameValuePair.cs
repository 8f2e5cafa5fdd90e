/*
 * Declares a readable and writable pairing of a name with an untyped value.
 */
using System;

namespace Zenrilin {
	public interface INameValuePair {
		String Name { get; set; }
		Object Value { get; set; }
	}
}
