// Stand-in for the Centaur application server: module "users_manager" (the accounts, the group
// memberships and the permission grants that 016_TortadexClientUsersManager edits).
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using Centaur;
using Centaur.Data;
using Centaur.Perms;
using Centaur.TransportProtocol;

namespace CentaurServer.Handlers
{
    /// <summary>
    /// Tables: accounts (UID "u:1:main" / "g:1:main", USER_TYPE u|g, USER_CLASS, LOGIN_NAME,
    /// USER_NAME, BLOCKED, PASSWORD_HASH = StdPasswordHash of the password); user_groups (UID_USER,
    /// UID_GROUP); perms (UID, PERM_FULL_IDENTIFIER, CONTEXT_ID); perm_groups (PERM_GROUP_IDENTIFIER,
    /// USER_CLASS, PATH, NAME, DESCRIPTION, DEPEND_ON_CONTEXT); perm_group_items
    /// (PERM_GROUP_IDENTIFIER, PERM_FULL_IDENTIFIER, NAME, DESCRIPTION, PRIORITY);
    /// perm_group_contexts (PERM_GROUP_IDENTIFIER, CONTEXT_ID, NAME).
    /// Every request is a Lines + Params block. The list queries (CentaurDataQuery) are answered in
    /// the table format of DataTransportUtils, the other calls (CentaurParamsService) with a Lines +
    /// Params block.
    /// </summary>
    public class UsersManagerHandler
    {
        private const string cModule = "users_manager:";

        private readonly SessionList _Sessions;

        public UsersManagerHandler(SessionList sessions)
        {
            _Sessions = sessions;
        }

        public void Register(IDictionary<string, Action<RequestContext>> actions)
        {
            actions[cModule + "get_accounts_list"] = context => AccountsList(context, null);
            actions[cModule + "get_users_list"] = context => AccountsList(context, "u");
            actions[cModule + "get_groups_list"] = context => AccountsList(context, "g");
            actions[cModule + "get_user_groups"] = GetUserGroups;
            actions[cModule + "get_account_info"] = GetAccountInfo;
            actions[cModule + "get_account_pass"] = GetAccountPass;
            actions[cModule + "account_create"] = AccountCreate;
            actions[cModule + "account_rename"] = AccountRename;
            actions[cModule + "account_delete"] = AccountDelete;
            actions[cModule + "account_set_blocked"] = AccountSetBlocked;
            actions[cModule + "user_add_to_group"] = UserAddToGroup;
            actions[cModule + "user_remove_from_group"] = UserRemoveFromGroup;
            actions[cModule + "user_change_password"] = UserChangePassword;
            actions[cModule + "set_perm"] = SetPerm;
            actions[cModule + "get_perm_groups_list"] = GetPermGroupsList;
            actions[cModule + "get_perm_group_contexts"] = GetPermGroupContexts;
            actions[cModule + "get_perm_group"] = GetPermGroup;
        }

        #region Accounts

        /// <summary>
        /// Params USER_CLASS (empty = "main"). Answer: a table UID, ID, USER_TYPE, LOGIN_NAME,
        /// USER_NAME, BLOCKED of the accounts of that class (of the one type, when given), ordered
        /// by type and login name.
        /// </summary>
        private static void AccountsList(RequestContext context, string userType)
        {
            BlockParamsObjects request = context.ReadBlock();
            string userClass = UserClass(request.Params);
            var result = new DataTable("accounts");
            result.Columns.Add("UID", typeof(string));
            result.Columns.Add("ID", typeof(int));
            result.Columns.Add("USER_TYPE", typeof(string));
            result.Columns.Add("LOGIN_NAME", typeof(string));
            result.Columns.Add("USER_NAME", typeof(string));
            result.Columns.Add("BLOCKED", typeof(bool));
            IEnumerable<DataRow> accounts = context.Store.Table("accounts").Rows.Cast<DataRow>()
                .Where(row => string.Equals(Convert.ToString(row["USER_CLASS"]), userClass, StringComparison.OrdinalIgnoreCase))
                .Where(row => userType == null || string.Equals((string)row["USER_TYPE"], userType, StringComparison.OrdinalIgnoreCase))
                .OrderBy(row => (string)row["USER_TYPE"], StringComparer.OrdinalIgnoreCase)
                .ThenBy(row => Convert.ToString(row["LOGIN_NAME"]), StringComparer.OrdinalIgnoreCase);
            foreach (DataRow row in accounts)
            {
                string uid = (string)row["UID"];
                result.Rows.Add(uid, new UID_Identifier(uid).IntUserId, row["USER_TYPE"], row["LOGIN_NAME"], row["USER_NAME"], IsBlocked(row));
            }
            DataTransportUtils.WriteDataTable(context.Writer, result);
        }

        /// <summary>Params UID. Answer: Lines = the UIDs of the groups the account belongs to.</summary>
        private static void GetUserGroups(RequestContext context)
        {
            BlockParamsObjects request = context.ReadBlock();
            DataRow account = FindAccount(context, request.Params["UID"]);
            var response = new BlockParamsObjects();
            foreach (DataRow row in Memberships(context, (string)account["UID"], "UID_USER"))
                response.Lines.Add((string)row["UID_GROUP"]);
            context.WriteBlock(response);
        }

        /// <summary>Params UID. Answer: Params UID, USER_TYPE, USER_CLASS, LOGIN_NAME, USER_NAME, BLOCKED.</summary>
        private static void GetAccountInfo(RequestContext context)
        {
            BlockParamsObjects request = context.ReadBlock();
            DataRow account = FindAccount(context, request.Params["UID"]);
            var response = new BlockParamsObjects();
            response.Params.Add("UID", DataType.String, account["UID"]);
            response.Params.Add("USER_TYPE", DataType.String, account["USER_TYPE"]);
            response.Params.Add("USER_CLASS", DataType.String, account["USER_CLASS"]);
            response.Params.Add("LOGIN_NAME", DataType.String, Convert.ToString(account["LOGIN_NAME"]));
            response.Params.Add("USER_NAME", DataType.String, Convert.ToString(account["USER_NAME"]));
            response.Params.Add("BLOCKED", DataType.Bool, IsBlocked(account));
            context.WriteBlock(response);
        }

        /// <summary>
        /// Params UID. Answer: Params password, the password as the server keeps it: the client's
        /// hash (StdPasswordHash), since the password itself is never stored.
        /// </summary>
        private static void GetAccountPass(RequestContext context)
        {
            BlockParamsObjects request = context.ReadBlock();
            DataRow account = FindAccount(context, request.Params["UID"]);
            var response = new BlockParamsObjects();
            response.Params.Add("password", DataType.String, Convert.ToString(account["PASSWORD_HASH"]));
            context.WriteBlock(response);
        }

        /// <summary>
        /// Params USER_TYPE u|g, USER_CLASS, LOGIN_NAME, USER_NAME, NEW_PASSWORD. The new account
        /// gets the next number of its type and class; a user's password is kept as its hash.
        /// Answer: Params UID.
        /// </summary>
        private static void AccountCreate(RequestContext context)
        {
            BlockParamsObjects request = context.ReadBlock();
            string userType = Convert.ToString(request.Params.GetNullable("USER_TYPE")).Trim().ToLowerInvariant();
            if (userType != "u" && userType != "g")
                throw Refused("The account type must be 'u' (user) or 'g' (group).");
            string userClass = UserClass(request.Params);
            string loginName = LoginName(request.Params);
            CheckLoginNameFree(context, userType, userClass, loginName, null);

            DataTable accounts = context.Store.Table("accounts");
            int newId = accounts.Rows.Cast<DataRow>()
                .Where(row => string.Equals((string)row["USER_TYPE"], userType, StringComparison.OrdinalIgnoreCase)
                    && string.Equals(Convert.ToString(row["USER_CLASS"]), userClass, StringComparison.OrdinalIgnoreCase))
                .Select(row => new UID_Identifier((string)row["UID"]).IntUserId)
                .DefaultIfEmpty(0).Max() + 1;
            string uid = UID_Identifier.CreateUID(userType == "g" ? UID_UserType.Group : UID_UserType.User, newId, userClass);

            DataRow account = accounts.NewRow();
            account["UID"] = uid;
            account["USER_TYPE"] = userType;
            account["USER_CLASS"] = userClass;
            account["LOGIN_NAME"] = loginName;
            account["USER_NAME"] = Convert.ToString(request.Params.GetNullable("USER_NAME"));
            account["BLOCKED"] = false;
            if (userType == "u")
                account["PASSWORD_HASH"] = StdPasswordHash.HashPassword(Convert.ToString(request.Params.GetNullable("NEW_PASSWORD")));
            accounts.Rows.Add(account);

            var response = new BlockParamsObjects();
            response.Params.Add("UID", DataType.String, uid);
            context.WriteBlock(response);
        }

        /// <summary>Params UID, LOGIN_NAME, USER_NAME.</summary>
        private static void AccountRename(RequestContext context)
        {
            BlockParamsObjects request = context.ReadBlock();
            DataRow account = FindAccount(context, request.Params["UID"]);
            string loginName = LoginName(request.Params);
            CheckLoginNameFree(context, (string)account["USER_TYPE"], Convert.ToString(account["USER_CLASS"]), loginName, (string)account["UID"]);
            account["LOGIN_NAME"] = loginName;
            account["USER_NAME"] = Convert.ToString(request.Params.GetNullable("USER_NAME"));
            context.WriteBlock(new BlockParamsObjects());
        }

        /// <summary>
        /// Params UID. The account goes with its memberships (as a user or as a group) and its
        /// grants; its open sessions are closed.
        /// </summary>
        private void AccountDelete(RequestContext context)
        {
            BlockParamsObjects request = context.ReadBlock();
            DataRow account = FindAccount(context, request.Params["UID"]);
            string uid = (string)account["UID"];
            foreach (DataRow row in Memberships(context, uid, "UID_USER").Concat(Memberships(context, uid, "UID_GROUP")).ToList())
                row.Delete();
            foreach (DataRow row in Grants(context, uid).ToList())
                row.Delete();
            account.Delete();
            _Sessions.CloseOfUser(uid);
            context.WriteBlock(new BlockParamsObjects());
        }

        /// <summary>Params UID, BLOCKED. A blocked user can't log in.</summary>
        private static void AccountSetBlocked(RequestContext context)
        {
            BlockParamsObjects request = context.ReadBlock();
            DataRow account = FindAccount(context, request.Params["UID"]);
            bool blocked = Convert.ToBoolean(request.Params.GetNullable("BLOCKED") ?? false, CultureInfo.InvariantCulture);
            account["BLOCKED"] = blocked;
            context.WriteBlock(new BlockParamsObjects());
        }

        #endregion

        #region Groups and passwords

        /// <summary>Params UID_USER, UID_GROUP. A membership that exists already stays as it is.</summary>
        private static void UserAddToGroup(RequestContext context)
        {
            BlockParamsObjects request = context.ReadBlock();
            DataRow user, group;
            FindUserAndGroup(context, request.Params, out user, out group);
            string uidUser = (string)user["UID"];
            string uidGroup = (string)group["UID"];
            DataTable userGroups = context.Store.Table("user_groups");
            if (!Memberships(context, uidUser, "UID_USER").Any(row => string.Equals((string)row["UID_GROUP"], uidGroup, StringComparison.OrdinalIgnoreCase)))
                userGroups.Rows.Add(uidUser, uidGroup);
            context.WriteBlock(new BlockParamsObjects());
        }

        /// <summary>Params UID_USER, UID_GROUP.</summary>
        private static void UserRemoveFromGroup(RequestContext context)
        {
            BlockParamsObjects request = context.ReadBlock();
            DataRow user, group;
            FindUserAndGroup(context, request.Params, out user, out group);
            string uidGroup = (string)group["UID"];
            foreach (DataRow row in Memberships(context, (string)user["UID"], "UID_USER")
                .Where(row => string.Equals((string)row["UID_GROUP"], uidGroup, StringComparison.OrdinalIgnoreCase)).ToList())
                row.Delete();
            context.WriteBlock(new BlockParamsObjects());
        }

        /// <summary>
        /// Params UID, NEW_PASSWORD, LogoutUserSession. The password is kept as its hash; with
        /// LogoutUserSession the user's open sessions are closed, so the user has to log in again.
        /// </summary>
        private void UserChangePassword(RequestContext context)
        {
            BlockParamsObjects request = context.ReadBlock();
            DataRow account = FindAccount(context, request.Params["UID"]);
            if (!string.Equals((string)account["USER_TYPE"], "u", StringComparison.OrdinalIgnoreCase))
                throw Refused("Only a user has a password.");
            account["PASSWORD_HASH"] = StdPasswordHash.HashPassword(Convert.ToString(request.Params.GetNullable("NEW_PASSWORD")));
            if (Convert.ToBoolean(request.Params.GetNullable("LogoutUserSession") ?? false, CultureInfo.InvariantCulture))
                _Sessions.CloseOfUser((string)account["UID"]);
            context.WriteBlock(new BlockParamsObjects());
        }

        #endregion

        #region Permissions

        /// <summary>
        /// Params UID, PERM_FULL_IDENTIFIER, CONTEXT_ID (empty = every context), CHECKED. CHECKED
        /// adds the account's own grant, otherwise that grant is removed.
        /// </summary>
        private static void SetPerm(RequestContext context)
        {
            BlockParamsObjects request = context.ReadBlock();
            DataRow account = FindAccount(context, request.Params["UID"]);
            string uid = (string)account["UID"];
            string permIdentifier = Convert.ToString(request.Params.GetNullable("PERM_FULL_IDENTIFIER")).Trim();
            if (permIdentifier.Length == 0)
                throw Refused("No permission was given.");
            string contextId = Convert.ToString(request.Params.GetNullable("CONTEXT_ID"));
            bool grant = Convert.ToBoolean(request.Params.GetNullable("CHECKED") ?? false, CultureInfo.InvariantCulture);

            List<DataRow> own = OwnGrants(context, uid, permIdentifier, contextId).ToList();
            if (grant && own.Count == 0)
                context.Store.Table("perms").Rows.Add(uid, permIdentifier, contextId.Length == 0 ? (object)DBNull.Value : contextId);
            if (!grant)
            {
                foreach (DataRow row in own)
                    row.Delete();
            }
            context.WriteBlock(new BlockParamsObjects());
        }

        /// <summary>
        /// Params USER_CLASS, START_WITH (the groups whose identifier starts with it; empty = all).
        /// Answer: a table PERM_GROUP_IDENTIFIER, NAME, DEPEND_ON_CONTEXT, PATH, DESCRIPTION.
        /// </summary>
        private static void GetPermGroupsList(RequestContext context)
        {
            BlockParamsObjects request = context.ReadBlock();
            string userClass = UserClass(request.Params);
            string startWith = Convert.ToString(request.Params.GetNullable("START_WITH"));
            var result = new DataTable("perm_groups");
            result.Columns.Add("PERM_GROUP_IDENTIFIER", typeof(string));
            result.Columns.Add("NAME", typeof(string));
            result.Columns.Add("DEPEND_ON_CONTEXT", typeof(bool));
            result.Columns.Add("PATH", typeof(string));
            result.Columns.Add("DESCRIPTION", typeof(string));
            foreach (DataRow row in context.Store.Table("perm_groups").Rows)
            {
                string identifier = (string)row["PERM_GROUP_IDENTIFIER"];
                string groupClass = Convert.ToString(row["USER_CLASS"]);
                if (groupClass.Length > 0 && !string.Equals(groupClass, userClass, StringComparison.OrdinalIgnoreCase))
                    continue;
                if (!identifier.StartsWith(startWith, StringComparison.OrdinalIgnoreCase))
                    continue;
                result.Rows.Add(identifier, Convert.ToString(row["NAME"]), row["DEPEND_ON_CONTEXT"] is bool dependOnContext && dependOnContext,
                    Convert.ToString(row["PATH"]), Convert.ToString(row["DESCRIPTION"]));
            }
            DataTransportUtils.WriteDataTable(context.Writer, result);
        }

        /// <summary>
        /// Params UID, PERM_GROUP_IDENTIFIER. Answer: a table NAME, CONTEXT_ID of the contexts the
        /// group's permissions are granted in.
        /// </summary>
        private static void GetPermGroupContexts(RequestContext context)
        {
            BlockParamsObjects request = context.ReadBlock();
            FindAccount(context, request.Params["UID"]);
            DataRow group = FindPermGroup(context, request.Params.GetNullable("PERM_GROUP_IDENTIFIER"));
            string identifier = (string)group["PERM_GROUP_IDENTIFIER"];
            var result = new DataTable("perm_group_contexts");
            result.Columns.Add("NAME", typeof(string));
            result.Columns.Add("CONTEXT_ID", typeof(string));
            foreach (DataRow row in context.Store.Table("perm_group_contexts").Rows)
            {
                if (string.Equals((string)row["PERM_GROUP_IDENTIFIER"], identifier, StringComparison.OrdinalIgnoreCase))
                    result.Rows.Add(Convert.ToString(row["NAME"]), (string)row["CONTEXT_ID"]);
            }
            DataTransportUtils.WriteDataTable(context.Writer, result);
        }

        /// <summary>
        /// Params UID, PERM_GROUP_IDENTIFIER, CONTEXT_ID. Answer: a table of the group's
        /// permissions: NAME, PERM_FULL_IDENTIFIER, DESCRIPTION, PRIORITY, CHECKED_BY_USER (the
        /// account's own grant of that permission, as set_perm sets it) and CHECKED_BY_GROUP
        /// (granted otherwise: through a group of the account, or by a "*" grant).
        /// </summary>
        private static void GetPermGroup(RequestContext context)
        {
            BlockParamsObjects request = context.ReadBlock();
            DataRow account = FindAccount(context, request.Params["UID"]);
            string uid = (string)account["UID"];
            DataRow group = FindPermGroup(context, request.Params.GetNullable("PERM_GROUP_IDENTIFIER"));
            string identifier = (string)group["PERM_GROUP_IDENTIFIER"];
            string contextId = Convert.ToString(request.Params.GetNullable("CONTEXT_ID"));

            var result = new DataTable("perm_group");
            result.Columns.Add("NAME", typeof(string));
            result.Columns.Add("PERM_FULL_IDENTIFIER", typeof(string));
            result.Columns.Add("DESCRIPTION", typeof(string));
            result.Columns.Add("PRIORITY", typeof(int));
            result.Columns.Add("CHECKED_BY_USER", typeof(bool));
            result.Columns.Add("CHECKED_BY_GROUP", typeof(bool));
            foreach (DataRow item in context.Store.Table("perm_group_items").Rows)
            {
                if (!string.Equals((string)item["PERM_GROUP_IDENTIFIER"], identifier, StringComparison.OrdinalIgnoreCase))
                    continue;
                string permIdentifier = (string)item["PERM_FULL_IDENTIFIER"];
                bool byUser = OwnGrants(context, uid, permIdentifier, contextId).Any();
                bool byOther = OtherGrants(context, uid, permIdentifier, contextId);
                result.Rows.Add(Convert.ToString(item["NAME"]), permIdentifier, Convert.ToString(item["DESCRIPTION"]),
                    item["PRIORITY"] is DBNull ? 0 : Convert.ToInt32(item["PRIORITY"], CultureInfo.InvariantCulture), byUser, byOther);
            }
            DataTransportUtils.WriteDataTable(context.Writer, result);
        }

        /// <summary>The account's own grants of exactly this permission in exactly this context ("" = every context).</summary>
        private static IEnumerable<DataRow> OwnGrants(RequestContext context, string uid, string permIdentifier, string contextId)
        {
            return Grants(context, uid).Where(row =>
                string.Equals((string)row["PERM_FULL_IDENTIFIER"], permIdentifier, StringComparison.OrdinalIgnoreCase)
                && string.Equals(Convert.ToString(row["CONTEXT_ID"]), contextId, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>
        /// Whether a grant other than the account's own exact one holds the permission in the
        /// context: a grant of one of its groups, or a "*"-ended grant or an every-context grant of
        /// its own.
        /// </summary>
        private static bool OtherGrants(RequestContext context, string uid, string permIdentifier, string contextId)
        {
            var uids = new List<string> { uid };
            uids.AddRange(Memberships(context, uid, "UID_USER").Select(row => (string)row["UID_GROUP"]));
            foreach (string grantUid in uids)
            {
                foreach (DataRow row in Grants(context, grantUid))
                {
                    string grant = (string)row["PERM_FULL_IDENTIFIER"];
                    string grantContext = Convert.ToString(row["CONTEXT_ID"]);
                    bool own = grantUid == uid && string.Equals(grant, permIdentifier, StringComparison.OrdinalIgnoreCase)
                        && string.Equals(grantContext, contextId, StringComparison.OrdinalIgnoreCase);
                    if (own)
                        continue;
                    bool matches = grant.EndsWith("*", StringComparison.Ordinal)
                        ? permIdentifier.StartsWith(grant.Substring(0, grant.Length - 1), StringComparison.OrdinalIgnoreCase)
                        : string.Equals(grant, permIdentifier, StringComparison.OrdinalIgnoreCase);
                    if (matches && (grantContext.Length == 0 || string.Equals(grantContext, contextId, StringComparison.OrdinalIgnoreCase)))
                        return true;
                }
            }
            return false;
        }

        #endregion

        #region Helpers

        private static ServerException Refused(string message)
        {
            return new ServerException(ApplicationService.RetInternalError, message);
        }

        private static string UserClass(Params values)
        {
            string userClass = Convert.ToString(values.GetNullable("USER_CLASS")).Trim();
            return userClass.Length == 0 ? "main" : userClass;
        }

        /// <summary>The login name sent, trimmed; an empty one is refused.</summary>
        private static string LoginName(Params values)
        {
            string loginName = Convert.ToString(values.GetNullable("LOGIN_NAME")).Trim();
            if (loginName.Length == 0)
                throw Refused("The login name is required.");
            return loginName;
        }

        /// <summary>Refuses a login name that another account of the same type and class has.</summary>
        private static void CheckLoginNameFree(RequestContext context, string userType, string userClass, string loginName, string exceptUid)
        {
            bool taken = context.Store.Table("accounts").Rows.Cast<DataRow>().Any(row =>
                string.Equals((string)row["USER_TYPE"], userType, StringComparison.OrdinalIgnoreCase)
                && string.Equals(Convert.ToString(row["USER_CLASS"]), userClass, StringComparison.OrdinalIgnoreCase)
                && string.Equals(Convert.ToString(row["LOGIN_NAME"]), loginName, StringComparison.OrdinalIgnoreCase)
                && !string.Equals((string)row["UID"], exceptUid, StringComparison.OrdinalIgnoreCase));
            if (taken)
                throw Refused("The login name '" + loginName + "' is already used.");
        }

        private static bool IsBlocked(DataRow account)
        {
            return account["BLOCKED"] is bool blocked && blocked;
        }

        /// <summary>The account of the UID, or a 404 error.</summary>
        private static DataRow FindAccount(RequestContext context, object uid)
        {
            string text = Convert.ToString(uid);
            DataRow account = context.Store.Table("accounts").Rows.Cast<DataRow>()
                .FirstOrDefault(row => row.RowState != DataRowState.Deleted && string.Equals((string)row["UID"], text, StringComparison.OrdinalIgnoreCase));
            if (account == null)
                throw ServerException.NotFound("No account '" + text + "'.");
            return account;
        }

        private static void FindUserAndGroup(RequestContext context, Params values, out DataRow user, out DataRow group)
        {
            user = FindAccount(context, values["UID_USER"]);
            group = FindAccount(context, values["UID_GROUP"]);
            if (!string.Equals((string)user["USER_TYPE"], "u", StringComparison.OrdinalIgnoreCase))
                throw Refused("Only a user can be a member of a group.");
            if (!string.Equals((string)group["USER_TYPE"], "g", StringComparison.OrdinalIgnoreCase))
                throw Refused("'" + group["UID"] + "' is no group.");
        }

        /// <summary>The user_groups rows whose column (UID_USER or UID_GROUP) is the UID.</summary>
        private static IEnumerable<DataRow> Memberships(RequestContext context, string uid, string column)
        {
            return context.Store.Table("user_groups").Rows.Cast<DataRow>()
                .Where(row => row.RowState != DataRowState.Deleted && string.Equals((string)row[column], uid, StringComparison.OrdinalIgnoreCase));
        }

        private static IEnumerable<DataRow> Grants(RequestContext context, string uid)
        {
            return context.Store.Table("perms").Rows.Cast<DataRow>()
                .Where(row => row.RowState != DataRowState.Deleted && string.Equals((string)row["UID"], uid, StringComparison.OrdinalIgnoreCase));
        }

        private static DataRow FindPermGroup(RequestContext context, object identifier)
        {
            string text = Convert.ToString(identifier);
            DataRow group = context.Store.Table("perm_groups").Rows.Cast<DataRow>()
                .FirstOrDefault(row => string.Equals((string)row["PERM_GROUP_IDENTIFIER"], text, StringComparison.OrdinalIgnoreCase));
            if (group == null)
                throw ServerException.NotFound("No permission group '" + text + "'.");
            return group;
        }

        #endregion
    }
}
