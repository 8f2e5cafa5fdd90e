using System;
using EasyWeb.Interfaces;

namespace EasyWeb.Client
{
    /// <summary>
    /// Error raised by the EasyWeb client module itself (project tree, editors, routing data, sub-views),
    /// as opposed to errors reported by the server.
    /// </summary>
    [Serializable]
    public class EasyWebClientException : EasyWebBaseException
    {
        public EasyWebClientException(string message)
            : base(message)
        {
        }

        public EasyWebClientException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }
}
