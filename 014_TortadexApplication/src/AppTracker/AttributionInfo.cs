namespace Tortadex.Application.AppTracker
{
	/// <summary>
	/// Where the visits come from: the campaign they are counted to.
	/// </summary>
	public class AttributionInfo
	{
		/// <summary>
		/// Name of the campaign (for example the application the visits come from).
		/// </summary>
		public string campaignName { get; set; }
	}
}
