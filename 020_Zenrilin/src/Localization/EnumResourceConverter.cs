using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Resources;

namespace Zenrilin.Localization
{
  /// <summary>
  /// Enum converter whose texts come from a ResourceManager. The text of a value is the resource
  /// "EnumTypeName_ValueName", else the resource "ValueName", else the value's DescriptionAttribute,
  /// else its name. Flags values that are not defined as one member are written as their parts
  /// joined by ", ".
  /// </summary>
  public class EnumResourceConverter : EnumConverter
  {
    private static readonly Dictionary<Type, EnumResourceConverter> _DefaultConverters = new Dictionary<Type, EnumResourceConverter>();
    private static readonly Dictionary<Tuple<Type, ResourceManager>, EnumResourceConverter> _Converters = new Dictionary<Tuple<Type, ResourceManager>, EnumResourceConverter>();

    private readonly ResourceManager _ResourceManager;
    private readonly bool _IsFlags;

    public EnumResourceConverter(Type aEnumType, ResourceManager aResourceManager) : base(aEnumType)
    {
      _ResourceManager = aResourceManager;
      _IsFlags = aEnumType.GetCustomAttributes(typeof(FlagsAttribute), true).Length > 0;
    }

    public ResourceManager ResourceManager
    {
      get { return _ResourceManager; }
    }

    /// <summary>
    /// One converter per enum type and resource manager. Without a resource manager the type's own
    /// converter is used when it is an EnumResourceConverter (set by [TypeConverter]).
    /// </summary>
    public static EnumResourceConverter GetConverter(Type aEnumType, ResourceManager aResourceManager)
    {
      if (aEnumType == null)
        throw new ArgumentNullException("aEnumType");
      if (aResourceManager == null)
      {
        lock (_DefaultConverters)
        {
          EnumResourceConverter result;
          if (!_DefaultConverters.TryGetValue(aEnumType, out result))
          {
            result = TypeDescriptor.GetConverter(aEnumType) as EnumResourceConverter ?? new EnumResourceConverter(aEnumType, null);
            _DefaultConverters[aEnumType] = result;
          }
          return result;
        }
      }
      lock (_Converters)
      {
        var key = Tuple.Create(aEnumType, aResourceManager);
        EnumResourceConverter result;
        if (!_Converters.TryGetValue(key, out result))
        {
          result = new EnumResourceConverter(aEnumType, aResourceManager);
          _Converters[key] = result;
        }
        return result;
      }
    }

    /// <summary>
    /// Text of an enum value through its type's converter; a null value gives an empty string.
    /// </summary>
    public static string ConvertToString(Enum aValue, CultureInfo aCulture)
    {
      if (aValue == null)
        return string.Empty;
      return GetConverter(aValue.GetType(), null).GetValueText(aValue, aCulture);
    }

    public static EnumLocalized<T>[] GetValues<T>(CultureInfo aCulture) where T : struct
    {
      return GetValues<T>(null, aCulture);
    }

    /// <summary>
    /// Every member of T wrapped for display, in declaration order.
    /// </summary>
    public static EnumLocalized<T>[] GetValues<T>(ResourceManager aResourceManager, CultureInfo aCulture) where T : struct
    {
      EnumResourceConverter converter = GetConverter(typeof(T), aResourceManager);
      return Enum.GetValues(typeof(T)).Cast<T>().Select(v => new EnumLocalized<T>(v, converter, aCulture)).ToArray();
    }

    /// <summary>
    /// Every member of the enum as value and display text.
    /// </summary>
    public static KeyValuePair<object, string>[] GetPairValues(Type aEnumType, CultureInfo aCulture)
    {
      return GetPairValues(aEnumType, null, aCulture);
    }

    public static KeyValuePair<object, string>[] GetPairValues(Type aEnumType, ResourceManager aResourceManager, CultureInfo aCulture)
    {
      EnumResourceConverter converter = GetConverter(aEnumType, aResourceManager);
      return Enum.GetValues(aEnumType).Cast<object>().Select(v => new KeyValuePair<object, string>(v, converter.GetValueText(v, aCulture))).ToArray();
    }

    public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
    {
      return destinationType == typeof(string) || base.CanConvertTo(context, destinationType);
    }

    public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
    {
      return sourceType == typeof(string) || base.CanConvertFrom(context, sourceType);
    }

    public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
    {
      if (destinationType == typeof(string) && value != null && EnumType.IsInstanceOfType(value))
        return GetValueText(value, culture);
      return base.ConvertTo(context, culture, value, destinationType);
    }

    /// <summary>
    /// Accepts the display text of a member (or of flags parts joined by ','), else whatever
    /// EnumConverter accepts (names and numbers).
    /// </summary>
    public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
    {
      string text = value as string;
      if (text != null)
      {
        object found = FindValueByText(text.Trim(), culture);
        if (found != null)
          return found;
        if (_IsFlags && text.IndexOf(',') != -1)
        {
          long bits = 0;
          bool allFound = true;
          foreach (string part in text.Split(','))
          {
            object partValue = FindValueByText(part.Trim(), culture);
            if (partValue == null)
            {
              allFound = false;
              break;
            }
            bits |= Convert.ToInt64(partValue, CultureInfo.InvariantCulture);
          }
          if (allFound)
            return Enum.ToObject(EnumType, bits);
        }
      }
      return base.ConvertFrom(context, culture, value);
    }

    private object FindValueByText(string aText, CultureInfo aCulture)
    {
      foreach (object member in Enum.GetValues(EnumType))
      {
        if (string.Equals(GetMemberText(member, aCulture), aText, StringComparison.CurrentCultureIgnoreCase))
          return member;
      }
      return null;
    }

    /// <summary>
    /// Display text of a value, splitting undefined flags combinations into their members.
    /// </summary>
    protected virtual string GetValueText(object aValue, CultureInfo aCulture)
    {
      if (Enum.IsDefined(EnumType, aValue) || !_IsFlags)
        return GetMemberText(aValue, aCulture);

      ulong bits = ToUInt64(aValue);
      var parts = new List<string>();
      foreach (object member in Enum.GetValues(EnumType))
      {
        ulong memberBits = ToUInt64(member);
        if (memberBits != 0 && (bits & memberBits) == memberBits)
        {
          parts.Add(GetMemberText(member, aCulture));
          bits &= ~memberBits;
        }
      }
      // Bits that no member covers keep their number, so nothing is lost.
      if (bits != 0 || parts.Count == 0)
        return GetMemberText(aValue, aCulture);
      return string.Join(", ", parts.ToArray());
    }

    private static ulong ToUInt64(object aEnumValue)
    {
      Type underlying = Enum.GetUnderlyingType(aEnumValue.GetType());
      if (underlying == typeof(ulong))
        return Convert.ToUInt64(aEnumValue, CultureInfo.InvariantCulture);
      return unchecked((ulong)Convert.ToInt64(aEnumValue, CultureInfo.InvariantCulture));
    }

    /// <summary>
    /// Text of one defined member (or of an undefined number, which is its number).
    /// </summary>
    protected virtual string GetMemberText(object aValue, CultureInfo aCulture)
    {
      string name = Enum.GetName(EnumType, aValue);
      if (name == null)
        return Convert.ToString(Convert.ChangeType(aValue, Enum.GetUnderlyingType(EnumType), CultureInfo.InvariantCulture), CultureInfo.InvariantCulture);

      if (_ResourceManager != null)
      {
        string text = GetResourceString(EnumType.Name + "_" + name, aCulture) ?? GetResourceString(name, aCulture);
        if (text != null)
          return text;
      }

      FieldInfo field = EnumType.GetField(name, BindingFlags.Public | BindingFlags.Static);
      if (field != null)
      {
        var description = (DescriptionAttribute)Attribute.GetCustomAttribute(field, typeof(DescriptionAttribute));
        if (description != null && !string.IsNullOrEmpty(description.Description))
          return description.Description;
      }
      return name;
    }

    /// <summary>
    /// A missing resource (or missing resource file) gives null.
    /// </summary>
    private string GetResourceString(string aKey, CultureInfo aCulture)
    {
      try
      {
        return _ResourceManager.GetString(aKey, aCulture);
      }
      catch (MissingManifestResourceException)
      {
        return null;
      }
      catch (MissingSatelliteAssemblyException)
      {
        return null;
      }
    }
  }
}
