using System;
using System.Collections.Generic;

namespace Zenrilin {
	/// <summary>
	/// Combines the hash codes of several values into one (null counts as 0), for GetHashCode
	/// overrides of classes whose equality rests on those values.
	/// </summary>
	public static class HashCodeHelper {

		public static Int32 GetHashCode(params Object[] aValues) {
			return GetHashCodeFromObjects(aValues);
		}

		public static Int32 GetHashCodeFromObjects(params Object[] aValues) {
			return GetHashCodeFromEnumerable(aValues);
		}

		/// <summary>
		/// Order matters: (a, b) and (b, a) give different codes.
		/// </summary>
		public static Int32 GetHashCodeFromEnumerable(IEnumerable<Object> aValues) {
			unchecked {
				Int32 hash = 17;
				if (aValues != null) {
					foreach (Object value in aValues) {
						hash = hash * 31 + ((value != null) ? value.GetHashCode() : 0);
					}
				}
				return hash;
			}
		}

	}//class HashCodeHelper
}
