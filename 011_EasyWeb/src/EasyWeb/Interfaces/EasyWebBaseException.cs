/*
 * Gives derived exceptions a common abstract, serializable base, and each protected constructor
 * passes its arguments unchanged to Exception.
 */
using System;

namespace EasyWeb.Interfaces
{
    [Serializable]
    public abstract class EasyWebBaseException: Exception
    {
        protected EasyWebBaseException()
        {
        }
        protected EasyWebBaseException(string message) : base(message)
        {
        }
        /// <summary>
        /// Keeps innerException as the wrapped cause.
        /// </summary>
        protected EasyWebBaseException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }
}
