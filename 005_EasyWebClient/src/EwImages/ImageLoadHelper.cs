/*
 * Loads a WPF Image from a URI by downloading the whole response into memory and decoding it into
 * a BitmapImage. With callInvoke, the download runs on the calling thread and only the decoding
 * and assignment are marshalled to the image's dispatcher, so a worker thread can call it;
 * otherwise everything runs on the current thread. Download failures yield null, and decode
 * failures clear the image.
 */
using System.IO;
using System.Net;
using System.Windows.Media.Imaging;
using System.Windows.Threading;
using Zenrilin.IO;

namespace EasyWeb.Client.EwImages
{
  public static class ImageLoadHelper
  {
    public static void LoadImage(System.Windows.Controls.Image image, System.Uri imageUri, bool callInvoke)
    {
      if (callInvoke)
      {
        Stream imageStream = GetStreamWithPreload(imageUri);
        image.Dispatcher.Invoke(DispatcherPriority.Normal, new System.Action<System.Windows.Controls.Image, Stream>(LoadImage), image, imageStream);
      }
      else
      {
        Stream imageStream = GetCachedUrlStream(imageUri);
        LoadImage(image, imageStream);
      }
    }

    /// <summary>
    /// Any exception while decoding or assigning sets Source to null instead of propagating.
    /// </summary>
    public static void LoadImage(System.Windows.Controls.Image image, Stream imageStream)
    {
      try
      {
        BitmapImage bitmapImage = new BitmapImage();
        bitmapImage.BeginInit();
        bitmapImage.StreamSource = imageStream;
        bitmapImage.EndInit();
        image.BeginInit();
        image.Source = bitmapImage;
        image.EndInit();
      }
      catch
      {
        image.Source = null;
      }
    }

    public static Stream GetCachedUrlStream(System.Uri aUri)
    {
      try
      {
        var req = (HttpWebRequest)WebRequest.Create(aUri);
        req.CachePolicy = new System.Net.Cache.RequestCachePolicy(System.Net.Cache.RequestCacheLevel.Default);
        using (var response = req.GetResponse())
        {
          var stream = response.GetResponseStream();
          if (stream != null)
          {
            // The response is copied into memory and rewound so the returned stream stays readable
            // after the using block disposes the response.
            var memory = new MemoryStream();
            FileUtils.CopyStream(new BufferedStream(stream, 8192), memory, false);
            memory.Position = 0;
            return memory;
          }
          return null;
        }
      }
      catch
      {
        return null;
      }
    }

    public static Stream GetStreamWithPreload(System.Uri aUri)
    {
      Stream stream = GetCachedUrlStream(aUri);
      // Copies the data again into a fresh MemoryStream rewound to position zero.
      MemoryStream streamMemory = new MemoryStream();
      FileUtils.CopyStream(stream, streamMemory, false);
      streamMemory.Position = 0;
      return streamMemory;
    }
  }
}
