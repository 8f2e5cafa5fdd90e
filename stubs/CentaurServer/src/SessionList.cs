// Stand-in for the Centaur application server: the open sessions, kept in memory.
using System;
using System.Collections.Generic;

namespace CentaurServer
{
    public class SessionInfo
    {
        public SessionInfo(string sessionId, string uid, string loginName, string userName)
        {
            SessionId = sessionId;
            Uid = uid;
            LoginName = loginName;
            UserName = userName;
        }

        public string SessionId { get; private set; }

        /// <summary>The account's UID, e.g. "u:1:main".</summary>
        public string Uid { get; private set; }

        public string LoginName { get; private set; }

        public string UserName { get; private set; }
    }

    public class SessionList
    {
        private readonly Dictionary<string, SessionInfo> _Sessions = new Dictionary<string, SessionInfo>(StringComparer.Ordinal);

        public SessionInfo Open(string uid, string loginName, string userName)
        {
            var session = new SessionInfo(Guid.NewGuid().ToString("N"), uid, loginName, userName);
            _Sessions.Add(session.SessionId, session);
            return session;
        }

        /// <summary>Returns false when the session was not open.</summary>
        public bool Close(string sessionId)
        {
            return sessionId != null && _Sessions.Remove(sessionId);
        }

        /// <summary>Closes every open session of the account; returns how many were closed.</summary>
        public int CloseOfUser(string uid)
        {
            var sessionIds = new List<string>();
            foreach (SessionInfo session in _Sessions.Values)
            {
                if (string.Equals(session.Uid, uid, StringComparison.OrdinalIgnoreCase))
                    sessionIds.Add(session.SessionId);
            }
            foreach (string sessionId in sessionIds)
                _Sessions.Remove(sessionId);
            return sessionIds.Count;
        }

        /// <summary>Null for an unknown or closed session.</summary>
        public SessionInfo Find(string sessionId)
        {
            SessionInfo session;
            return sessionId != null && _Sessions.TryGetValue(sessionId, out session) ? session : null;
        }
    }
}
