using System;

namespace Centaur
{
    /// <summary>
    /// A custom exception type that should be used when the Centaur framework is capable of providing
    /// useful messaging about an error that was encountered.
    /// </summary>
    [Serializable()]
    public class CentaurException : System.Exception
    {
        /// <summary>
        /// Without a message, the base Exception's default message is used.
        /// </summary>
        public CentaurException()
        {
        }

        public CentaurException(string message) : base(message)
        {
        }

        /// <summary>
        /// Keeps the underlying failure as InnerException, so its own stack trace stays reachable.
        /// </summary>
        public CentaurException(string message, System.Exception innerException) : base(message, innerException)
        {
        }
    }
}
