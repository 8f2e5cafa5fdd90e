/*
 * Holds an object identifier as a prefix and an object id and turns it to and from the text
 * "prefix:objectId". A '|' is also accepted as the separator when parsing. The typed accessors
 * read and write the object id as a Guid or an int. Instances compare by value, both through
 * Equals and the operators. The same two strings travel through DataContract members and through
 * the transport Serialize and Deserialize pair.
 */
using System;
using System.Globalization;
using System.Runtime.Serialization;
using EasyWeb.Interfaces.Properties;
using Zenrilin.Data.Transport;
using Zenrilin.Utils;

namespace EasyWeb.Interfaces
{
	[DataContract]
	public class EwObjectIdentifier : ITransportSerializable
	{
		/// <summary>
		/// The default prefix makes a parameterless instance an item identifier with an empty
		/// object id.
		/// </summary>
		[DataMember(Name = "Prefix")]
		string _Prefix = cEwItemObjectPrefix;
		[DataMember(Name = "ObjectId")]
		string _ObjectId = String.Empty;

		public const string cEwItemObjectPrefix = "ewi";
		public const string cEwVersionObjectPrefix = "ewv";

		public EwObjectIdentifier()
		{
		}

		/// <summary>
		/// Throws when the string is null, empty or has no ':' or '|' separator.
		/// </summary>
		public EwObjectIdentifier(string aEwObjectIdentifierString)
		{
			Identifier = aEwObjectIdentifierString;
		}

		public EwObjectIdentifier(string aPrefix, int aObjectIdAsInt)
		{
			_Prefix = aPrefix;
			ObjectId = aObjectIdAsInt.ToString(CultureInfo.InvariantCulture);
		}

		public EwObjectIdentifier(string aPrefix, Guid aObjectIdAsGuid)
		{
			_Prefix = aPrefix;
			ObjectIdAsGuid = aObjectIdAsGuid;
		}

		public EwObjectIdentifier(string aPrefix, string aObjectId)
		{
			_Prefix = aPrefix;
			ObjectId = aObjectId;
		}

		public string Prefix
		{
			get { return _Prefix; }
			set { _Prefix = value; }
		}

		public string ObjectId
		{
			get { return _ObjectId; }
			set { _ObjectId = value; }
		}

		/// <summary>
		/// The getter throws unless ObjectId is Guid text. The setter stores the Guid's default
		/// lowercase dashed form.
		/// </summary>
		public Guid ObjectIdAsGuid
		{
			get { return new Guid(_ObjectId); }
			set { _ObjectId = value.ToString(); }
		}

		public int ObjectIdAsInt
		{
			// The getter parses with Convert.ToInt32 under the current culture, while the setter
			// writes with the invariant culture.
			get { return Convert.ToInt32(_ObjectId); }
			set { _ObjectId = value.ToString(CultureInfo.InvariantCulture); }
		}

		public string Identifier
		{
			get { return Build(_Prefix, _ObjectId); }
			set
			{
				var sepIndex = -1;
				if (!String.IsNullOrEmpty(value))
				{
					// Splits at the first separator, so "a:b:c" yields prefix "a" and object id
					// "b:c", and either part may be empty.
					sepIndex = value.IndexOfAny(new char[] { ':', '|' });
				}
				if (sepIndex == -1)
				{
					throw new Exception(String.Format(Resources.Exception_EwObjectIdentifier_Identifier_CantParseEwObjectIdentifier, value));
				}

				_Prefix = value.Substring(0, sepIndex);
				_ObjectId = value.Substring(sepIndex + 1);
			}
		}

		/// <summary>
		/// Same text with '|' in place of ':'. Both forms parse back through Identifier or
		/// TryParse.
		/// </summary>
		public string IdentifierWithSpecialDelimiter { get { return BuildInternal(_Prefix, _ObjectId, true); } }

		public override int GetHashCode()
		{
			return _Prefix.GetHashCode() ^ _ObjectId.GetHashCode();
		}

		public override bool Equals(object obj)
		{
			var objT = obj as EwObjectIdentifier;
			if (objT != null)
			{
				// Comparison is ordinal and case-sensitive, so "EWI:x" does not equal "ewi:x".
				// GetHashCode combines the same two fields.
				return objT._Prefix == _Prefix && objT._ObjectId == _ObjectId;
			}
			// Objects of other types fall back to reference equality.
			return base.Equals(obj);
		}

		public static bool operator ==(EwObjectIdentifier obj1, EwObjectIdentifier obj2)
		{
			// Two nulls are equal, and a null and a non-null are not. Otherwise Equals decides.
			if (ReferenceEquals(obj1, null) || ReferenceEquals(obj2, null))
			{
				return ReferenceEquals(obj1, obj2);
			}

			return obj1.Equals(obj2);
		}

		public static bool operator !=(EwObjectIdentifier obj1, EwObjectIdentifier obj2)
		{
			if (ReferenceEquals(obj1, null) || ReferenceEquals(obj2, null))
			{
				return !ReferenceEquals(obj1, obj2);
			}

			return !obj1.Equals(obj2);
		}

		public bool IsEwItem { get { return Prefix == cEwItemObjectPrefix; } }

		public bool IsEwVersion { get { return Prefix == cEwVersionObjectPrefix; } }

		public override string ToString()
		{
			return Identifier;
		}

		public static bool TryParse(string value, out EwObjectIdentifier ewoid)
		{
			ewoid = null;
			// Unlike the Identifier setter, this trims the input and reports failure instead of
			// throwing.
			value = value.NotNull().Trim();
			if (value.Length == 0)
			{
				return false;
			}

			var sepIndex = value.IndexOfAny(new char[] { ':', '|' });
			if (sepIndex == -1)
			{
				return false;
			}

			// ReSharper disable RedundantAssignment
			var prefix = value.Substring(0, sepIndex);
			var objectId = value.Substring(sepIndex + 1);
			// ReSharper restore RedundantAssignment

			if (objectId.Length == 0 && prefix.Length == 0)
			{
				// Only rejects when both parts are empty, so "ewi:" and ":x" still parse.
				return false;
			}

			// ReSharper disable RedundantAssignment
			ewoid = new EwObjectIdentifier(prefix, objectId);
			// ReSharper restore RedundantAssignment
			return true;
		}

		// should be used when rendering EwLangSpans
		public static string GetEwItemObjectIdentifier(Guid aGuidItem)
		{
			return Build(cEwItemObjectPrefix, aGuidItem);
		}

		// should be used when rendering EwLangSpans
		public static string GetEwVersionObjectIdentifier(Guid aGuidItem)
		{
			return Build(cEwVersionObjectPrefix, aGuidItem);
		}

		// should be used when rendering EwLangSpans
		public static EwObjectIdentifier CreateEwItemObjectIdentifier(Guid aGuidItem)
		{
			return new EwObjectIdentifier(cEwItemObjectPrefix, aGuidItem);
		}

		// should be used when rendering EwLangSpans
		public static EwObjectIdentifier CreateEwVersionObjectIdentifier(Guid aGuidItem)
		{
			return new EwObjectIdentifier(cEwVersionObjectPrefix, aGuidItem);
		}

		// ReSharper disable once InconsistentNaming
		internal static string BuildInternal(string aEwObjectPrefix, string aObjectId, bool aSpecialDelimiter = false)
		{
			// When both parts are empty the result is an empty string, not a lone separator.
			if (String.IsNullOrEmpty(aEwObjectPrefix) && String.IsNullOrEmpty(aObjectId))
			{
				return String.Empty;
			}

			return aEwObjectPrefix + (aSpecialDelimiter ? "|" : ":") + aObjectId;
		}

		// ReSharper disable once InconsistentNaming
		public static string Build(string aEwObjectPrefix, string aObjectId)
		{
			return BuildInternal(aEwObjectPrefix, aObjectId);
		}

		public static string Build(string aEwObjectPrefix, Guid aObjectId)
		{
			return Build(aEwObjectPrefix, aObjectId.ToString());
		}

		public string GetDirectorySpreadPrefix()
		{
			if (String.IsNullOrEmpty(ObjectId))
			{
				// An empty object id has no prefix to derive, so it throws.
				throw new Exception(Resources.Exception_EwObjectIdentifier_GetDirectorySpreadPrefix_CantGetDirectorySpreadPrefix);
			}

			// ReSharper disable once UnusedVariable
			Guid g;
			try
			{
				g = new Guid(ObjectId);
				// Guid ids use their first two characters.
				return ObjectId.Substring(0, 2);
			}
			catch
			{
				// Ids that are not Guids use their last two characters, padded with a zero when
				// shorter: "7" gives "07" and "1234" gives "34".
				if (ObjectId.Length < 2)
				{
					return "0" + ObjectId;
				}
				return ObjectId.Substring(ObjectId.Length - 2, 2);
			}
		}

		public void Deserialize(ITransportReader reader)
		{
			// Reads in the order Serialize writes: prefix, then object id.
			Prefix = reader.ReadString();
			ObjectId = reader.ReadString();
		}

		public void Serialize(ITransportWriter writer)
		{
			writer.WriteString(Prefix);
			writer.WriteString(ObjectId);
		}
	}
}
