using System.Drawing;
using System.Globalization;
using System.Resources;

namespace Tortadex.SharedItems.Resources.Actions {
  /// <summary>
  /// Images of the shared popup menu actions, open to the modules (resource
  /// "Tortadex.SharedItems.Resources.Actions.ImagesPublic").
  /// </summary>
  public static class ImagesPublic {
    private static ResourceManager _ResourceManager;

    public static ResourceManager ResourceManager {
      get {
        if (_ResourceManager == null)
          _ResourceManager = new ResourceManager("Tortadex.SharedItems.Resources.Actions.ImagesPublic", typeof(ImagesPublic).Assembly);
        return _ResourceManager;
      }
    }

    public static CultureInfo Culture { get; set; }

    /// <summary>
    /// Image of "edit".
    /// </summary>
    public static Bitmap edit {
      get { return (Bitmap)ResourceManager.GetObject("edit", Culture); }
    }

    /// <summary>
    /// Image of "insert".
    /// </summary>
    public static Bitmap insert {
      get { return (Bitmap)ResourceManager.GetObject("insert", Culture); }
    }
  }
}
