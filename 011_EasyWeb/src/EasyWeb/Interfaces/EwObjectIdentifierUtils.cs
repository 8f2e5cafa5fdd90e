/*
 * Converts between sequences of identifier strings, EwObjectIdentifier instances, Guids and ints,
 * optionally keeping only one prefix. Every result is a lazy LINQ sequence, so parsing errors
 * surface during enumeration, not when a method returns.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace EasyWeb.Interfaces
{
	public static class EwObjectIdentifierUtils
	{
		public static IEnumerable<EwObjectIdentifier> BuildEwObjectIdentifiers(IEnumerable<Guid> aArray, string aObjectIdentifierPrefix)
		{
			return aArray.Select(o => new EwObjectIdentifier(aObjectIdentifierPrefix, o));
		}

		public static IEnumerable<EwObjectIdentifier> ConvertToEwObjectIdentifierEnum(IEnumerable<string> aObjectIdentifiers, string aObjectIdentifierPrefix = null)
		{
			// Each string goes through the Identifier setter, which throws on a missing separator.
			// A null prefix turns filtering off.
			var enumeration = aObjectIdentifiers.Select(o => new EwObjectIdentifier(o));
			if (aObjectIdentifierPrefix != null)
			{
				enumeration = enumeration.Where(o => o.Prefix == aObjectIdentifierPrefix);
			}
			return enumeration;
		}

		public static IEnumerable<string> ConvertToStringEnum(IEnumerable<EwObjectIdentifier> aEwObjectIdentifiers)
		{
			return aEwObjectIdentifiers.Select(o => o.Identifier);
		}

		public static IEnumerable<Guid> GetGuidEnumFromObjectIdentifiers(IEnumerable<string> aObjectIdentifiers, string aObjectIdentifierPrefix)
		{
			// Filters by prefix before reading ObjectIdAsGuid, so only ids under the matching
			// prefix must be Guid text.
			return aObjectIdentifiers.Select(o => new EwObjectIdentifier(o)).Where(o => o.Prefix == aObjectIdentifierPrefix).Select(o => o.ObjectIdAsGuid);
		}

		public static IEnumerable<Guid> GetGuidEnumFromObjectIdentifiers(IEnumerable<EwObjectIdentifier> aObjectIdentifiers, string aObjectIdentifierPrefix)
		{
			return aObjectIdentifiers.Where(o => o.Prefix == aObjectIdentifierPrefix).Select(o => o.ObjectIdAsGuid);
		}

		public static IEnumerable<int> GetIntEnumFromObjectIdentifiers(IEnumerable<string> aObjectIdentifiers, string aObjectIdentifierPrefix)
		{
			// Parses with the invariant culture. A non-numeric id under the matching prefix throws
			// when enumerated.
			return aObjectIdentifiers.Select(o => new EwObjectIdentifier(o)).Where(o => o.Prefix == aObjectIdentifierPrefix).Select(o => Convert.ToInt32(o.ObjectId, CultureInfo.InvariantCulture));
		}
	}
}
