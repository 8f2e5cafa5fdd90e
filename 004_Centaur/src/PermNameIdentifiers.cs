/*
 * Parses and rebuilds colon-separated permission names in three shapes: a context as
 * module:context, a permission group as module:group and a single permission as module:group:item.
 * Each class splits the string on ':' in a static Parse method. Its Identifier setter stores the
 * parts and its getter joins them again. The static MakeAbsoluteIdentifier methods put a module
 * prefix on a shorter name before it is parsed.
 */
using System;
using Zenrilin.Utils;

namespace Centaur {
	/// <summary>
	/// Identifikator kontextu prav
	/// </summary>
	[Serializable]
	public class PermContextIdentifier {
		public PermContextIdentifier() {
			ModuleName = String.Empty;
			ContextName = String.Empty;
		}

		/// <summary>
		/// Goes through the Identifier setter, so a string without exactly one ':' throws
		/// CentaurException here.
		/// </summary>
		public PermContextIdentifier(string aIdentifier) => Identifier = aIdentifier;

		public string ModuleName { get; set; }

		public string ContextName { get; set; }

		public override string ToString() => Identifier;

		public string Identifier {
			get => ModuleName + ":" + ContextName;
			set {
				// Parsing writes into locals first, so when it throws, the previous ModuleName and
				// ContextName stay as they were.
				ParsePermContextIdentifier(value, out string lModuleName, out string lContextName);
				ModuleName = lModuleName;
				ContextName = lContextName;
			}
		}


		public static void ParsePermContextIdentifier(string aIdentifier, out string aModuleName, out string aContextName) {
			// Split keeps empty parts, so ':ctx' gives an empty module and 'a:b:c' gives three
			// parts and is rejected.
			string[] parts = aIdentifier.Split(new char[] { ':' });
			if (parts.Length == 2) {
				aModuleName = parts[0];
				aContextName = parts[1];
			} else {
				throw new CentaurException($"Bad permission context identifier format !!! {aIdentifier}, permission context should be in format 'module:context_name'");
			}
		}

		/// <summary>
		/// Pokud je zadany identifier kratky (bez dvojtecky) tak jej doplni o modul takze bude plny identifier.
		/// Pokud je identifier dlouhy jej neupravuje !!!
		/// </summary>
		/// <param name="aIdentifier"></param>
		/// <param name="aModuleName"></param>
		/// <returns></returns>
		public static string MakeAbsoluteIdentifier(string aIdentifier, string aModuleName) {
			// Only a name with no colon gets the prefix; for example 'view' with module 'crm'
			// becomes 'crm:view', while 'crm:view' is returned as it is.
			if (aIdentifier.IndexOf(':') == -1) {
				// Neobsahuje prefix !!!
				return aModuleName + ":" + aIdentifier;
			}
			return aIdentifier;
		}
	}


	[Serializable]
	public class PermFullIdentifier {
		public PermFullIdentifier() {
			ModuleName = String.Empty;
			GroupIdentifier = String.Empty;
			ItemIdentifier = String.Empty;
		}

		public PermFullIdentifier(string aIdentifier) {
			Identifier = aIdentifier;
		}

		public string ModuleName { get; set; }

		public string GroupIdentifier { get; set; }

		public string ItemIdentifier { get; set; }

		public override string ToString() => Identifier;

		public string Identifier {
			// With a two-part identifier ModuleName is empty, so 'grp:item' reads back as
			// ':grp:item'.
			get => ModuleName + ":" + GroupIdentifier + ":" + ItemIdentifier;
			set {
				ParsePermFullIdentifier(value, out string lModuleName, out string lGroupIdentifier, out string lItemIdentifier);
				ModuleName = lModuleName;
				GroupIdentifier = lGroupIdentifier;
				ItemIdentifier = lItemIdentifier;
			}
		}

		/// <summary>
		/// Copies only module and group; ItemIdentifier keeps its current value.
		/// </summary>
		public void AssignFromPermGroupIdentifier(PermGroupIdentifier aPermGroupIdentifier) {
			ModuleName = aPermGroupIdentifier.ModuleName;
			GroupIdentifier = aPermGroupIdentifier.GroupIdentifier;
		}

		/// <summary>
		/// Goes through a string and the PermGroupIdentifier parser, so a module or group that
		/// itself contains ':' makes this throw CentaurException.
		/// </summary>
		public PermGroupIdentifier CreatePermGroupIdentifier() => new PermGroupIdentifier(GetPermGroupIdentifier());

		public string GetPermGroupIdentifier() => ModuleName + ":" + GroupIdentifier;

		public static void ParsePermFullIdentifier(string aIdentifier, out string aModuleName, out string aGroupIdentifier, out string aItemIdentifier) {
			String[] parts = aIdentifier.Split(new char[] { ':' });
			switch (parts.Length) {
				// Two parts are read as group and item with no module.
				case 2:
					aModuleName = String.Empty;
					aGroupIdentifier = parts[0];
					aItemIdentifier = parts[1];
					break;

				case 3:
					aModuleName = parts[0];
					aGroupIdentifier = parts[1];
					aItemIdentifier = parts[2];
					break;

				default:
					throw new CentaurException($"Bad permission identifier format !!! {aIdentifier}, permission should be in format 'module:group:item'");
			}
		}

		/// <summary>
		/// An empty or null module falls back to 'system_admin'. Only a name where
		/// StringUtils.CharCountInString reports exactly one ':' gets the prefix; for example
		/// 'orders:edit' with no module becomes 'system_admin:orders:edit'. Any other name is
		/// returned unchanged and left to the parser to accept or reject.
		/// </summary>
		public static string MakeAbsoluteIdentifier(string aIdentifier, string aModuleName) {
			string lModuleName;
			if (String.IsNullOrEmpty(aModuleName)) {
				lModuleName = "system_admin";
			} else {
				lModuleName = aModuleName;
			}
			if (StringUtils.CharCountInString(aIdentifier, ':') == 1) {
				// Neobsahuje modul !!!
				return lModuleName + ":" + aIdentifier;
			}
			return aIdentifier;
		}
	}

	[Serializable]
	public class PermGroupIdentifier {
		public PermGroupIdentifier() {
			ModuleName = String.Empty;
			GroupIdentifier = String.Empty;
		}

		public PermGroupIdentifier(string aIdentifier) {
			Identifier = aIdentifier;
		}

		public string ModuleName { get; set; }

		public string GroupIdentifier { get; set; }

		public override string ToString() => Identifier;

		public string Identifier {
			get => ModuleName + ":" + GroupIdentifier;
			set {
				ParsePermGroupIdentifier(value, out string lModuleName, out string lGroupIdentifier);
				ModuleName = lModuleName;
				GroupIdentifier = lGroupIdentifier;
			}
		}

		public static void ParsePermGroupIdentifier(string aIdentifier, out string aModuleName, out string aGroupIdentifier) {
			string[] parts = aIdentifier.Split(new char[] { ':' });
			// Exactly two parts are required; unlike PermFullIdentifier there is no form without a
			// module.
			if (parts.Length == 2) {
				aModuleName = parts[0];
				aGroupIdentifier = parts[1];
			} else {
				throw new CentaurException($"Bad permission group identifier format !!! {aIdentifier}, permission group should be in format 'module:group'");
			}
		}

		public static string MakeAbsoluteIdentifier(string aIdentifier, string aModuleName) {
			if (aIdentifier.IndexOf(':') == -1) {
				// Neobsahuje prefix !!!
				return aModuleName + ":" + aIdentifier;
			}
			return aIdentifier;
		}
	}
} // namespace
