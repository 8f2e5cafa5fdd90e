/*
 * Carries the server's response code, message and exception parameters alongside the exception
 * text.
 */
using System;
using Centaur.Data;

namespace Centaur.Client
{
    /// <summary>
    /// Exception raised, when server returns error.
    /// Contains data returned from runtime server.
    /// </summary>
    public class CentaurRequestException : CentaurClientException
    {
        /// <summary>
        /// Non-null after every constructor except the four-argument one, which keeps whatever
        /// Params object it is given.
        /// </summary>
        private readonly Params _ExceptionParams;
        /// <summary>
        /// The response code stays 0 and the message stays empty unless a constructor that takes
        /// them is used.
        /// </summary>
        private readonly int _ResponseCode;
        private readonly string _ResponseMessage = string.Empty;

        public Params ExceptionParams
        {
            get { return _ExceptionParams; }
        }

        public int ResponseCode
        {
            get { return _ResponseCode; }
        }

        public string ResponseMessage
        {
            get { return _ResponseMessage; }
        }

        public CentaurRequestException()
        {
            _ExceptionParams = new Params();
        }

        public CentaurRequestException(string message) : base(message)
        {
            _ExceptionParams = new Params();
        }

        public CentaurRequestException(string message, int aResponseCode, string aResponseMessage) : base(message)
        {
            _ResponseCode = aResponseCode;
            _ResponseMessage = aResponseMessage;
            _ExceptionParams = new Params();
        }

        /// <summary>
        /// Used when the server returns exception data. The Params object is kept as passed, not
        /// copied, and no null check is made.
        /// </summary>
        public CentaurRequestException(string message, int aResponseCode, string aResponseMessage, Params aExceptionParams) : base(message)
        {
            _ResponseCode = aResponseCode;
            _ResponseMessage = aResponseMessage;
            _ExceptionParams = aExceptionParams;
        }

        public CentaurRequestException(string message, Exception innerException) : base(message, innerException)
        {
            _ExceptionParams = new Params();
        }
    }
}
