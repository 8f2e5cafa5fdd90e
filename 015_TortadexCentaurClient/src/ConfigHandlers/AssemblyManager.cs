/*
 * Applies the autoupdate element of the main configuration to the AssemblyManager singleton's
 * Autoupdate setting; without that element the setting stays unchanged.
 */
using System;
using Zenrilin;
using Tortadex.Application;
using Zenrilin.Xml;
using System.Xml.Linq;

namespace Tortadex.CentaurClient.ConfigHandlers
{
  /// <summary>
  /// Handler pro konfiguraci AssemblyManager.
  /// </summary>
  public class AssemblyManager : IMainConfigHandler
  {
    public void Configure(System.Xml.Linq.XElement aXmlConfig)
    {
      XElement xAutoupdate;
      xAutoupdate = aXmlConfig.Element("autoupdate");
      if (xAutoupdate != null)
      {
        bool enabled;
        // Only "false", in any letter case and with surrounding spaces trimmed, disables
        // autoupdate; for example "True" or "1" enable it.
        enabled = !(xAutoupdate.GetAttribute("enabled", false).Trim().ToLower() == "false");
        CentaurClient.AssemblyManager.Instance.Autoupdate = enabled;
      }
    }

  }

}
