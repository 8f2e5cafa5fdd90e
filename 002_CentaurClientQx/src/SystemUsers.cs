using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Zenrilin.Data;
using DataType = Centaur.Data.DataType;

namespace Centaur.Client.Qx
{
  /// <summary>
  /// The system users of the server (qx_system:system_users_list), read once per connection, login
  /// session and user class, then served from the cache.
  /// </summary>
  public static class SystemUsers
  {
    private static readonly ConnectionSessionCache<SystemUserInfo[]> _Cache = new ConnectionSessionCache<SystemUserInfo[]>();

    /// <summary>
    /// The users of the class aUserClass; null or empty gives the users of every class.
    /// </summary>
    public static SystemUserInfo[] GetUsers(ICentaurConnection aConnection, string aUserClass)
    {
      if (aConnection == null)
      {
        throw new CentaurClientException("System users can't be read without a connection!");
      }
      return _Cache.Get(aConnection, aUserClass ?? string.Empty, LoadUsers);
    }

    /// <summary>
    /// The user of the numeric id among the users of aUserClass (null: of every class), or null.
    /// </summary>
    public static SystemUserInfo FindUserInfo(ICentaurConnection aConnection, int aIntUserId, string aUserClass)
    {
      return GetUsers(aConnection, aUserClass).FirstOrDefault(user => user.IntUserId == aIntUserId);
    }

    /// <summary>
    /// Params USER_CLASS (empty: every class); the answer is a table ID, UID, USER_CLASS,
    /// LOGIN_NAME, USER_NAME.
    /// </summary>
    private static SystemUserInfo[] LoadUsers(ICentaurConnection aConnection, string aUserClass)
    {
      CentaurDataQuery query = new CentaurDataQuery();
      query.Connection = aConnection;
      query.ErrorHandling = CentaurErrorHandling.ThrowException;
      query.Action = "qx_system:system_users_list";
      query.Params.Add("USER_CLASS", DataType.String, aUserClass);
      DataTable table = new DataTable();
      using (IDataReader reader = query.ExecuteReader())
      {
        DataUtils.TableLoadFromDataReader(reader, table);
      }
      return table.Rows.Cast<DataRow>()
        .Select(row => new SystemUserInfo(Convert.ToInt32(row["ID"]), Convert.ToString(row["USER_CLASS"]),
          Convert.ToString(row["USER_NAME"])))
        .ToArray();
    }
  }
}
