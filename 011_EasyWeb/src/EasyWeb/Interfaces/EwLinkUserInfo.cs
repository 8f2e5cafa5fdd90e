using System;

namespace EasyWeb.Interfaces
{
	/// <summary>
	/// Serves to fill hyperlink URL
	/// </summary>
	[Serializable]
	public class EwLinkUserInfo
	{
		/// <summary>
		/// ~/ewp.i:<itemGuid>
		/// </summary>
		public string EwLink { get; set; }

		/// <summary>
		/// JS function ew.getUrl(), transforms .EwLink to Url string.
		/// </summary>
		public string Url { get; set; }

		/// <summary>
		/// A possibly direct URL of an link back file for example, relative to DataStorageBase or an absolute URL to an external source.
		/// </summary>
		public string UrlDirect { get; set; }

		/// <summary>
		///	Human readable EwLink description, showing the semantic meaning of present .EwLink property value.
		/// </summary>
		public string EwLinkDesc { get; set; }
	}
}
