using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Net;
using System.Text;
using System.Windows.Forms;

namespace Tortadex.Application.AppTracker
{
	/// <summary>
	/// Sends page views to a Piwik tracker (its HTTP tracking API): the page address, the custom
	/// variables of the visit and of the page, the campaign and the details of the system. The
	/// tracker address and site come from the application info params "AppTracker.Url" and
	/// "AppTracker.SiteId" (<see cref="SetAppTrackerSystemVariables"/>); without an address nothing
	/// is sent.
	/// </summary>
	public class PiwikTracker
	{
		private const string cParamTrackerUrl = "AppTracker.Url";
		private const string cParamSiteId = "AppTracker.SiteId";
		private const int cRequestTimeout = 10000;

		private readonly Dictionary<int, CustomVar> _VisitVariables = new Dictionary<int, CustomVar>();
		private readonly Dictionary<int, CustomVar> _PageVariables = new Dictionary<int, CustomVar>();
		private readonly Random _Random = new Random();
		private AttributionInfo _AttributionInfo;
		private string _TrackerUrl;
		private int _SiteId = 1;
		private string _PageUrl;
		private string _VisitorId;
		private string _Resolution;
		private string _UserAgent;
		private string _Language;

		/// <summary>
		/// The campaign the visits are counted to.
		/// </summary>
		public void SetAttributionInfo(AttributionInfo aAttributionInfo)
		{
			_AttributionInfo = aAttributionInfo;
		}

		/// <summary>
		/// Takes the tracker address and site from the application info params (AppTracker.Url,
		/// AppTracker.SiteId) and the details of this system sent with each view: the visitor (the
		/// application's identifier), the screen resolution, the system and runtime versions and the
		/// language of the user interface.
		/// </summary>
		public void SetAppTrackerSystemVariables()
		{
			_TrackerUrl = Convert.ToString(TortadexApplication.GetApplicationInfoParam(cParamTrackerUrl));
			int siteId;
			if (int.TryParse(Convert.ToString(TortadexApplication.GetApplicationInfoParam(cParamSiteId)), NumberStyles.Integer,
				CultureInfo.InvariantCulture, out siteId))
			{
				_SiteId = siteId;
			}

			string applicationIdentifier = TortadexApplication.Instance != null ? TortadexApplication.ApplicationIdentifier : null;
			if (!string.IsNullOrEmpty(applicationIdentifier))
			{
				// The visitor id is 16 hexadecimal digits.
				string hex = applicationIdentifier.Replace("-", string.Empty).Replace(".", string.Empty);
				if (hex.Length >= 16)
					_VisitorId = hex.Substring(0, 16);
			}

			var screen = Screen.PrimaryScreen;
			if (screen != null)
				_Resolution = screen.Bounds.Width + "x" + screen.Bounds.Height;
			_UserAgent = "Tortadex (" + Environment.OSVersion.VersionString + "; CLR " + Environment.Version + ")";
			_Language = CultureInfo.CurrentUICulture.Name;
		}

		/// <summary>
		/// Sets the custom variable in the slot (1-5) of the scope; the page views after it send it.
		/// </summary>
		public void SetCustomVariable(int aId, string aName, string aValue, CustomVar.Scopes aScope)
		{
			var variables = aScope == CustomVar.Scopes.Page ? _PageVariables : _VisitVariables;
			variables[aId] = new CustomVar(aName, aValue);
		}

		/// <summary>
		/// Address of the page the next views are of.
		/// </summary>
		public void SetUrl(string aUrl)
		{
			_PageUrl = aUrl;
		}

		/// <summary>
		/// Sends a view of the page set by <see cref="SetUrl"/>; a failure is not reported. Nothing is
		/// sent when the tracker has no address.
		/// </summary>
		public void DoTrackPageViewSilent()
		{
			if (string.IsNullOrEmpty(_TrackerUrl))
				return;
			try
			{
				SendRequest(BuildRequest());
			}
			catch
			{
				// silent
			}
		}

		private string BuildRequest()
		{
			var query = new StringBuilder();
			AddParam(query, "idsite", _SiteId.ToString(CultureInfo.InvariantCulture));
			AddParam(query, "rec", "1");
			AddParam(query, "apiv", "1");
			AddParam(query, "rand", _Random.Next().ToString(CultureInfo.InvariantCulture));
			AddParam(query, "url", _PageUrl);
			AddParam(query, "_id", _VisitorId);
			AddParam(query, "res", _Resolution);
			AddParam(query, "lang", _Language);
			AddParam(query, "_cvar", CustomVariablesToJson(_VisitVariables));
			AddParam(query, "cvar", CustomVariablesToJson(_PageVariables));
			if (_AttributionInfo != null)
				AddParam(query, "_rcn", _AttributionInfo.campaignName);
			return query.ToString();
		}

		private void SendRequest(string aBody)
		{
			var request = (HttpWebRequest)WebRequest.Create(_TrackerUrl);
			request.Method = "POST";
			request.ContentType = "application/x-www-form-urlencoded";
			request.UserAgent = _UserAgent;
			request.Timeout = cRequestTimeout;
			byte[] body = Encoding.UTF8.GetBytes(aBody);
			request.ContentLength = body.Length;
			using (Stream stream = request.GetRequestStream())
			{
				stream.Write(body, 0, body.Length);
			}
			using (request.GetResponse())
			{
			}
		}

		private static void AddParam(StringBuilder aQuery, string aName, string aValue)
		{
			if (string.IsNullOrEmpty(aValue))
				return;
			if (aQuery.Length > 0)
				aQuery.Append('&');
			aQuery.Append(aName).Append('=').Append(Uri.EscapeDataString(aValue));
		}

		/// <summary>
		/// {"1":["name","value"],...}; null when there are none.
		/// </summary>
		private static string CustomVariablesToJson(Dictionary<int, CustomVar> aVariables)
		{
			if (aVariables.Count == 0)
				return null;
			var json = new StringBuilder("{");
			foreach (var variable in aVariables)
			{
				if (json.Length > 1)
					json.Append(',');
				json.Append('"').Append(variable.Key.ToString(CultureInfo.InvariantCulture)).Append("\":[")
					.Append(JsonString(variable.Value.Name)).Append(',').Append(JsonString(variable.Value.Value)).Append(']');
			}
			return json.Append('}').ToString();
		}

		private static string JsonString(string aValue)
		{
			var result = new StringBuilder("\"");
			foreach (char c in aValue ?? string.Empty)
			{
				if (c == '"' || c == '\\')
					result.Append('\\').Append(c);
				else if (c < ' ')
					result.Append("\\u").Append(((int)c).ToString("x4", CultureInfo.InvariantCulture));
				else
					result.Append(c);
			}
			return result.Append('"').ToString();
		}
	}
}
