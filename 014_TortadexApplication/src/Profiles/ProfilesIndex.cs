using System;
using System.IO;
using System.Collections;
using System.Security.Cryptography;
using Zenrilin.Utils;
using System.Collections.Generic;

using Zenrilin;

namespace Tortadex.Application.Profiles
{
	/// <summary>
	/// Index of profiles identities
	/// </summary>
	public class ProfilesIndex
	{
		/// <summary>
		/// Profiles load from index
		/// </summary>
		public ProfilesIndex()
		{
            // create dir for profiles
			Directory.CreateDirectory(ProfilesDir);

			// load directories for identities
			var directories = Directory.GetDirectories(ProfilesPath, "*");
			// Each subdirectory name is a profile id; folders without a directory end up invalid
			// and are skipped.
			foreach (var dir in directories)
			{
				var dirSplt = dir.Split(Path.DirectorySeparatorChar);
				string id = "";
				if (dirSplt.Length > 0) id = dirSplt[dirSplt.Length - 1];

				// valid new profile
				var profile = new UserProfile(this, id, dir);
				if (profile.IsValid)
				{
					_Profiles.Add(id, profile);
				}
			}
		}

		#region Internal functions
		/// <summary>
		/// Create new unique identity ID
		/// </summary>
		/// <returns></returns>
		internal string CreateNewIdentityID()
		{
			// create new id and check existence
			var id = StringIdGenerator.GenerateId(32).ToLower();

			// Regenerates on a collision; at 32 characters a repeat is extremely rare, so the
			// recursion stays shallow.
			if (Directory.Exists(ProfilesPath + id) || (_Profiles.Contains(id)))
			{
				id = CreateNewIdentityID();
			}

			return id;
		}

		/// <summary>
		/// return true if login name can be renamed to new login name (in profiles index)
		/// </summary>
		/// <param name="aLoginName"></param>
		/// <returns></returns>
		internal bool CanRenameTo(string aLoginName)
		{
			foreach (var item in _Profiles)
			{
				DictionaryEntry de = (DictionaryEntry)item;
				UserProfile p = (UserProfile)de.Value;
				// Login names are compared ignoring case, so "Bob" and "bob" cannot both exist.
				if (string.Compare(p.LoginName, aLoginName, StringComparison.OrdinalIgnoreCase) == 0) return false;
			}
			return true;
		}
		#endregion

		public static string ProfilesDir
		{
			// DataPath must end with a separator, because "profiles" is appended directly.
			get { return TortadexApplication.DataPath + "profiles"; }
		}

		public static string ProfilesPath
		{
			get { return ProfilesDir + System.IO.Path.DirectorySeparatorChar;}
		}

		/// <summary>
		/// Create new profile
		/// </summary>
		/// <param name="aLoginName">user login (account) name</param>
		/// <returns></returns>
		public UserProfile CreateProfile(string aLoginName)
		{
			UserProfile profile = null;
			// The index is the lock for both creation and Rename, so the name check and the add
			// happen as one step.
			lock (this)
			{
				// valid login name
				if (CanRenameTo(aLoginName))
				{
					var id = this.CreateNewIdentityID();
					var profilePath = ProfilesPath + id;
					Directory.CreateDirectory(profilePath);

					profile = new UserProfile(this, id, profilePath);
					profile.SetLoginName(aLoginName);
					_Profiles.Add(id, profile);
				}
			}
			// Returns null when the login name is already taken.
			return profile;
		}

		public UserProfile GetProfileByLoginName(string aLoginName)
		{
			// search profile
			foreach (var item in _Profiles)
			{
				DictionaryEntry de = (DictionaryEntry)item;
				UserProfile p = (UserProfile)de.Value;
				if (string.Compare(p.LoginName, aLoginName, StringComparison.OrdinalIgnoreCase) == 0) return p;
			}
			return null;
		}

		public string[] GetProfileNames()
		{
			List<string> profiles = new List<string>();

			foreach (DictionaryEntry item in _Profiles)
			{
				UserProfile p = (UserProfile)item.Value;
				profiles.Add(p.LoginName);
			}

			return profiles.ToArray();
		}

		private readonly Hashtable _Profiles = new Hashtable();

	}
}
