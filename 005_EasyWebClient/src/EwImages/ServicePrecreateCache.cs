using Centaur.Client.Wcf;
using EasyWeb.Client.ImagesService;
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
      // The summed hash is never read; it only touches the channel factory of each opened client.
      int hash=0;
      // Opens and closes three clients after a connect, so the first real image call does not pay
      // the setup cost.
      for(int i=0;i<3;i++)
      {
        using(var helper=EwImagesHelper.CreateImagesService())
        {
          helper.Client.Open();
          hash+=helper.Client.ChannelFactory.GetHashCode();
          helper.Client.Close();
        }
      }
    }
  }
}
