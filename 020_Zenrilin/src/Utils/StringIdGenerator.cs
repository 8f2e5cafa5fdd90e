using System;
using System.Security.Cryptography;
using System.Text;

namespace Zenrilin.Utils
{
    public static class StringIdGenerator
    {
        private const string cChars = "ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz0123456789";

        /// <summary>
        /// Random identifier of aLength letters and digits from a cryptographic random source
        /// (callers lower-case it for file names, leaving 36 symbols per character).
        /// </summary>
        public static string GenerateId(int aLength)
        {
            if (aLength < 0)
                throw new ArgumentOutOfRangeException(nameof(aLength));
            var sb = new StringBuilder(aLength);
            var buffer = new byte[4];
            using (var rng = new RNGCryptoServiceProvider())
            {
                while (sb.Length < aLength)
                {
                    rng.GetBytes(buffer);
                    uint n = BitConverter.ToUInt32(buffer, 0);
                    // Drops the top remainder so that every symbol is equally likely.
                    if (n >= uint.MaxValue - (uint.MaxValue % (uint)cChars.Length))
                        continue;
                    sb.Append(cChars[(int)(n % (uint)cChars.Length)]);
                }
            }
            return sb.ToString();
        }
    }
}
