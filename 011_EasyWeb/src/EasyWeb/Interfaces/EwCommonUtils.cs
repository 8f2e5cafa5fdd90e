/*
 * Normalizes free-form phone text to an optional leading '+' followed by digits, and returns null
 * when too little remains.
 */
using System.Text;
using Zenrilin.Utils;

namespace EasyWeb.Interfaces
{
	public static class EwCommonUtils
	{
		const string cDefaultInternationalPrefix = "+420";

		public static string NormalizePhoneNumber(string phoneNumber, string internationalPrefix = null)
		{
			internationalPrefix = internationalPrefix ?? cDefaultInternationalPrefix;
			phoneNumber = StringExtensions.NotNull(phoneNumber).Trim();
			if (phoneNumber.Length < 3)
			{
				return null;
			}

			// A '+' is kept only when it is the first character after trimming; every other
			// non-digit is dropped.
			var sb = new StringBuilder();
			if (phoneNumber[0] == '+')
			{
				sb.Append('+');
			}
			// ReSharper disable once LoopCanBeConvertedToQuery
			foreach (var ch in phoneNumber)
			{
				if (!char.IsNumber(ch))
					continue;

				sb.Append(ch);
			}

			// The '+' counts toward this length, so "+12" survives but "+1" yields null.
			if (sb.Length < 3)
			{
				return null;
			}

			// A leading "00" becomes "+", so "0012345" turns into "+12345".
			if ((sb[0] == '0') && (sb[1] == '0'))
			{
				sb.Remove(0, 1);
				sb[0] = '+';
			}

			// Digits without '+' get the prefix, so "603 123" with the default prefix becomes
			// "+420603123".
			if (sb[0] != '+')
			{
				sb.Insert(0, internationalPrefix);
			}

			return sb.ToString();
		}
	}
}
