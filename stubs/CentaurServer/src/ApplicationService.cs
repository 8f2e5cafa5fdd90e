// Stand-in for the Centaur application server: login, logout and the dispatch of each
// "module:action" request to the handler that does its work on the tables.
using System;
using System.Collections.Generic;
using System.Data;
using Centaur.BlockFilters;
using Centaur.Data;
using Centaur.Rpc;
using CentaurServer.Handlers;

namespace CentaurServer
{
    public class ApplicationService : ICentaurApplicationInterface
    {
        /// <summary>Return codes read by 001's CentaurError.</summary>
        public const int RetOk = 0;
        public const int RetLoginError = 300;
        public const int RetMissingObject = 404;
        public const int RetInternalError = 500;

        private readonly DataStore _Store;
        private readonly SessionList _Sessions = new SessionList();
        private readonly Dictionary<string, Action<RequestContext>> _Actions = new Dictionary<string, Action<RequestContext>>(StringComparer.OrdinalIgnoreCase);

        public ApplicationService(DataStore store, string filesPath)
        {
            _Store = store;
            new SystemHandler().Register(_Actions);
            new IcarusHandler().Register(_Actions);
            new QxSystemHandler().Register(_Actions);
            new QxDataHandler().Register(_Actions);
            new StorageHandler(filesPath).Register(_Actions);
            new UsersManagerHandler(_Sessions).Register(_Actions);
            new HostingHandler().Register(_Actions);
            new EasyWebProjectHandler().Register(_Actions);
            new EasyWebTextsHandler().Register(_Actions);
            new EasyWebRoutingHandler().Register(_Actions);
            new EasyWebSystemHandler().Register(_Actions);
            new EasyWebServerFilesHandler().Register(_Actions);
            new EasyWebObjectsHandler(filesPath).Register(_Actions);
            new Services.ImagesService(filesPath).Register(_Actions);
            new Services.FilesService(filesPath).Register(_Actions);
            new ElraLorHandler().Register(_Actions);
            new EasyWebSiteMapHandler().Register(_Actions);
            new EasyWebStandardHandler().Register(_Actions);
            new NewsHandler().Register(_Actions);
        }

        public ResponseLogin CentaurLogin(string userName, string password, InfoParam[] @params)
        {
            // The client sends StdPasswordHash.HashPassword (Base64 of the MD5 of the UTF-8
            // password); the accounts table keeps the same hash.
            DataRow account = null;
            foreach (DataRow row in _Store.Table("accounts").Rows)
            {
                if (string.Equals((string)row["USER_TYPE"], "u", StringComparison.OrdinalIgnoreCase)
                    && string.Equals(Convert.ToString(row["LOGIN_NAME"]), userName, StringComparison.OrdinalIgnoreCase))
                    account = row;
            }
            if (account == null || !string.Equals(Convert.ToString(account["PASSWORD_HASH"]), password, StringComparison.Ordinal))
            {
                Log("login refused: " + userName);
                return new ResponseLogin(RetLoginError, "Wrong login name or password.");
            }
            if (account["BLOCKED"] is bool blocked && blocked)
            {
                Log("login refused, blocked: " + userName);
                return new ResponseLogin(RetLoginError, "The user account is blocked.");
            }

            SessionInfo session = _Sessions.Open((string)account["UID"], (string)account["LOGIN_NAME"], Convert.ToString(account["USER_NAME"]));
            Log("login: " + session.LoginName);
            return new ResponseLogin(session.SessionId, session.LoginName, session.UserName);
        }

        public void CentaurLogout(string sessionId)
        {
            if (_Sessions.Close(sessionId))
                Log("logout");
        }

        public ResponseData CentaurRequest(string sessionId, string action, byte[] data, bool compressed)
        {
            var filter = new BlockFilterZip();
            SessionInfo session = _Sessions.Find(sessionId);
            if (session == null)
                return Refuse(action, RetLoginError, "The session is not valid; log in first.", compressed);

            Action<RequestContext> handler;
            if (!_Actions.TryGetValue(action, out handler))
                return Refuse(action, RetMissingObject, "Unknown action '" + action + "'.", compressed);

            var context = new RequestContext(session, _Store, compressed && data.Length > 0 ? filter.BlockDecode(data) : data);
            try
            {
                handler(context);
                _Store.SaveChanges();
            }
            catch (ServerException e)
            {
                _Store.RejectChanges();
                return Refuse(action, e.RetCode, e.Message, compressed, (e as ServerUserException)?.AnswerParams());
            }
            catch (Exception e)
            {
                _Store.RejectChanges();
                Console.Error.WriteLine(e);
                return Refuse(action, RetInternalError, e.Message, compressed);
            }

            Log(action);
            byte[] output = context.GetOutput();
            // Data is never null: the client would otherwise read its own request back.
            return new ResponseData(RetOk, string.Empty, compressed ? filter.BlockEncode(output) : output, compressed);
        }

        public ResponseServerInfo GetServerInfo()
        {
            return new ResponseServerInfo("Centaur application server stand-in", string.Empty, typeof(ApplicationService).Assembly.GetName().Version.ToString());
        }

        private static ResponseData Refuse(string action, int retCode, string message, bool compressed, Params userParams = null)
        {
            Log(action + " -> " + retCode + " " + message);
            // A user error carries its params, which the client reads as the answer's data.
            byte[] data = userParams == null ? new byte[0] : userParams.Serialize();
            return new ResponseData(retCode, message, compressed && data.Length > 0 ? new BlockFilterZip().BlockEncode(data) : data, compressed);
        }

        private static void Log(string message)
        {
            Console.WriteLine(DateTime.Now.ToString("HH:mm:ss") + " " + message);
        }
    }
}
