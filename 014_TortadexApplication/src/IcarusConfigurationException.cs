/*
 * Declares three exception types that derive directly from Exception and add no members or state,
 * so a catch block can tell them apart only by type. Each offers the standard empty, message, and
 * message-plus-inner-exception constructors, all forwarding to the base class.
 */
using System;

namespace Tortadex.Application
{
    public class TortadexConfigurationException : Exception
    {
        public TortadexConfigurationException() { }

        public TortadexConfigurationException(string message) : base(message) { }
        /// <summary>
        /// The base constructor stores the wrapped exception as InnerException, so the original
        /// cause survives when it is rethrown under this type.
        /// </summary>
        public TortadexConfigurationException(string message, Exception innerException) : base(message, innerException) { }
    }

    public class TortadexException : Exception
    {
        public TortadexException() { }

        public TortadexException(string message) : base(message) { }
        public TortadexException(string message, Exception innerException) : base(message, innerException) { }
    }

    public class IcarusUserMessageException : Exception
    {
        public IcarusUserMessageException() { }

        public IcarusUserMessageException(string message) : base(message) { }
        public IcarusUserMessageException(string message, Exception innerException) : base(message, innerException) { }
    }
}
