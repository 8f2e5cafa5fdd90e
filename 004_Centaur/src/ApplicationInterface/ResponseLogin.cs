/*
 * Holds the data-contract reply to a login: a return code and message, the session id, the login
 * and user names, and an array of name/value parameters. The constructor sets only the code and
 * message, and the other members stay null.
 */
using System;
using System.Runtime.Serialization;

namespace Centaur.ApplicationInterface
{
    [Serializable]
    [DataContract]
    public class ResponseLogin
    {
        public ResponseLogin() {
            RetCode = 0;
            Message = string.Empty;
        }

        [DataMember]
        public int RetCode { get; set; }

        [DataMember]
        public string Message { get; set; }

        [DataMember]
        public string SessionId { get; set; }

        [DataMember]
        public string LoginName { get; set; }

        [DataMember]
        public string UserName { get; set; }

        [DataMember]
        public InfoParam[] Params { get; set; }
    }
}
