/*
 * Holds a user's UID, login and display names and the Blocked and Valid flags, with a new instance
 * starting as blocked and valid.
 */
using System;

namespace Centaur {
	[Serializable]
	public class PermUserInfo {
		public PermUserInfo() {
			UID = String.Empty;
			LoginName = String.Empty;
			UserName = String.Empty;
			Blocked = true;
			Valid = true;
		}

		public override string ToString() => $"UID: {UID}, UserName: {UserName}";
		#region vlastnosti

		public string UID { get; set; }

		public string LoginName { get; set; }

		public string UserName { get; set; }

		public bool Blocked { get; set; }

		public bool Valid { get; set; }
		#endregion

		/// <summary>
		/// Parses UID again on each read; the default empty UID makes UID_Identifier throw.
		/// </summary>
		public int IntUserId {
			get {
				var lUid = new UID_Identifier(UID);
				return lUid.IntUserId;
			}
		}
	} // class
} // namespace
