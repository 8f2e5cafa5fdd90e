using System;
using System.Net;
using Tortadex.CentaurClient;

namespace EasyWeb.Client.EwImages
{
  /// <summary>
  /// Precreates signed (temporary) service handle to speed up service response
  /// </summary>
  public class ServicePrecreateCache
  {
    public static void PluginInitialize()
    {
      if(CentaurProvider.Instance.Connected)
      {
        TouchService();
      }
      CentaurProvider.Instance.AfterConnect+=Instance_AfterConnect;
    }

    static void Instance_AfterConnect()
    {
      TouchService();
    }

    private static void TouchService()
    {
      // The RPC client (EwImagesService) holds no channel to open; what its first call pays for is
      // the set-up of web requests to the server host it talks to (the proxy lookup and the host's
      // service point), so that is done here after a connect.
      Uri serviceHost=new Uri(new Uri(CentaurProvider.Connection.CentaurWebUrlBase).GetLeftPart(UriPartial.Authority));
      ServicePointManager.FindServicePoint(serviceHost, WebRequest.DefaultWebProxy);
    }
  }
}
