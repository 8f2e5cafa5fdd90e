/*
 * Ties an identity id to a directory that holds user_info.xml (login name and password hash) and
 * user_states.xml (the per-user state document kept by FileStateStorage). The constructor reads
 * user_info.xml and, if the directory exists, creates the data and var subdirectories. State is
 * null until OpenProfile or ClearUserStates creates the storage, and CloseProfile flushes it and
 * drops it again. Login name changes are checked against the owning ProfilesIndex, and passwords
 * are stored as "pbkdf2$" + salt + "$" + hash, checked by CheckPassword.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using Tortadex.Application.StateStorage;
using Zenrilin.Utils;
using System.Xml.Linq;
using Zenrilin.IO;
using System.Xml;

using Zenrilin.Xml;

namespace Tortadex.Application.Profiles
{
	/// <summary>
	/// User identity
	/// </summary>
	public class UserProfile
	{
		/// <summary>
		/// User identity construction
		/// </summary>
		public UserProfile(ProfilesIndex aProfiles, string aIdentityId, string aProfileDataDir)
		{
			_Profiles = aProfiles;
			_IdentityId = aIdentityId;
			_ProfileDataDir = aProfileDataDir;

			// Runs before the directory check, so a missing or unreadable user_info.xml leaves an
			// empty login name and password rather than throwing.
			LoadUserInfo();

			// For a directory that doesn't exist nothing is created here, so IsValid stays false
			// and ProfilesIndex doesn't register the profile.
			if (Directory.Exists(this._ProfileDataDir))
			{
				Directory.CreateDirectory(this.DataPath);
				Directory.CreateDirectory(this.VarDataPath);
			}
		}

		public static UserProfile ActiveProfile
		{
			get { return TortadexApplication.ActiveProfile; }
		}

		/// <summary>
		/// True if profile is valid
		/// </summary>
		public bool IsValid { get { return Directory.Exists(this._ProfileDataDir); } }

		/// <summary>
		/// Identity ID
		/// </summary>
		public string IdentityId { get { return _IdentityId; } }


		/// <summary>
		/// Identity data dir
		/// </summary>
		public string ProfileDir { get { return _ProfileDataDir; } }

		/// <summary>
		/// Identity data path - dir with ending slash
		/// </summary>
		public string ProfilePath { get { return _ProfileDataDir + Path.DirectorySeparatorChar;} }

        /// <summary>
        /// Var data path - dir with ending slash
        /// </summary>
        public string VarDataPath { get { return _ProfileDataDir + Path.DirectorySeparatorChar + "var"+Path.DirectorySeparatorChar; } }

        /// <summary>
        /// Data path - dir with ending slash
        /// </summary>
        public string DataPath { get { return _ProfileDataDir + Path.DirectorySeparatorChar + "data" + Path.DirectorySeparatorChar; } }

        /// <summary>
        /// Creates the module folder under DataPath on every call, so callers can use the returned
        /// path directly; the result goes through PathUtils.ForceEndSlash.
        /// </summary>
        public string GetModuleDataPath(string aModuleName)
		{
			string path = this.DataPath + aModuleName;
			Directory.CreateDirectory(path);
			return PathUtils.ForceEndSlash(path);
		}

        public string GetModuleVarDataPath(string aModuleName)
        {
            string path = this.VarDataPath + aModuleName;
            Directory.CreateDirectory(path);
            return PathUtils.ForceEndSlash(path);
        }


		#region Internal functions
		/// <summary>
		/// Load user info from identity directory.
		/// </summary>
		internal void LoadUserInfo()
		{
			// Any failure, whether a missing file or bad XML, resets both fields to empty strings
			// instead of propagating.
			try
			{
				// read user info
				XElement srcConfig = XElement.Load(ProfilePath + "user_info.xml");

				_LoginName = srcConfig.GetAttribute("login_name");
				_Password = srcConfig.GetAttribute("password");
			}
			catch
			{
				_LoginName = "";
				_Password = "";
			}
		}

		/// <summary>
		/// Save user info to identity directory
		/// </summary>
		internal void SaveUserInfo()
		{
			// Errors are logged and swallowed, so SetLoginName, Rename and SetPassword return
			// normally even when the file wasn't written.
			try
			{
				// save user info
				XElement dstConfig = new XElement("user_info");
				dstConfig.SetAttributeValue("login_name", _LoginName);
				dstConfig.SetAttributeValue("password", _Password);

				// store to xml file
				dstConfig.Save(ProfilePath + "user_info.xml");

			}
			catch (Exception ex)
			{
				Logger.Write(LogLevel.Error, "Can't save user_info.xml!", ex);
			}
		}
		#endregion


		#region Public Methods
		public void ClearUserStates()
		{
			// The profiles root, the index and a directory path must all be present; only the
			// profile's own directory is recreated if it is missing.
			if (this._Profiles == null
				|| string.IsNullOrWhiteSpace(this._ProfileDataDir)
				|| !Directory.Exists(ProfilesIndex.ProfilesDir))
				throw new Exception("UserProfile is not initialized!");

			if (!Directory.Exists(this._ProfileDataDir))
			{
				Directory.CreateDirectory(this._ProfileDataDir);
			}

			var file = this.ProfilePath + "user_states.xml";
			if(File.Exists(file))
				File.Delete(file);

			// Rewrites user_info.xml so a recreated directory still holds the login and password.
			this.SaveUserInfo();

			// open storage
			_StateStorage = new FileStateStorage();
			_StateStorage.OpenStorage(file);
		}


		/// <summary>
		/// Open profile
		/// </summary>
		/// <param name="suppressException">Exception is suppressed</param>
		public void OpenProfile(bool suppressException = true)
		{
			try
			{
				_StateStorage = new FileStateStorage();

				// open storage
				try
				{
					_StateStorage.OpenStorage(ProfilePath + "user_states.xml");
				}
				catch(XmlException exML)
				{
					// XmlException gets its own message so a corrupt state file can be told apart
					// from other load errors.
					throw new TortadexConfigurationException(Properties.Resources.UserProfileConfiguration_LoadFileXmlExceptionMessage, exML);
				}
				catch(Exception ex)
				{
					throw new TortadexConfigurationException(Properties.Resources.UserProfileConfiguration_LoadFileUnexpectedExceptionMessage, ex);
				}

				// flush changes
				_StateStorage.Flush();

				// mark profile as opened
				_IsOpened = true;
			}
			catch (Exception)
			{
				// _IsOpened is still false here, so CloseProfile only clears _StateStorage and
				// State returns null afterwards.
				this.CloseProfile();

				// throw exception
				if (suppressException == false)
				{
					throw;
				}
			}
		}

		/// <summary>
		/// Close profile
		/// </summary>
		public void CloseProfile()
		{
			try
			{
				if (_IsOpened)
				{
					// flush changes
					this.FlushChanges();

					// close storage
					_StateStorage.Close();
				}
			}
			finally
			{
				// Runs in finally so the profile ends up closed even when the flush or close
				// throws.
				_IsOpened = false;
				_StateStorage = null;
			}
		}

		/// <summary>
		/// Flush changes to file.
		/// </summary>
		public void FlushChanges()
		{
			if (_IsOpened)
			{
				_StateStorage.Flush();
			}
		}
		#endregion

		#region Account functions
		/// <summary>
		/// User login name
		/// </summary>
		public string LoginName
		{
			get { return _LoginName; }
		}

		internal void SetLoginName(string aLoginName)
		{
			// Performs no uniqueness check; CreateProfile checks CanRenameTo before calling this.
			_LoginName = aLoginName;
			SaveUserInfo();
		}


		public bool Rename(string aLoginName)
		{
			bool res = false;
			// Locks the same index object that CreateProfile locks, so the uniqueness check and
			// the assignment can't interleave with profile creation. CanRenameTo also compares
			// against this profile itself, so a case-only change such as "Bob" to "bob" returns
			// false.
			lock (_Profiles)
			{
				if (_Profiles.CanRenameTo(aLoginName))
				{
					_LoginName = aLoginName;
					SaveUserInfo();
					res = true;
				}
			}
			return res;
		}

		/// <summary>
		/// Set new password
		/// </summary>
		/// <param name="aNewPassword">New password for identity</param>
		public void SetPassword(string aNewPassword)
		{
			_Password = CryptPassword(aNewPassword);
			SaveUserInfo();
		}

		private const string cPasswordHashPrefix = "pbkdf2$";
		private const int cPasswordHashIterations = 10000;

		private static string CryptPassword(string aPassword)
		{
			// A fresh 16-byte salt per call means the same password gives a different stored
			// string each time.
			byte[] salt = new byte[16];
			using (var rng = RandomNumberGenerator.Create())
			{
				rng.GetBytes(salt);
			}

			// Gives "pbkdf2$", 24 Base64 characters of salt, "$", then 44 Base64 characters of
			// hash. Base64 never contains '$', so CheckPassword's split yields exactly two parts.
			return cPasswordHashPrefix + Convert.ToBase64String(salt) + "$" + Convert.ToBase64String(DerivePasswordHash(aPassword, salt));
		}

		private static byte[] DerivePasswordHash(string aPassword, byte[] aSalt)
		{
			// Hashes the UTF-8 bytes of the password with 10000 iterations and takes 32 bytes;
			// CheckPassword must use this same method so that the hashes compare equal.
			using (var kdf = new Rfc2898DeriveBytes(Encoding.UTF8.GetBytes(aPassword), aSalt, cPasswordHashIterations))
			{
				return kdf.GetBytes(32);
			}
		}

		private static string CryptPasswordLegacy(string aPassword)
		{
			// Produces the Base64 of an MD5 digest over the ASCII bytes, always 24 characters.
			MD5 md5 = MD5.Create();

			byte[] data = ASCIIEncoding.ASCII.GetBytes(aPassword);
			data = md5.ComputeHash(data);

			return Convert.ToBase64String(data);
		}


		/// <summary>
		/// Compare password
		/// </summary>
		/// <param name="aPassword">Password for check</param>
		/// <returns>return true when password matches the stored one</returns>
		public bool CheckPassword(string aPassword)
		{
			if (_Password != null && _Password.StartsWith(cPasswordHashPrefix, StringComparison.Ordinal))
			{
				var parts = _Password.Substring(cPasswordHashPrefix.Length).Split('$');
				if (parts.Length != 2) return false;

				byte[] salt;
				byte[] expected;
				try
				{
					salt = Convert.FromBase64String(parts[0]);
					expected = Convert.FromBase64String(parts[1]);
				}
				catch (FormatException)
				{
					return false;
				}
				// Rfc2898DeriveBytes throws for salts shorter than 8 bytes, so such a stored value
				// is rejected here instead.
				if (salt.Length < 8) return false;

				byte[] actual = DerivePasswordHash(aPassword, salt);
				if (actual.Length != expected.Length) return false;

				// ORs the XOR of every byte pair and always walks the full length, so the loop
				// takes the same time wherever the first differing byte is.
				int diff = 0;
				for (int i = 0; i < actual.Length; i++)
				{
					diff |= actual[i] ^ expected[i];
				}
				return diff == 0;
			}

			// Stored values without the prefix are compared with CryptPasswordLegacy's output. An
			// empty stored password never matches, because that output is always 24 characters.
			return CryptPasswordLegacy(aPassword) == _Password;
		}
		#endregion



		/// <summary>
		/// State storage for user
		/// </summary>
		public IStateStorage State
		{
			get { return _StateStorage; }
		}




		#region Private fields
		private readonly ProfilesIndex _Profiles;

		/// <summary>
		/// Gates FlushChanges and CloseProfile; only a successful OpenProfile sets it.
		/// </summary>
		private bool _IsOpened = false;

		private IStateStorage _StateStorage = null;

		private string _LoginName = string.Empty;

		private string _Password = string.Empty;
		private readonly string _IdentityId = string.Empty;
		private readonly string _ProfileDataDir = string.Empty;
		#endregion

	}
}
