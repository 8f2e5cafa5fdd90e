/*
 * Identifies a user or group as 'type:id:class', where type is 'u' or 'g', id is an integer and
 * class is a user class defaulting to 'main'. The UID getter builds that string from the fields
 * through CreateUID, and its setter parses it back. Equality and hashing compare all three fields.
 */
using System;
using System.Globalization;
using Zenrilin;
using Zenrilin.Data.Transport;

namespace Centaur {
	/// <summary>
	/// Objekt identifikujici uziatele ci skupinu
	/// </summary>
	public class UID_Identifier {
		public UID_Identifier() {
		}
		public UID_Identifier(string aUID) => UID = aUID;
		public UID_Identifier(int aIntUserId) => IntUserId = aIntUserId;
		public UID_Identifier(int aIntUserId, UID_UserType aUserType) : this(aIntUserId) => UserType = aUserType;
		public UID_Identifier(int aIntUserId, UID_UserType aUserType, string aUserClass) : this(aIntUserId, aUserType) => UserClass = aUserClass;
		/// <summary>
		/// Returns only 'u' or 'g', not the full UID.
		/// </summary>
		public override string ToString() => UserTypeAsString;

		private UID_UserType _UserType;
		public UID_UserType UserType {
			get => _UserType;
			set => _UserType = value;
		}

		public string UserTypeAsString {
			// Any type other than Group reads as 'u'.
			get => (_UserType == UID_UserType.Group) ? "g" : "u";
			set {
				switch (value.ToLower().Trim()) {
					case "u":
						_UserType = UID_UserType.User;
						break;

					case "g":
						_UserType = UID_UserType.Group;
						break;

					default:
						throw new CentaurException("Wrong user type as string!");
				}
			}
		}

		private int _IntUserId;
		public string StrUserId => _IntUserId.ToString(NumberFormatInfo.InvariantInfo);

		public int IntUserId {
			get => _IntUserId;
			set => _IntUserId = value;
		}

		private string _UserClass = "main";
		public string UserClass {
			get => _UserClass;
			set => _UserClass = value;
		}

		public static string CreateUID(UID_UserType aUserType, int aIntUserId, string aUserClass) {
			string lCharType = (aUserType == UID_UserType.Group) ? "g" : "u";
			return lCharType + ":" + aIntUserId.ToString(NumberFormatInfo.InvariantInfo) + ":" + aUserClass;
		}

		public string UID {
			get => CreateUID(_UserType, _IntUserId, _UserClass);
			set {
				try {
					string[] parts;
					// The type must be a single character followed by ':' at index 1.
					if ((value.Length < 3) || (value[1] != ':')) {
						throw new CentaurException("Can't parse UID - Wrong format: right format is like 'u:1:user_class' or 'g:1:user_class'");
					}
					string lCharType = (value[0].ToString() ?? "").ToLower();
					if ((lCharType != "u") && (lCharType != "g")) {
						throw new CentaurException("Can't parse UID - UserType must be 'g' - group or 'u' - user");
					}
					if (lCharType == "u") {
						_UserType = UID_UserType.User;
					} else {
						_UserType = UID_UserType.Group;
					}
					// For example 'u:15:admin' gives User, 15 and 'admin', 'g:3' gives Group, 3
					// and 'main', and in 'u:1:a:b' the part after 'a' is ignored.
					parts = value.Substring(2).Split(new char[] { ':' });
					_IntUserId = Int32.Parse(parts[0]);
					if (parts.Length > 1) {
						_UserClass = parts[1];
					} else {
						_UserClass = "main";
					}
				} catch {
					_UserType = UID_UserType.User;
					_IntUserId = 0;
					_UserClass = String.Empty;
					throw;
				}
			}
		}

		public override int GetHashCode() => HashCodeHelper.GetHashCodeFromObjects(_IntUserId, _UserType, _UserClass);

		public override bool Equals(object obj) {
			if ((obj is UID_Identifier lOther) && (lOther._IntUserId == _IntUserId) && (lOther._UserType == _UserType) && (lOther._UserClass == _UserClass)) {
				return true;
			}
			return ReferenceEquals(this, obj);
		}
	} // class
} // namespace
