// Stand-in for the Centaur application server: module "qx_system", the shared lists behind 002's
// StaticEnums and SystemUsers (static enumerations and system users), done on the tables.
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Centaur;
using Centaur.Data;
using Centaur.TransportProtocol;

namespace CentaurServer.Handlers
{
    /// <summary>
    /// Tables: static_enums (IDENTIFIER "module:Enum.Name", VALUE, NAME, COLOR in HTML notation,
    /// TAGS "a;b", ORDER_NO) and accounts (UID "u:1:main", USER_TYPE u|g, USER_CLASS, LOGIN_NAME,
    /// USER_NAME). Both requests come from CentaurDataQuery (a Lines + Params block) and are
    /// answered in the table format of DataTransportUtils.
    /// </summary>
    public class QxDataHandler
    {
        public void Register(IDictionary<string, Action<RequestContext>> actions)
        {
            actions["qx_system:static_enum_get_items"] = StaticEnumGetItems;
            actions["qx_system:system_users_list"] = SystemUsersList;
        }

        /// <summary>
        /// Lines = [enum identifier]. Answer: a table VALUE, NAME, COLOR, TAGS of the enumeration's
        /// items, ordered by ORDER_NO; 404 when the enumeration has no items.
        /// </summary>
        private static void StaticEnumGetItems(RequestContext context)
        {
            BlockParamsObjects request = context.ReadBlock();
            if (request.Lines.Count == 0)
                throw ServerException.NotFound("The request names no static enumeration.");
            string identifier = request.Lines[0];
            DataRow[] items = context.Store.Table("static_enums").Rows.Cast<DataRow>()
                .Where(row => string.Equals((string)row["IDENTIFIER"], identifier, StringComparison.OrdinalIgnoreCase))
                .OrderBy(row => row["ORDER_NO"] is int order ? order : 0)
                .ToArray();
            if (items.Length == 0)
                throw ServerException.NotFound("Unknown static enumeration '" + identifier + "'.");

            var result = new DataTable("static_enum_items");
            result.Columns.Add("VALUE", typeof(string));
            result.Columns.Add("NAME", typeof(string));
            result.Columns.Add("COLOR", typeof(string));
            result.Columns.Add("TAGS", typeof(string));
            foreach (DataRow row in items)
                result.Rows.Add(row["VALUE"], row["NAME"], row["COLOR"], row["TAGS"]);
            DataTransportUtils.WriteDataTable(context.Writer, result);
        }

        /// <summary>
        /// Params USER_CLASS (empty = every class). Answer: a table ID (the number of the UID), UID,
        /// USER_CLASS, LOGIN_NAME, USER_NAME of the user accounts (not groups), ordered by class and id.
        /// </summary>
        private static void SystemUsersList(RequestContext context)
        {
            BlockParamsObjects request = context.ReadBlock();
            string userClass = Convert.ToString(request.Params.GetNullable("USER_CLASS")).Trim();
            var result = new DataTable("system_users");
            result.Columns.Add("ID", typeof(int));
            result.Columns.Add("UID", typeof(string));
            result.Columns.Add("USER_CLASS", typeof(string));
            result.Columns.Add("LOGIN_NAME", typeof(string));
            result.Columns.Add("USER_NAME", typeof(string));
            var users = context.Store.Table("accounts").Rows.Cast<DataRow>()
                .Where(row => string.Equals((string)row["USER_TYPE"], "u", StringComparison.OrdinalIgnoreCase))
                .Where(row => userClass.Length == 0 || string.Equals(Convert.ToString(row["USER_CLASS"]), userClass, StringComparison.OrdinalIgnoreCase))
                .Select(row => new { Row = row, Uid = new UID_Identifier((string)row["UID"]) })
                .OrderBy(user => user.Uid.UserClass, StringComparer.OrdinalIgnoreCase)
                .ThenBy(user => user.Uid.IntUserId);
            foreach (var user in users)
                result.Rows.Add(user.Uid.IntUserId, user.Row["UID"], user.Row["USER_CLASS"], user.Row["LOGIN_NAME"], user.Row["USER_NAME"]);
            DataTransportUtils.WriteDataTable(context.Writer, result);
        }
    }
}
