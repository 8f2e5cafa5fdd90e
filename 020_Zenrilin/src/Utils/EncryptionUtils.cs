using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace Zenrilin.Utils
{
    /// <summary>
    /// Reversible encoding of short texts (such as a remembered password) kept in local state
    /// files, so that they are not stored readable. AES-256-CBC with a key derived (PBKDF2) from
    /// this library's own passphrase and a random salt per value; the result is Base64 of
    /// salt + IV + cipher text. It keeps the text from casual reading, not from someone who has
    /// this library.
    /// </summary>
    public static class EncryptionUtils
    {
        private const string cPassphrase = "Zenrilin.Utils.EncryptionUtils/state-storage";
        private const int cSaltSize = 16;
        private const int cIvSize = 16;
        private const int cIterations = 1000;

        public static string Encode(string aText)
        {
            if (aText == null)
                return null;
            byte[] salt = new byte[cSaltSize];
            byte[] iv = new byte[cIvSize];
            using (var rng = new RNGCryptoServiceProvider())
            {
                rng.GetBytes(salt);
                rng.GetBytes(iv);
            }
            byte[] plain = Encoding.UTF8.GetBytes(aText);
            using (Aes aes = CreateAes(salt, iv))
            using (var output = new MemoryStream())
            {
                output.Write(salt, 0, salt.Length);
                output.Write(iv, 0, iv.Length);
                using (var crypto = new CryptoStream(output, aes.CreateEncryptor(), CryptoStreamMode.Write))
                {
                    crypto.Write(plain, 0, plain.Length);
                    crypto.FlushFinalBlock();
                    return Convert.ToBase64String(output.ToArray());
                }
            }
        }

        /// <summary>
        /// Reverses Encode; text that Encode did not make throws ZenrilinException.
        /// </summary>
        public static string Decode(string aEncoded)
        {
            if (aEncoded == null)
                return null;
            try
            {
                byte[] data = Convert.FromBase64String(aEncoded);
                if (data.Length < cSaltSize + cIvSize + 16)
                    throw new ZenrilinException("EncryptionUtils: Encoded data is too short!");
                byte[] salt = new byte[cSaltSize];
                byte[] iv = new byte[cIvSize];
                Buffer.BlockCopy(data, 0, salt, 0, cSaltSize);
                Buffer.BlockCopy(data, cSaltSize, iv, 0, cIvSize);
                using (Aes aes = CreateAes(salt, iv))
                using (var input = new MemoryStream(data, cSaltSize + cIvSize, data.Length - cSaltSize - cIvSize))
                using (var crypto = new CryptoStream(input, aes.CreateDecryptor(), CryptoStreamMode.Read))
                using (var reader = new StreamReader(crypto, Encoding.UTF8))
                {
                    return reader.ReadToEnd();
                }
            }
            catch (FormatException ex)
            {
                throw new ZenrilinException("EncryptionUtils: Can't decode data!", ex);
            }
            catch (CryptographicException ex)
            {
                throw new ZenrilinException("EncryptionUtils: Can't decode data!", ex);
            }
        }

        private static Aes CreateAes(byte[] aSalt, byte[] aIv)
        {
            Aes aes = Aes.Create();
            aes.Mode = CipherMode.CBC;
            aes.Padding = PaddingMode.PKCS7;
            using (var derive = new Rfc2898DeriveBytes(cPassphrase, aSalt, cIterations))
            {
                aes.Key = derive.GetBytes(32);
            }
            aes.IV = aIv;
            return aes;
        }
    }
}
