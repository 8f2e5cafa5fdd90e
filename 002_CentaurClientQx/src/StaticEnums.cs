using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using Zenrilin.Data;

namespace Centaur.Client.Qx
{
  /// <summary>
  /// Static enumerations of the server ("module:Enum.Name"): their items are read once per
  /// connection and login session (qx_system:static_enum_get_items) and then served from the cache.
  /// </summary>
  public static class StaticEnums
  {
    private static readonly ConnectionSessionCache<StaticEnumItem[]> _Cache = new ConnectionSessionCache<StaticEnumItem[]>();

    /// <summary>
    /// The items of the enumeration in the server's order. With aTagsInclude only the items that
    /// carry one of those tags are returned; an item carrying one of aTagsExclude is left out.
    /// </summary>
    public static StaticEnumItem[] GetItems(ICentaurConnection aConnection, string aStaticEnumIdentifier,
      string[] aTagsInclude, string[] aTagsExclude)
    {
      IEnumerable<StaticEnumItem> items = GetAllItems(aConnection, aStaticEnumIdentifier);
      if (aTagsInclude != null && aTagsInclude.Length > 0)
      {
        items = items.Where(item => item.HasAnyTag(aTagsInclude));
      }
      if (aTagsExclude != null && aTagsExclude.Length > 0)
      {
        items = items.Where(item => !item.HasAnyTag(aTagsExclude));
      }
      return items.ToArray();
    }

    /// <summary>
    /// The item of the value (matched without regard to case), or null.
    /// </summary>
    public static StaticEnumItem GetItem(ICentaurConnection aConnection, string aStaticEnumIdentifier, string aValue)
    {
      return GetAllItems(aConnection, aStaticEnumIdentifier)
        .FirstOrDefault(item => StringComparer.OrdinalIgnoreCase.Equals(item.Value, aValue));
    }

    /// <summary>
    /// The item of a numeric value, or null.
    /// </summary>
    public static StaticEnumItem GetItem(ICentaurConnection aConnection, string aStaticEnumIdentifier, int aValue)
    {
      return GetItem(aConnection, aStaticEnumIdentifier, aValue.ToString(CultureInfo.InvariantCulture));
    }

    /// <summary>
    /// The cached items; a new login session (or a first call) reads them from the server.
    /// </summary>
    private static StaticEnumItem[] GetAllItems(ICentaurConnection aConnection, string aStaticEnumIdentifier)
    {
      if (aConnection == null)
      {
        throw new CentaurClientException("Static enum items can't be read without a connection!");
      }
      return _Cache.Get(aConnection, aStaticEnumIdentifier, LoadItems);
    }

    /// <summary>
    /// Lines = [enum identifier]; the answer is a table VALUE, NAME, COLOR, TAGS ("a;b").
    /// </summary>
    private static StaticEnumItem[] LoadItems(ICentaurConnection aConnection, string aStaticEnumIdentifier)
    {
      CentaurDataQuery query = new CentaurDataQuery();
      query.Connection = aConnection;
      query.ErrorHandling = CentaurErrorHandling.ThrowException;
      query.Action = "qx_system:static_enum_get_items";
      query.Lines = new string[] { aStaticEnumIdentifier };
      DataTable table = new DataTable();
      using (IDataReader reader = query.ExecuteReader())
      {
        DataUtils.TableLoadFromDataReader(reader, table);
      }
      return table.Rows.Cast<DataRow>()
        .Select(row => new StaticEnumItem(
          Convert.ToString(row["VALUE"], CultureInfo.InvariantCulture),
          DataUtils.IsNull(row["NAME"]) ? null : Convert.ToString(row["NAME"]),
          DataUtils.IsNull(row["COLOR"]) ? null : Convert.ToString(row["COLOR"]),
          Convert.ToString(row["TAGS"]).Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries).Select(tag => tag.Trim()).ToArray()))
        .ToArray();
    }
  }
}
