using System;
using System.Collections;

namespace Zenrilin
{
	/// <summary>
	/// A Hashtable whose string keys ignore case (invariant culture): "Key" and "KEY" are one entry.
	/// </summary>
	[Serializable]
	public class HashtableCaseInsensitive : Hashtable
	{
		public HashtableCaseInsensitive() : base(StringComparer.InvariantCultureIgnoreCase) { }

		public HashtableCaseInsensitive(IDictionary aSource) : base(aSource, StringComparer.InvariantCultureIgnoreCase) { }

		protected HashtableCaseInsensitive(System.Runtime.Serialization.SerializationInfo aInfo, System.Runtime.Serialization.StreamingContext aContext) : base(aInfo, aContext) { }
	}
}
