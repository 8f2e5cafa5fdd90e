using System;
using System.Collections.Generic;

namespace Zenrilin {
	/// <summary>
	/// Reads a value by name: the bool form reports whether the name exists, the other form throws
	/// when it does not.
	/// </summary>
	public interface INamedValueGetProvider {
		Boolean GetNamedValue(String aName, out Object aValue);
		Object GetNamedValue(String aName);
	}

	/// <summary>
	/// Source of values by name; how the indexer treats a missing name is up to the implementer.
	/// </summary>
	public interface INamedValueProvider : INamedValueGetProvider {
		Object this[String aName] { get; }
	}

	/// <summary>
	/// A named value provider that can also list its names and test for one.
	/// </summary>
	public interface INamedValueArrayProvider : INamedValueProvider {
		IEnumerable<String> Names { get; }
		Boolean Contains(String aName);
	}
}
