/*
 * Wraps a value of type T with an optional resource-backed converter and culture, so it can be
 * compared and passed around like the plain value but rendered as text through
 * EnumResourceConverter. Implicit conversions in both directions let callers use either form, and
 * equality and hashing use only the wrapped value.
 */
using System;
using System.Globalization;
using System.Resources;

namespace Zenrilin.Localization
{
  public struct EnumLocalized<T> 
    where T : struct
  {
    private readonly T _Value;
    private readonly EnumResourceConverter _Converter;
    /// <summary>
    /// Not readonly because the Culture setter writes it; since this is a struct, setting Culture
    /// on a copy leaves other copies unchanged.
    /// </summary>
    private CultureInfo _Culture;

    public EnumLocalized(T aValue, CultureInfo aCulture = null)
    {
      _Value = aValue;
      _Culture = aCulture;
      _Converter = null;
    }

    /// <summary>
    /// The chained constructor stores the value and culture first, then the converter for typeof(T)
    /// and the given resource manager replaces the null it set.
    /// </summary>
    public EnumLocalized(T aValue, ResourceManager aResourceManager, CultureInfo aCulture = null) : this(aValue, aCulture)
    {
      _Converter = EnumResourceConverter.GetConverter(typeof(T), aResourceManager);
    }

    internal EnumLocalized(T aValue, EnumResourceConverter aConverter, CultureInfo aCulture) : this(aValue, aCulture)
    {
      _Converter = aConverter;
    }
    
    public static bool operator == (EnumLocalized<T> a, T b)
    {
      return a.Value.Equals(b);
    }

    public static bool operator == (T a, EnumLocalized<T> b)
    {
      return b.Value.Equals(a);
    }

    public static bool operator !=(EnumLocalized<T> a, T b)
    {
      return !a.Value.Equals(b);
    }

    public static bool operator !=(T a, EnumLocalized<T> b)
    {
      return !b.Value.Equals(a);
    }

    public static implicit operator T(EnumLocalized<T> m)
    {
      return m._Value;
    }

    public static implicit operator EnumLocalized<T>(T value)
    {
      // The null matches the CultureInfo overload, so the result has no converter and no culture.
      return new EnumLocalized<T>(value, null);
    }

    public override bool Equals(object obj)
    {      
      if (obj == null) return false;
      if (obj is T) return _Value.Equals(obj);      
      if (obj is EnumLocalized<T>) return _Value.Equals(((EnumLocalized<T>)obj)._Value);
      return base.Equals(obj);
    }


    public override int GetHashCode()
    {
      return _Value.GetHashCode();
    }

    public CultureInfo Culture
    {
      get { return _Culture; }
      set { _Culture = value; }
    }

    public T Value
    {
      get { return _Value; }
    }

    /// <summary>
    /// The stored culture may be null, which takes the culture-less branches below.
    /// </summary>
    public override string ToString()
    {
      return ToString(_Culture);
    }
    public string ToString(CultureInfo aCultureInfo)
    {
      if (_Converter != null)
      {
        // With no culture, the cast selects TypeConverter's one-argument ConvertToString;
        // otherwise the culture is passed with a null descriptor context.
        return aCultureInfo == null ? ((System.ComponentModel.TypeConverter)_Converter).ConvertToString(_Value) : _Converter.ConvertToString(null, aCultureInfo, _Value);
      }
      else
      {
        // When T is a struct that is not an enum, _Value as Enum is null.
        return aCultureInfo == null ? EnumResourceConverter.ConvertToString(_Value as Enum, null) : EnumResourceConverter.ConvertToString(_Value as Enum, aCultureInfo);
      }
    }
  }
}
