/*
 * Reads the optional text_reports element of the main configuration and sets
 * TextReportsManager.PreviewInWorkTab from its preview_in_work_tab attribute, compared after
 * lower-casing and trimming.
 */
namespace Tortadex.SharedItems.ConfigHandlers
{
  using System;
  using System.Xml.Linq;
  using Tortadex.Application;
  using Tortadex.SharedItems.TextReports;
  using Zenrilin.Data;
  using Zenrilin.Xml;

  public class TextReports : IMainConfigHandler
  {
    public void Configure(XElement aXmlConfig)
    {
      // < text_reports preview_in_work_tab = "false" > -->
      XElement reportsXmlConfig = aXmlConfig.Element("text_reports");
      if (reportsXmlConfig != null)
      {
        var attrPreview = reportsXmlConfig.GetAttribute("preview_in_work_tab", false).ToLower().Trim();

        // Three states: "true" and "false" set the flag, and any other value resets it to null; a
        // missing text_reports element leaves it unchanged.
        if (attrPreview == "true")
          TextReportsManager.PreviewInWorkTab = true;
        else if (attrPreview == "false")
          TextReportsManager.PreviewInWorkTab = false;
        else
          TextReportsManager.PreviewInWorkTab = null;
      }
    }
  }
}
