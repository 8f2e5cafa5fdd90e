// Stand-in for the Centaur application server: an error answered with its return code.
using System;

namespace CentaurServer
{
    /// <summary>
    /// Thrown by a handler; the request is answered with RetCode and the message, and the changes
    /// the handler made to the tables are rejected.
    /// </summary>
    public class ServerException : Exception
    {
        public ServerException(int retCode, string message) : base(message)
        {
            RetCode = retCode;
        }

        public int RetCode { get; private set; }

        public static ServerException NotFound(string message)
        {
            return new ServerException(ApplicationService.RetMissingObject, message);
        }
    }
}
