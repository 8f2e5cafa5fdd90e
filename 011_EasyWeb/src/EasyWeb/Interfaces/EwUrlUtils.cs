/*
 * Builds and parses item URLs of the form prefix + "://" + identifier. New URLs always use
 * cEwProtocol, while reading accepts either cEwProtocol or cEwProtocolOld. Every GetEwUrl overload
 * ends in concatenating EwProtocolPrefix with a Guid or with an EwUrlIdentifier's string form. The
 * overloads that take the Guid as a string return an empty string when it cannot be parsed.
 */
using System;

namespace EasyWeb.Interfaces
{

public static class EwUrlUtils
{
  public const string cEwProtocol = "ew";
  public const string cEwProtocolOld = "iwp";

  public static string EwProtocolPrefix => $"{cEwProtocol}://";
  public static string EwProtocolPrefixOld => $"{cEwProtocolOld}://";


  public static string GetEwUrl(Guid aItemGuid) 
  {
    return EwProtocolPrefix + aItemGuid;
  }

  public static string GetEwUrl(string aItemGuid) 
  {
    try {
      return GetEwUrl(new Guid(aItemGuid));
    } catch {
      return string.Empty;
    }
  }

  public static string GetEwUrl(string aItemGuid, string aDataName) 
  {
    try {
      return GetEwUrl(new Guid(aItemGuid), aDataName);
    } catch {
      return string.Empty;
    }
  }

  public static string GetEwUrl(Guid aItemGuid, string aDataName) 
  {
    return GetEwUrl(new EwUrlIdentifier
    {
      Guid = aItemGuid,
      Type = EwUrlIdentifierType.Item,
      DataName = aDataName
    });
  }

  public static string GetEwUrl(Guid aItemGuid, string aLang, string aDataName) 
  {
    return GetEwUrl(new EwUrlIdentifier
    {
      Guid = aItemGuid,
      Type = EwUrlIdentifierType.Item,
      DataName = aDataName,
      Lang = aLang
    });
  }

  public static string GetEwUrl(EwUrlIdentifier aEwIdentifier)
  {
    return EwProtocolPrefix + aEwIdentifier;
  }

  public static bool IsEwUrl(string aUrl) 
  {
    return
      aUrl.ToLower().StartsWith(EwProtocolPrefix) ||
      aUrl.ToLower().StartsWith(EwProtocolPrefixOld);
  }


  public static EwUrlIdentifier GetEwIdentifier(string aUrl) 
  {
    if (!IsEwUrl(aUrl)) {
      return null;
    }
    try {
      return new EwUrlIdentifier(TrimToIdentifier(aUrl));
    } catch {
      return null;
    }
  }

  public static string TrimToIdentifier(string aUrl)
  {
    if (IsEwUrl(aUrl)) {
      var i = aUrl.IndexOf("://", StringComparison.Ordinal);
      return aUrl.Substring(i + 3);
    }
    return aUrl;
  }

  public static string TrimUrlQueryString(string aUrl) 
  {
    var i = aUrl.IndexOf('?');
    if (i != -1) {
      aUrl = aUrl.Substring(0, i);
    }
    return aUrl;
  }

} //EwUrlUtils

}
