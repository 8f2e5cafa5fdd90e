using System;
using System.Collections.Generic;
using System.Text;

namespace Zenrilin.Web {
	/// <summary>
	/// A URL split into its address and its query parameters, which can be read and set by name
	/// (ignoring case) and joined again, encoded. Parameters keep their order; a new one goes to
	/// the end. For example new QueryString("page.aspx?a=1") with SetParameter("b", "x y") gives
	/// All = "page.aspx?a=1&amp;b=x+y".
	/// </summary>
	public class QueryString {
		readonly List<KeyValuePair<string, string>> _Parameters = new List<KeyValuePair<string, string>>();
		string _Url = string.Empty;
		string _Fragment = string.Empty;

		public QueryString() {
		}

		/// <summary>
		/// The text before "?" is kept as the address, a "#fragment" at the end is kept for All.
		/// </summary>
		public QueryString(string aUrl) {
			string url = aUrl ?? string.Empty;
			int fragmentIndex = url.IndexOf('#');
			if (fragmentIndex != -1) {
				_Fragment = url.Substring(fragmentIndex);
				url = url.Substring(0, fragmentIndex);
			}
			int queryIndex = url.IndexOf('?');
			if (queryIndex == -1) {
				_Url = url;
				return;
			}
			_Url = url.Substring(0, queryIndex);
			foreach (string part in url.Substring(queryIndex + 1).Split('&')) {
				if (part.Length == 0)
					continue;
				int eqIndex = part.IndexOf('=');
				string name = eqIndex == -1 ? part : part.Substring(0, eqIndex);
				string value = eqIndex == -1 ? string.Empty : part.Substring(eqIndex + 1);
				SetParameter(HttpUtility.UrlDecode(name), HttpUtility.UrlDecode(value));
			}
		}

		/// <summary>
		/// Null when the parameter is not present; setting null removes it.
		/// </summary>
		public string this[string aName] {
			get {
				int index = IndexOf(aName);
				return index == -1 ? null : _Parameters[index].Value;
			}
			set { SetParameter(aName, value); }
		}

		/// <summary>
		/// Replaces the value of a present parameter in its place, else adds it; a null value
		/// removes the parameter.
		/// </summary>
		public void SetParameter(string aName, string aValue) {
			int index = IndexOf(aName);
			if (aValue == null) {
				if (index != -1)
					_Parameters.RemoveAt(index);
				return;
			}
			if (index == -1)
				_Parameters.Add(new KeyValuePair<string, string>(aName, aValue));
			else
				_Parameters[index] = new KeyValuePair<string, string>(_Parameters[index].Key, aValue);
		}

		/// <summary>
		/// The encoded query with its leading "?", or an empty string when there are no
		/// parameters.
		/// </summary>
		public string Make() {
			if (_Parameters.Count == 0)
				return string.Empty;
			var sb = new StringBuilder();
			foreach (var parameter in _Parameters) {
				sb.Append(sb.Length == 0 ? '?' : '&');
				sb.Append(HttpUtility.UrlEncode(parameter.Key));
				sb.Append('=');
				sb.Append(HttpUtility.UrlEncode(parameter.Value));
			}
			return sb.ToString();
		}

		/// <summary>
		/// The whole URL: address, query and fragment.
		/// </summary>
		public string All {
			get { return _Url + Make() + _Fragment; }
		}

		public override string ToString() {
			return All;
		}

		int IndexOf(string aName) {
			for (int i = 0; i < _Parameters.Count; i++) {
				if (string.Equals(_Parameters[i].Key, aName, StringComparison.OrdinalIgnoreCase))
					return i;
			}
			return -1;
		}
	}
}
