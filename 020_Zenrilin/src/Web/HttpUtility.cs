using System.Net;

namespace Zenrilin.Web {
	/// <summary>
	/// URL and HTML encoding without a reference to System.Web.
	/// </summary>
	public static class HttpUtility {
		/// <summary>
		/// Encodes text for a URL query: a space gives "+", other reserved characters give %XX of
		/// their UTF-8 bytes. Null gives null.
		/// </summary>
		public static string UrlEncode(string aText) {
			return WebUtility.UrlEncode(aText);
		}

		public static string UrlDecode(string aText) {
			return WebUtility.UrlDecode(aText);
		}

		/// <summary>
		/// Replaces &lt;, &gt;, &amp;, quotes and apostrophes by entities. Null gives null.
		/// </summary>
		public static string HtmlEncode(string aText) {
			return WebUtility.HtmlEncode(aText);
		}
	}
}
