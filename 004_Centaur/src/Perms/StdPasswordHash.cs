using System;
using System.Security.Cryptography;
using System.Text;
using Zenrilin.Utils;

namespace Centaur.Perms {
	public class StdPasswordHash {
		/// <summary>
		/// Base64 of the 16-byte MD5 digest of the UTF-8 text, so the result is always 24
		/// characters.
		/// </summary>
		public static string HashPassword(string aPassword) {
			var md5 = new MD5CryptoServiceProvider();
			byte[] lData = Encoding.UTF8.GetBytes(aPassword);
			byte[] lHash = md5.ComputeHash(lData);
			md5.Clear();
			return Convert.ToBase64String(lHash);
		}

		/// <summary>
		/// Standardni hash z md5 hashe, ktery nekonvertuje na ruzne znaky jako base 64
		/// </summary>
		/// <param name="aPassword"></param>
		/// <returns></returns>
		public static string HashPasswordStandardMd5(string aPassword) {
			var md5 = new MD5CryptoServiceProvider();
			byte[] lData = Encoding.UTF8.GetBytes(aPassword);
			byte[] lHash = md5.ComputeHash(lData);
			md5.Clear();
			// Same digest written as hex; HashPasswordConvertFromStandardMd5 turns that hex back
			// into the HashPassword form.
			return StringUtils.ByteArrayToHexString(lHash);
		}

		/// <summary>
		/// Konvertuje standardni md5 hash na universalni hash md5+convert64
		/// </summary>
		/// <param name="aMd5Hash"></param>
		/// <returns></returns>
		public static string HashPasswordConvertFromStandardMd5(string aMd5Hash) {
			byte[] lHash = StringUtils.HexStringToByteArray(aMd5Hash);
			return Convert.ToBase64String(lHash);
		}
	}
}
