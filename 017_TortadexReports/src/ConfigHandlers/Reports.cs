/*
 * Sets ReportsManager.PreviewInWorkTab from the preview_in_work_tab attribute of the reports
 * element, leaving it unchanged when that element is absent.
 */
using Tortadex.Application;
using Zenrilin.Xml;
using System.Xml.Linq;
namespace Tortadex.Reports.ConfigHandlers
{
	public class Reports : IMainConfigHandler
	{
		public void Configure(XElement aXmlConfig)
		{
			XElement xElement = aXmlConfig.Element(XName.Get("reports", ""));
			if (xElement != null)
			{
                // Lowercasing and trimming let values such as " TRUE " match.
                string attribute = xElement.GetAttribute("preview_in_work_tab", false).ToLower().Trim();
                if (attribute == "true")
                {
                    ReportsManager.PreviewInWorkTab = true;
                    return;
                }
                if (attribute == "false")
                {
                    ReportsManager.PreviewInWorkTab = false;
                    return;
                }
                // Any other value clears the setting to null.
                ReportsManager.PreviewInWorkTab = null;
			}
		}
	}
}
