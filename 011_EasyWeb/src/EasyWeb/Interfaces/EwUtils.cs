/*
 * Static helpers for two-letter language codes, identifier slugs, country lookup from culture
 * names, lenient number conversion and splitting sequences into fixed-size chunks. "*" stands for
 * any language. The number converters share one invariant culture, so '.' is the decimal
 * separator.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;

namespace EasyWeb.Interfaces
{

public static class EwUtils
{
  // lang utils


  public static string LangCorrection(this string aLang)
  {
    var l = aLang.ToLowerInvariant();
    if(l.Length == 2) {
      return l;
    }
    if(l.Length > 2) {
      return l.Substring(0, 2);
    }
    // unebale to correct
    return string.Empty;
  }

  /// <summary>
  /// Same as LangCorrection, except that any code starting with '*' collapses to LangAnyIdentifier,
  /// so "*all" gives "*".
  /// </summary>
  public static string LangOrAnyCorrection(string aLang)
  {
    var l = aLang.ToLowerInvariant();
    if (l.Length > 0 && l[0] == '*')
    {
      return LangAnyIdentifier;
    }
    if(l.Length == 2) {
      return l;
    }
    if(l.Length > 2) {
      return l.Substring(0, 2);
    }
    // unebale to correct
    return string.Empty;
  }

  public static bool IsLangAny(this string aLang) 
  {
    return aLang.Length > 0 && aLang[0] == '*';
  }

  public static bool IsLang(string aLang) 
  {
    return aLang.Length == 2;
  }


  public static string LangAnyIdentifier => "*";

  /// <summary>
  /// After RemoveDiacritics, whitespace runs become '-', repeated hyphens merge, edge hyphens are
  /// trimmed, and finally every character other than ASCII letters, digits, '-' and '_' is dropped.
  /// " Hello  World! " gives "Hello-World". Because dropping comes last, "a !" ends as "a-".
  /// </summary>
  public static string MakeAutoIdentifierFromName(string name)
  {
    return Regex.Replace(Regex.Replace(Regex.Replace(Zenrilin.Utils.StringUtils.RemoveDiacritics(name), @"\s+", "-"), @"[\-]+", "-").Trim('-'), @"[^a-zA-Z0-9\-_]", "");

  }


  public static string GetCountryCodeByLanguageCultureCode(string aCultureCode, Func<bool> returnTwoLetterName)
  {
    return GetCountryCodeByLanguageCultureCodeOrig(aCultureCode, returnTwoLetterName);
  }

  /// <summary>
  /// The delegate is called only for a non-empty code. A neutral culture such as "de" is replaced
  /// by the first specific culture that GetCultures lists with it as parent, and its LCID gives the
  /// region. Any exception, including no such culture, yields an empty string.
  /// </summary>
  static string GetCountryCodeByLanguageCultureCodeOrig(string aCultureCode, Func<bool> returnTwoLetterName)
  {
    string cc = "";
    aCultureCode = (aCultureCode ?? "").Trim();
    if (aCultureCode.Length > 0) {
      var returnTwoLetterNameV = returnTwoLetterName();
      try {
        var neutralCulture = new CultureInfo(aCultureCode);
        if (neutralCulture.IsNeutralCulture) {
          neutralCulture = CultureInfo.GetCultures(CultureTypes.SpecificCultures).First(c => c.Parent.Equals(neutralCulture));
        }
        var region = new RegionInfo(neutralCulture.LCID);
        cc = returnTwoLetterNameV ? region.TwoLetterISORegionName : region.ThreeLetterISORegionName;
      } catch {
      }
    }
    return cc;
  }	

  /// <summary>
  /// Tries the code directly as a region name first, and only when that throws does it take the
  /// culture route.
  /// </summary>
  static string GetCountryCodeByLanguageCultureCodeNew(string cultureCode, Func<bool> returnTwoLetterName)
  {
    string cc = "";
    cultureCode = (cultureCode ?? "").Trim();
    if (cultureCode.Length > 0) {
      var returnTwoLetterNameV = returnTwoLetterName();
      try {
        RegionInfo region = null;
        try {
          region = new RegionInfo(cultureCode);
        }
        catch {
        }
        if (region == null) {
          var neutralCulture = new CultureInfo(cultureCode);
          if (neutralCulture.IsNeutralCulture) {
            neutralCulture = CultureInfo.GetCultures(CultureTypes.SpecificCultures).First(c => c.Parent.Equals(neutralCulture));
          }
          region = new RegionInfo(neutralCulture.LCID);
        }
        cc = returnTwoLetterNameV ? region.TwoLetterISORegionName : region.ThreeLetterISORegionName;
      } catch {
      }
    }
    return cc;
  }


  /// <summary>
  /// Null or DBNull give null. In strings each ',' is turned into '.' before an invariant parse, so
  /// "12,345" reads as 12.345 and, with the default two digits, rounds away from zero to 12.35. A
  /// null digits skips rounding, and any exception yields null.
  /// </summary>
  public static decimal? ConvertToNullableDecimal(object aValue, int? digits = 2)
  {
    decimal? res = null;
    try {
      if (aValue != null && aValue != System.DBNull.Value) {
        decimal value;
        if (aValue is decimal) {
          value = (decimal)aValue;
        } else if (aValue is string) {
          value = decimal.Parse(((string)aValue).Replace(',', '.'), System.Globalization.NumberStyles.Any, _InternalConversionCultureInfo);
        } else {
          value = Convert.ToDecimal(aValue);
        }
        if (digits.HasValue) {
          value = Math.Round(value, digits.Value, MidpointRounding.AwayFromZero);
        }
        res = value;
      }
    } catch {
    }
    return res;
  }

  public static double? ConvertToNullableDouble(object aValue, int? digits = 2)
  {
    double? res = null;
    try {
      if (aValue != null && aValue != System.DBNull.Value) {
        double value;
        if (aValue is double) {
          value = (double)aValue;
        } else if (aValue is string) {
          value = double.Parse(((string)aValue).Replace(',', '.'), System.Globalization.NumberStyles.Any, _InternalConversionCultureInfo);
        } else {
          value = Convert.ToDouble(aValue);
        }
        if (digits.HasValue) {
          value = Math.Round(value, digits.Value, MidpointRounding.AwayFromZero);
        }
        res = value;
      }
    } catch {
    }
    return res;
  }

  /// <summary>
  /// Items are grouped by index divided by the size, so five items with size 2 give [0,1], [2,3],
  /// [4]. The query is deferred, and a size of zero throws DivideByZeroException only when
  /// enumerated.
  /// </summary>
  public static IEnumerable<IEnumerable<T>> Partition<T>(this IEnumerable<T> aCollection, int aPartitionSize)
  {
    return aCollection
      .Select((item, idx) => new {item, idx})
      .GroupBy(x => x.idx / aPartitionSize)
      .Select(g => g.Select(x => x.item));
  }


  static readonly CultureInfo _InternalConversionCultureInfo = CultureInfo.InvariantCulture;
}

}
