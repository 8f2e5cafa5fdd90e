using System.Drawing;
using System.Globalization;
using System.Resources;

namespace EasyWeb.Client.Icons {
  /// <summary>
  /// Glyphs of the common actions (tree, menu and bar buttons) of EasyWeb and the modules built on it
  /// (resource "EasyWeb.Client.Icons.ActionImages").
  /// </summary>
  public static class ActionImages {
    private static ResourceManager _ResourceManager;

    internal static ResourceManager ResourceManager {
      get {
        if (_ResourceManager == null)
          _ResourceManager = new ResourceManager("EasyWeb.Client.Icons.ActionImages", typeof(ActionImages).Assembly);
        return _ResourceManager;
      }
    }

    internal static CultureInfo Culture { get; set; }

    /// <summary>
    /// Glyph "collapse all".
    /// </summary>
    public static Bitmap CollapseAll {
      get { return (Bitmap)ResourceManager.GetObject("CollapseAll", Culture); }
    }

    /// <summary>
    /// Glyph "copy".
    /// </summary>
    public static Bitmap Copy {
      get { return (Bitmap)ResourceManager.GetObject("Copy", Culture); }
    }

    /// <summary>
    /// Glyph "delete".
    /// </summary>
    public static Bitmap Delete {
      get { return (Bitmap)ResourceManager.GetObject("Delete", Culture); }
    }

    /// <summary>
    /// Glyph "earth, show in the web browser".
    /// </summary>
    public static Bitmap Earth {
      get { return (Bitmap)ResourceManager.GetObject("Earth", Culture); }
    }

    /// <summary>
    /// Glyph "edit".
    /// </summary>
    public static Bitmap Edit {
      get { return (Bitmap)ResourceManager.GetObject("Edit", Culture); }
    }

    /// <summary>
    /// Glyph "expand all".
    /// </summary>
    public static Bitmap ExpandAll {
      get { return (Bitmap)ResourceManager.GetObject("ExpandAll", Culture); }
    }

    /// <summary>
    /// Glyph "find".
    /// </summary>
    public static Bitmap Find {
      get { return (Bitmap)ResourceManager.GetObject("Find", Culture); }
    }

    /// <summary>
    /// Glyph "link".
    /// </summary>
    public static Bitmap Link {
      get { return (Bitmap)ResourceManager.GetObject("Link", Culture); }
    }

    /// <summary>
    /// Glyph "new".
    /// </summary>
    public static Bitmap New2 {
      get { return (Bitmap)ResourceManager.GetObject("New2", Culture); }
    }

    /// <summary>
    /// Glyph "refresh".
    /// </summary>
    public static Bitmap Refresh {
      get { return (Bitmap)ResourceManager.GetObject("Refresh", Culture); }
    }

    /// <summary>
    /// Glyph "rename".
    /// </summary>
    public static Bitmap Rename {
      get { return (Bitmap)ResourceManager.GetObject("Rename", Culture); }
    }
  }
}
