/*
 * Builds action paths from resource strings; the administration path is the base path with the
 * administration text appended.
 */
namespace EasyWeb.Client
{
  public static class StringConstants
  {
    public static string cActionPathEasyWeb => EasyWeb.Client.Properties.Resources.StringConstants_EasyWeb;

    public static string cActionPathEasyWebAdministration => cActionPathEasyWeb + EasyWeb.Client.Properties.Resources.StringConstants_Administration;
  }
}
