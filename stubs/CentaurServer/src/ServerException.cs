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

        /// <summary>
        /// The params of a user error (RetCode 10000–19999), sent as the answer's data (in the blob user_params): user_type
        /// ("validation") and what the client reads for it (validation, the fields' messages).
        /// </summary>
        public Centaur.Data.Params UserParams { get; set; }

        public static ServerException NotFound(string message)
        {
            return new ServerException(ApplicationService.RetMissingObject, message);
        }
    }
}
