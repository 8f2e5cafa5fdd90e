using System;
using System.Linq;

namespace Centaur.Client.Qx
{
  /// <summary>
  /// One value of a server static enumeration (a row of qx_system:static_enum_get_items): the
  /// value kept, the name shown, its colour as the server stores it (HTML notation) and its tags.
  /// </summary>
  public class StaticEnumItem
  {
    public StaticEnumItem(string aValue, string aName, string aColor, string[] aTags)
    {
      Value = aValue;
      Name = aName;
      Color = aColor;
      Tags = aTags ?? new string[0];
    }

    public string Value { get; private set; }

    public string Name { get; private set; }

    public string Color { get; private set; }

    public string[] Tags { get; private set; }

    /// <summary>
    /// True when the item carries at least one of aTags (tags match without regard to case).
    /// </summary>
    public bool HasAnyTag(string[] aTags)
    {
      return aTags.Any(tag => Tags.Contains(tag, StringComparer.OrdinalIgnoreCase));
    }

    public override string ToString()
    {
      return Name;
    }
  }
}
