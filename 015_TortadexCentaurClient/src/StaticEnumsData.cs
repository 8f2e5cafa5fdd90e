using System;
using Tortadex.Application;
using Centaur.Client.Qx;
using System.Windows.Forms;
using System.Drawing;

namespace Tortadex.CentaurClient
{
  /// <summary>
  /// Pomocná třída usnadňující práci se staticenum datovými sadami z Centaur.StaticEnums.
  /// </summary>
  public static class StaticEnumsData
  {
    /// <summary>
    /// Vrací aktuální seznam item pro danou statenumovou datovou sadu.
    /// </summary>

    public static StaticEnumItem[] GetItems(string staticEnumIdentifier, string[] tagsInclude = null, string[] tagsExclude = null)
    {
      // Null tag arrays are passed on unchanged, and StaticEnums decides what they mean.
      return StaticEnums.GetItems(CentaurProvider.Connection, staticEnumIdentifier, tagsInclude, tagsExclude);
    }

    public static StaticEnumItem GetItem(string staticEnumIdentifier, string value)
    {
      // Unlike FindItem, a missing value throws. Use this only where the value must exist.
      var item = StaticEnums.GetItem(CentaurProvider.Connection, staticEnumIdentifier, value);
      if (item == null)
      {
        throw new TortadexException(string.Format("Static enum value '{0}' not found in the enumeration type '{1}'!", value, staticEnumIdentifier));
      }
      return item;
    }

    /// <summary>
    /// Returns null for a missing value instead of throwing.
    /// </summary>
    public static StaticEnumItem FindItem(string staticEnumIdentifier, string value)
    {
      return StaticEnums.GetItem(CentaurProvider.Connection, staticEnumIdentifier, value);
    }

    public static StaticEnumItem FindItem(string staticEnumIdentifier, Int32 value)
    {
      return StaticEnums.GetItem(CentaurProvider.Connection, staticEnumIdentifier, value);
    }
    
    /// <summary>
    /// Vrací barvu hodnoty staticenumu.
    /// </summary>
    public static string EnumValueColorString(string staticEnumIdentifier, string value)
    {
      var item = StaticEnums.GetItem(CentaurProvider.Connection, staticEnumIdentifier, value);
      // Null when the value is missing. Otherwise the stored colour text is returned unparsed.
      return (item == null ? null : item.Color);
    }
    
    /// <summary>
    /// Vrací barvu hodnoty staticenumu.
    /// </summary>
    /// <remarks>
    /// Neexistující hodnota nebo neplatný zápis barvy vrací transparentní barvu.
    /// </remarks>
    public static Color EnumValueColor(string staticEnumIdentifier, string value)
    {
      var item = StaticEnums.GetItem(CentaurProvider.Connection, staticEnumIdentifier, value);
      Color result;
      if (item != null)
      {
        try
        {
          // Any parse failure falls back to Transparent instead of propagating the exception.
          result = System.Drawing.ColorTranslator.FromHtml(item.Color);
        }
        catch
        {
          result = Color.Transparent;
        }
      }
      else
      {
        result = Color.Transparent;
      }
      return result;
    }
    
    /// <summary>
    /// Vrací jméno hodnoty staticenumu.
    /// </summary>
    public static string EnumValueName(string staticEnumIdentifier, string value)
    {
      var item = StaticEnums.GetItem(CentaurProvider.Connection, staticEnumIdentifier, value);
      // Falls back to the raw value, so an unknown value still shows as its own text.
      return (item == null ? value : item.Name);
    }
  }
}
